namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary> The services of the host application, as the WPF App gets them. </summary>
	public class AppInterface : Cyrofen.Painter.Framework.Win.Assembly.IAppServices
	{
	}
}
