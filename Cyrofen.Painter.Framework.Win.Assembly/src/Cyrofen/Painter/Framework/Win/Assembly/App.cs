using System.Windows;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The WPF application object of the Painter framework.
    /// </summary>
    public class App : Application
    {
        protected IAppServices mAppServices;

        /// <summary>
        /// Replaces the services held so far; the value is stored as given, null included.
        /// </summary>
        public void setAppServices(IAppServices inServices)
        {
            mAppServices = inServices;
        }
    }
}
