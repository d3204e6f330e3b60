using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Assembly.CustomControls
{
    /// <summary>
    /// An image whose bitmap is the bridge's MixerContent: the bridge renders into it and
    /// raises PropertyChanged when it replaces it. The bridge hooks the mouse and size events itself.
    /// </summary>
    public class DynamicImage : Image, IDisposable
    {
        private const string CONTENT_PROPERTY = "MixerContent";

        protected IFrameworkObjectBridge mBridge;

        public DynamicImage(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            // Fill stretches the bitmap to the element's size, ignoring its aspect ratio.
            Stretch = Stretch.Fill;

            Binding binding = new Binding(CONTENT_PROPERTY);
            binding.Source = inBridge;
            binding.Mode = BindingMode.OneWay;
            // One way: a new MixerContent on the bridge replaces Source, never the other way
            // round.
            SetBinding(SourceProperty, binding);
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        public void Dispose()
        {
            BindingOperations.ClearBinding(this, SourceProperty);
            mBridge = null;
        }
    }
}
