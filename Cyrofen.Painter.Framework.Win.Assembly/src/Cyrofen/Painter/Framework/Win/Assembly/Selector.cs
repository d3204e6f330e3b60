/*
 * A Border that shows either a solid colour as its Background or an image decoded from native
 * memory as its Child.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A selector swatch that shows a colour or an image.
    /// </summary>
    public class Selector : Border
    {
        protected IFrameworkObjectBridge mBridge;

        public Selector(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        public void SetColor(byte inA, byte inR, byte inG, byte inB)
        {
            Background = new SolidColorBrush(Color.FromArgb(inA, inR, inG, inB));
        }

        /// <summary> Shows the image encoded in the <paramref name="inSize"/> bytes at <paramref name="inMemory"/>. </summary>
        public void SetImage(IntPtr inMemory, int inSize)
        {
            byte[] data = new byte[inSize];
            // The native bytes are copied into managed memory first, so the decode does not depend
            // on the native buffer staying alive after this call.
            Marshal.Copy(inMemory, data, 0, inSize);

            BitmapImage image = new BitmapImage();
            using (MemoryStream stream = new MemoryStream(data))
            {
                image.BeginInit();
                // OnLoad decodes the whole image during EndInit; without it the image would read
                // the stream later, after the using block has disposed it.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            // Frozen images are read-only and can be used from any thread.
            image.Freeze();

            Image imageElement = new Image();
            imageElement.Source = image;
            imageElement.Stretch = Stretch.Uniform;
            Child = imageElement;
        }
    }
}
