/*
 * Constructing it loads the paired XAML markup through InitializeComponent.
 */
namespace Cyrofen.Painter.Framework.Win.Assembly.Resources
{
    public partial class EllipsisComboBoxItemStyle
    {
        public EllipsisComboBoxItemStyle()
        {
            InitializeComponent();
        }
    }
}
