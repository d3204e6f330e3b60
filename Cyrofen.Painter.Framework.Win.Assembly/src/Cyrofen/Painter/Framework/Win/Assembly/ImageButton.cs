/*
 * Draws a pixel buffer handed in from outside and turns WPF mouse input into questions to the
 * bridge, setting each event's Handled from the answer. A left press captures the mouse and resets
 * the press state. The hold timer runs only once startHoldTimer is called, and its single tick
 * asks about a hold while the press lasts. A left release ends the press and asks about a click
 * only if no hold was handled and the pointer is still inside.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A button that shows the image buffer of its native object. It asks its bridge whether the
    /// native object handles a press, a hold, a right press or a click, and marks the mouse event handled if so.
    /// </summary>
    public class ImageButton : FrameworkElement, IDisposable
    {
        protected IFrameworkObjectBridge mBridge;

        /// <summary>
        /// The same object as mBridge, cast once in the constructor; the cast throws
        /// InvalidCastException if a non-null bridge does not also implement IImageButtonBridge.
        /// </summary>
        private IImageButtonBridge mImageButtonBridge;

        private WriteableBitmap mBitmap;

        /// <summary>
        /// Where the bitmap's top-left corner is drawn, in element coordinates; OnRender draws the
        /// bitmap at its pixel size from here.
        /// </summary>
        private Point mImageOrigin;

        private DispatcherTimer mHoldTimer;

        private bool mIsPressed;

        /// <summary>
        /// Set from the bridge's answer on a hold tick and reset on every left press; a true value
        /// suppresses the click on release.
        /// </summary>
        private bool mIsHoldHandled;

        public ImageButton(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            mImageButtonBridge = (IImageButtonBridge)inBridge;
            mHoldTimer = new DispatcherTimer(DispatcherPriority.Input, Dispatcher);
            mHoldTimer.Tick += onHoldTimerTick;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        public void invalidate()
        {
            InvalidateVisual();
        }

        /// <summary>
        /// Copies the BGRA pixels of a <paramref name="inWidth"/> x <paramref name="inHeight"/> image at
        /// <paramref name="inPixels"/> and shows them at (<paramref name="inX"/>, <paramref name="inY"/>).
        /// </summary>
        public void setImageBuffer(IntPtr inPixels, int inX, int inY, int inWidth, int inHeight)
        {
            // A zero or negative size clears the image instead of building an empty bitmap, which
            // WriteableBitmap would reject.
            if (inWidth <= 0 || inHeight <= 0)
            {
                mBitmap = null;
                InvalidateVisual();
                return;
            }
            // The bitmap is reused while the size stays the same and rebuilt only when it changes.
            if (mBitmap == null || mBitmap.PixelWidth != inWidth || mBitmap.PixelHeight != inHeight)
            {
                mBitmap = new WriteableBitmap(inWidth, inHeight, 96.0, 96.0, PixelFormats.Bgra32, null);
            }
            // Four bytes per Bgra32 pixel: a 10 x 8 image has a 40-byte stride, and WritePixels
            // copies 320 bytes from inPixels, which must hold at least that many.
            int stride = inWidth * 4;
            mBitmap.WritePixels(new Int32Rect(0, 0, inWidth, inHeight), inPixels, stride * inHeight, stride);
            mImageOrigin = new Point(inX, inY);
            InvalidateVisual();
        }

        public void startHoldTimer(int inHoldTime)
        {
            mHoldTimer.Stop();
            mHoldTimer.Interval = TimeSpan.FromMilliseconds(inHoldTime);
            mHoldTimer.Start();
        }

        public void stopHoldTimer()
        {
            mHoldTimer.Stop();
        }

        protected override void OnRender(DrawingContext inContext)
        {
            // The transparent fill makes the whole render area hit-testable, so clicks outside the
            // bitmap still reach the mouse handlers.
            inContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
            if (mBitmap != null)
            {
                inContext.DrawImage(mBitmap, new Rect(mImageOrigin, new Size(mBitmap.PixelWidth, mBitmap.PixelHeight)));
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            CaptureMouse();
            mIsPressed = true;
            mIsHoldHandled = false;
            e.Handled = mImageButtonBridge.IsLeftButtonDownHandled();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!mIsPressed)
            {
                return;
            }
            mIsPressed = false;
            stopHoldTimer();
            ReleaseMouseCapture();
            // Releasing outside the bounds, or after a handled hold, is no click.
            if (!mIsHoldHandled && new Rect(RenderSize).Contains(e.GetPosition(this)))
            {
                e.Handled = mImageButtonBridge.IsClickHandled();
            }
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);
            e.Handled = mImageButtonBridge.IsRightButtonDownHandled();
        }

        private void onHoldTimerTick(object sender, EventArgs e)
        {
            mHoldTimer.Stop();
            if (mIsPressed)
            {
                mIsHoldHandled = mImageButtonBridge.IsLeftButtonHoldHandled();
            }
        }

        public void Dispose()
        {
            mHoldTimer.Stop();
            mHoldTimer.Tick -= onHoldTimerTick;
            mImageButtonBridge = null;
            mBridge = null;
        }
    }
}
