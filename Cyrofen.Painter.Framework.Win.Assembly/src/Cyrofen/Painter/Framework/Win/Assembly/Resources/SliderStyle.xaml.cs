/*
 * Loads its paired XAML markup when constructed, by calling InitializeComponent.
 */
namespace Cyrofen.Painter.Framework.Win.Assembly.Resources
{
    public partial class SliderStyle
    {
        public SliderStyle()
        {
            InitializeComponent();
        }
    }
}
