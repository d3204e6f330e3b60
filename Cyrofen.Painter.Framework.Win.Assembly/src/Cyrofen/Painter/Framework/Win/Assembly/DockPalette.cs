/*
 * Hosts a palette in a tool window kept out of the taskbar. The bridge's position and size are
 * applied through moveAndSize, and only moves not caused by that call are reported back through
 * notifyLocationChanged. Once the native window exists, its HwndSource is handed to the dock
 * bridge. Presses and releases of Ctrl, Shift and Alt are reported to the dock bridge if there is
 * one, otherwise to the palette bridge. initializeControl replaces the content with a new Canvas
 * and applies the bridge's bounds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The window of a palette. It reports its moves and the modifier keys to its bridge.
    /// </summary>
    public class DockPalette : Window
    {
        protected IFrameworkObjectBridge mBridge;

        private IDockPaletteBridge mDockPaletteBridge;

        private IPaletteBridge mPaletteBridge;

        /// <summary>
        /// True while moveAndSize sets Left and Top, so the LocationChanged those setters raise is
        /// not reported as a user move.
        /// </summary>
        private bool mIsPlacing;

        public DockPalette(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            // Either cast may give null; every use below checks first.
            mDockPaletteBridge = inBridge as IDockPaletteBridge;
            mPaletteBridge = inBridge as IPaletteBridge;
            ShowInTaskbar = false;
            WindowStyle = WindowStyle.ToolWindow;
        }

        /// <summary> The padding inside the palette, a <see cref="Thickness"/>. </summary>
        public ValueType InternalPadding
        {
            // Padding is a Thickness struct; returning it as ValueType boxes a copy, so callers
            // must unbox it as Thickness, and changing that copy does not change the window.
            get
            {
                return Padding;
            }
        }

        /// <summary> Makes the canvas for the palette's children and takes the position and size of the native palette. </summary>
        public void initializeControl()
        {
            Content = new Canvas();
            moveAndSize(mBridge.X, mBridge.Y, mBridge.FrameworkWidth, mBridge.FrameworkHeight);
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            mIsPlacing = true;
            try
            {
                Left = inX;
                Top = inY;
                Width = inWidth;
                Height = inHeight;
            }
            finally
            {
                mIsPlacing = false;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The HwndSource exists only from this point on, which is why it is handed over here
            // rather than in the constructor.
            if (mDockPaletteBridge != null)
            {
                mDockPaletteBridge.HwndSource = (HwndSource)PresentationSource.FromVisual(this);
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (!mIsPlacing && mDockPaletteBridge != null)
            {
                mDockPaletteBridge.notifyLocationChanged();
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // Auto-repeat presses while a modifier is held are skipped, so each press gives one
            // notification; releases are always reported.
            if (!e.IsRepeat)
            {
                notifyIfModifier(e);
            }
        }

        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            base.OnPreviewKeyUp(e);
            notifyIfModifier(e);
        }

        private void notifyIfModifier(KeyEventArgs e)
        {
            // While Alt is involved WPF reports Key.System and puts the real key in SystemKey;
            // without this, Alt would never match below.
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;
            switch (key)
            {
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftAlt:
                case Key.RightAlt:
                    if (mDockPaletteBridge != null)
                    {
                        mDockPaletteBridge.notifyModifierChanged();
                    }
                    else if (mPaletteBridge != null)
                    {
                        mPaletteBridge.notifyModifierChanged();
                    }
                    break;
            }
        }
    }
}
