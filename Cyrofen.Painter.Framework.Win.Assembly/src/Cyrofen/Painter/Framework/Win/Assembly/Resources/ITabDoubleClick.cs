/*
 * Declares callback contracts for a double-click and for hide or show requests.
 */
namespace Cyrofen.Painter.Framework.Win.Assembly.Resources
{
    public interface ITabDoubleClick
    {
        void onDoubleClick();
    }
    public interface IVisibilityChange
    {
        void requestHide();
        void requestShow();
    }
}
