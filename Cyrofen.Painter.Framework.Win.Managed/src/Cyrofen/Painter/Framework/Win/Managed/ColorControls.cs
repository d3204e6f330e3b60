/*
 * Managed halves of three native color controls: an indicator with primary and secondary swatches,
 * a mixer whose canvas native code paints into a bitmap, and a swatch strip. Each base class keeps
 * a raw pointer to its native object and the WPF element it builds in its constructor. It reads
 * position and size from fixed byte offsets in native memory, and its property setters raise
 * PropertyChanged so the bound view re-reads values. View actions go back to native code through
 * Module1 calls that take the pointer. Dispose(true) cleans up the visual tree, clears the pointer
 * and disposes the view, in that order.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Cyrofen.Painter.Framework.Win.Assembly;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    #region ColorIndicator class
    // Common base holding the native color indicator and its managed view
    public partial class ColorIndicatorBase : IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; the add and remove accessors combine into it and
        /// remove from it while holding a lock on this instance.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        /// <summary>
        /// Raw pointer to the native indicator; X, Y, FrameworkWidth and FrameworkHeight read at
        /// fixed offsets from it. It is set to null in DisposeManagedObject, so pointer-based
        /// members must not be used after Dispose(true).
        /// </summary>
        protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ColorIndicator* mpUnmanagedObject;
        /// <summary>
        /// WPF view built in the constructor and returned by View, getElement and getManagedObject;
        /// disposed and cleared by Dispose(true).
        /// </summary>
        protected Assembly.ColorIndicator mrefManagedObject;

        public unsafe ColorIndicatorBase(Cyrofen.Painter.Framework.Win.Unmanaged.ColorIndicator* pUnmanagedFrameworkObject)
        {
            this.mpUnmanagedObject = pUnmanagedFrameworkObject;

            this.mrefManagedObject = null;

            // The view is handed this bridge as its data source and callback target;
            // mpUnmanagedObject is already set by this point.
            this.mrefManagedObject = new Assembly.ColorIndicator((IFrameworkObjectBridge)this);
        }

        /// <summary>
        /// Runs only from Dispose(true). It cleans up the visual tree while the view still exists,
        /// drops the native pointer, then disposes the view if it is disposable and releases the
        /// reference.
        /// </summary>
        private unsafe void DisposeManagedObject()
        {
            this.CleanupVisualTree();

            this.mpUnmanagedObject = null;

            // The as-cast yields null when the view does not implement IDisposable, and the
            // Dispose call is then skipped.
            IDisposable refDispose = (this.mrefManagedObject as IDisposable);
            if (refDispose != null)
            {
                refDispose.Dispose();
            }

            this.mrefManagedObject = null;
        }

        /// <summary>
        /// Explicit accessors marked Synchronized, so an add and a remove on the same instance lock
        /// on this and cannot interleave.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
            }
        }

        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot make the invocation hit null.
        /// </summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// A get-only auto-property can be assigned only in a constructor, and the constructor here
        /// leaves it null.
        /// </summary>
        public virtual IChildControlHost ChildControlHost
        {
            get;
        }

        public virtual UIElement View
        {
            get
            {
                return this.mrefManagedObject;
            }
        }

        /// <summary>
        /// Reads a native long stored at byte offset 56 of the native object. Y, FrameworkWidth and
        /// FrameworkHeight follow at 72, 88 and 104, 16 bytes apart, and each is read through
        /// Module1 on every access rather than cached.
        /// </summary>
        public virtual unsafe long X
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 56));
            }
        }

        public virtual unsafe long Y
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 72));
            }
        }

        public virtual unsafe long FrameworkWidth
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 88));
            }
        }

        public virtual unsafe long FrameworkHeight
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 104));
            }
        }

        /// <summary>
        /// The setter stores nothing and only raises PropertyChanged("Caption") so that bindings
        /// re-read the value; Tooltip through FontSize below follow the same pattern.
        /// </summary>
        public virtual string Caption
        {
            set
            {
                OnPropertyChanged("Caption");
            }
        }

        public virtual string Tooltip
        {
            set
            {
                OnPropertyChanged("Tooltip");
            }
        }

        public virtual bool Enabled
        {
            // U1 marshals the bool as a single byte when the setter is reached from native code.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Enabled");
            }
        }

        public virtual bool Visible
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Visible");
            }
        }

        public virtual TextAlignment TextAlignment
        {
            set
            {
                OnPropertyChanged("TextAlignment");
            }
        }

        public virtual TextTrimming TextTrimming
        {
            set
            {
                OnPropertyChanged("TextTrimming");
            }
        }

        public virtual TextWrapping TextWrapping
        {
            set
            {
                OnPropertyChanged("TextWrapping");
            }
        }

        public virtual float FontSize
        {
            set
            {
                OnPropertyChanged("FontSize");
            }
        }

        public virtual UIElement getElement()
        {
            return this.mrefManagedObject;
        }

        /// <summary>
        /// Forwards the four coordinates unchanged to the view's own moveAndSize.
        /// </summary>
        public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            this.mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Hands out the raw native pointer, which is null once the object has been disposed.
        /// </summary>
        [SpecialName]
        public unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ColorIndicator* op_Implicit()
        {
            return mpUnmanagedObject;
        }

        public Assembly.ColorIndicator getManagedObject()
        {
            return this.mrefManagedObject;
        }

        /// <summary>
        /// Only the disposing path releases anything; with false, the view and the pointer are left
        /// untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the cleanup so that the object is not queued for finalization once it
            // has been disposed.
            GC.SuppressFinalize(this);
        }
    }

    // Control holding the primary and secondary color
    public class ColorIndicator : ColorIndicatorBase, Assembly.IColorIndicatorBridge
    {
        /// <summary>
        /// Rebuilt from scratch on every SecondaryColor set and null until the first one.
        /// </summary>
        private SolidColorBrush m_SecondaryColorBrush;
        private SolidColorBrush m_PrimarySolidColorBrush;
        private ImageBrush m_PrimaryImageBrush;
        /// <summary>
        /// Brush returned by PrimaryColorBrush; the PrimaryColor setter points it at the new solid
        /// brush, and it is null before that.
        /// </summary>
        private Brush m_CurrentPrimaryBrush;
        private WriteableBitmap m_PrimaryBuffer;
        private uint m_SecondaryColor;
        /// <summary>
        /// Last packed color passed to the PrimaryColor setter; the brush is derived from it
        /// through makeSolidColorBrush.
        /// </summary>
        private uint m_PrimaryColor;

        public unsafe ColorIndicator(Cyrofen.Painter.Framework.Win.Unmanaged.ColorIndicator* pUnmanagedObject)
            : base(pUnmanagedObject)
        {
        }

        /// <summary>
        /// Forwards a primary-swatch click to native code, reinterpreting the pointer as the
        /// framework-level ColorIndicator that Module1 expects. The four notify methods below work
        /// the same way.
        /// </summary>
        public virtual unsafe void notify_PrimaryColorClick()
        {
            Module1.ColorIndicator_NotifyPrimaryColorClick(
            ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
        }

        public virtual unsafe void notify_SecondaryColorClick()
        {
            Module1.ColorIndicator_NotifySecondaryColorClick(
            ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
        }

        public virtual unsafe void notify_PrimaryColorDoubleClick()
        {
            Module1.ColorIndicator_NotifyPrimaryColorDoubleClick(
            ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
        }

        public virtual unsafe void notify_SecondaryColorDoubleClick()
        {
            Module1.ColorIndicator_NotifySecondaryColorDoubleClick(
            ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
        }

        public virtual unsafe void notify_SwitchSwatchesClick()
        {
            Module1.ColorIndicator_NotifySwitchSwatchesClick(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
        }

        public virtual System.Windows.Media.Brush PrimaryColorBrush
        {
            get
            {
                return this.m_CurrentPrimaryBrush;
            }
        }

        public virtual System.Windows.Media.Brush SecondaryColorBrush
        {
            get
            {
                return this.m_SecondaryColorBrush;
            }
        }

        /// <summary>
        /// Builds a new brush, makes it current, then notifies under the brush's name rather than
        /// "PrimaryColor", because PrimaryColorBrush is the readable property.
        /// </summary>
        public virtual uint PrimaryColor
        {
            set
            {
                this.m_PrimaryColor = value;
                this.m_PrimarySolidColorBrush = makeSolidColorBrush(value);
                this.m_CurrentPrimaryBrush = this.m_PrimarySolidColorBrush;
                OnPropertyChanged("PrimaryColorBrush");
            }
        }

        /// <summary>
        /// Like PrimaryColor, this raises the change under the readable brush property's name.
        /// </summary>
        public virtual uint SecondaryColor
        {
            set
            {
                this.m_SecondaryColor = value;
                this.m_SecondaryColorBrush = makeSolidColorBrush(value);
                OnPropertyChanged("SecondaryColorBrush");
            }
        }

        /// <summary>
        /// Module1 writes each channel into a separate uint. The casts to byte keep only the low 8
        /// bits, so a channel value of 0x1FF would become 0xFF.
        /// </summary>
        private static unsafe SolidColorBrush makeSolidColorBrush(uint inColor)
        {
            uint alpha, red, green, blue;
            Module1.SplitArgbChannels(inColor, &alpha, &red, &green, &blue);
            return new SolidColorBrush(Color.FromArgb((byte)alpha, (byte)red, (byte)green, (byte)blue));
        }

        /// <summary>
        /// Queries native state on every read rather than caching it, so each binding refresh sees
        /// the current native value; the getters down to InactiveStrokeWidth do the same.
        /// </summary>
        public virtual unsafe bool CircularSwatch
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ColorIndicator_get_CircularSwatch(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
            }
        }

        public virtual unsafe bool HasSecondaryColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ColorIndicator_get_HasSecondaryColor(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
            }
        }

        public virtual unsafe bool HasSwitchColorsButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ColorIndicator_get_HasSwitchColorsButton(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
            }
        }

        public virtual unsafe bool IsPrimaryColorFocused
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ColorIndicator_get_IsPrimaryColorFocused(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
            }
        }

        public virtual unsafe float ActiveStrokeWidth
        {
            get
            {
                return Module1.ColorIndicator_get_ActiveStrokeWidth(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
            }
        }

        public virtual unsafe float InactiveStrokeWidth
        {
            get
            {
                return Module1.ColorIndicator_get_InactiveStrokeWidth(
                ((Cyrofen.Painter.Framework.ColorIndicator*)mpUnmanagedObject));
            }
        }

        /// <summary>
        /// Both branches hand the flag to the base unchanged, so the base's disposal of the view is
        /// the whole cleanup.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    #endregion

    #region ColorMixer class
    // Common base holding the native color mixer and its managed image view
    public partial class ColorMixerBase : IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
    {
        /// <summary>
        /// Same locked add and remove scheme as the indicator's PropertyChanged backing field.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* mpUnmanagedObject;
        /// <summary>
        /// The view is a DynamicImage, and it is this element whose size and mouse events
        /// ColorMixer subscribes to in create.
        /// </summary>
        protected Assembly.CustomControls.DynamicImage mrefManagedObject;

        public unsafe ColorMixerBase(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* pUnmanagedFrameworkObject)
        {
            this.mpUnmanagedObject = pUnmanagedFrameworkObject;

            this.mrefManagedObject = null;

            this.mrefManagedObject = new Assembly.CustomControls.DynamicImage((IFrameworkObjectBridge)this);
        }

        /// <summary>
        /// Same teardown order as the indicator: visual tree, then native pointer, then the image
        /// view.
        /// </summary>
        private unsafe void DisposeManagedObject()
        {
            this.CleanupVisualTree();

            this.mpUnmanagedObject = null;

            IDisposable refDispose = (this.mrefManagedObject as IDisposable);
            if (refDispose != null)
            {
                refDispose.Dispose();
            }

            this.mrefManagedObject = null;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// A get-only auto-property that the constructor here leaves null.
        /// </summary>
        public virtual IChildControlHost ChildControlHost
        {
            get;
        }

        public virtual UIElement View
        {
            get
            {
                return this.mrefManagedObject;
            }
        }

        /// <summary>
        /// Same native layout as the indicator: X, Y, width and height at offsets 56, 72, 88 and
        /// 104.
        /// </summary>
        public virtual unsafe long X
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 56));
            }
        }

        public virtual unsafe long Y
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 72));
            }
        }

        public virtual unsafe long FrameworkWidth
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 88));
            }
        }

        public virtual unsafe long FrameworkHeight
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 104));
            }
        }

        /// <summary>
        /// Notification-only setter, like the indicator's; the value itself is not stored.
        /// </summary>
        public virtual string Caption
        {
            set
            {
                OnPropertyChanged("Caption");
            }
        }

        public virtual string Tooltip
        {
            set
            {
                OnPropertyChanged("Tooltip");
            }
        }

        public virtual bool Enabled
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Enabled");
            }
        }

        public virtual bool Visible
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Visible");
            }
        }

        public virtual TextAlignment TextAlignment
        {
            set
            {
                OnPropertyChanged("TextAlignment");
            }
        }

        public virtual TextTrimming TextTrimming
        {
            set
            {
                OnPropertyChanged("TextTrimming");
            }
        }

        public virtual TextWrapping TextWrapping
        {
            set
            {
                OnPropertyChanged("TextWrapping");
            }
        }

        public virtual float FontSize
        {
            set
            {
                OnPropertyChanged("FontSize");
            }
        }

        public virtual UIElement getElement()
        {
            return this.mrefManagedObject;
        }

        public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            this.mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns the raw native pointer, which becomes null after Dispose(true).
        /// </summary>
        [SpecialName]
        public unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* op_Implicit()
        {
            return mpUnmanagedObject;
        }

        /// <summary>
        /// Releases nothing when disposing is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    // Color mixer base that owns a cursor
    public class ColorMixerCursorBase : ColorMixerBase
    {
        private int m_CursorId;
        /// <summary>
        /// Cursor owned by this object and released in Dispose(true) before the base teardown.
        /// </summary>
        private Cursor m_refCursor;

        public unsafe ColorMixerCursorBase(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* pUnmanagedFrameworkObject)
            : base(pUnmanagedFrameworkObject)
        {
        }

        /// <summary>
        /// Reads the field once, disposes the cursor and clears the field, so a second call finds
        /// null and does nothing.
        /// </summary>
        private void DisposeCursor()
        {
            Cursor refCursor = this.m_refCursor;
            if (refCursor != null)
            {
                ((IDisposable)refCursor).Dispose();
                this.m_refCursor = null;
            }
        }

        /// <summary>
        /// Passes straight through to the base create; ColorMixer extends it.
        /// </summary>
        public override void create()
        {
            base.create();
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions such as access violations reach this
        /// method's finally block. The try/finally makes sure the base teardown still runs if
        /// disposing the cursor throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeCursor();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public partial class ColorMixer : ColorMixerCursorBase
    {
        private bool m_isDragging;
        /// <summary>
        /// Bitmap the native renderer draws into. MixerContent recreates it whenever native code
        /// reports a canvas resize, and it is null until that first happens.
        /// </summary>
        private WriteableBitmap m_refInternalBitmap;

        public unsafe ColorMixer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* pUnmanagedObject)
            : base(pUnmanagedObject)
        {
        }

        /// <summary>
        /// Runs the base create, then subscribes the size handler and the mouse down, up and move
        /// handlers on the image view. Each call attaches another copy of every handler.
        /// </summary>
        public override void create()
        {
            base.create();
            ((FrameworkElement)mrefManagedObject).SizeChanged += new SizeChangedEventHandler(ColorMixer_SizeChanged);
            ((UIElement)mrefManagedObject).MouseDown += new MouseButtonEventHandler(ColorMixer_MouseDown);
            ((UIElement)mrefManagedObject).MouseUp += new MouseButtonEventHandler(ColorMixer_MouseUp);
            ((UIElement)mrefManagedObject).MouseMove += new MouseEventHandler(ColorMixer_MouseMove);
        }

        /// <summary>
        /// Only raises PropertyChanged("MixerContent"). It is the re-read of MixerContent that
        /// rebuilds the bitmap, and only if native code reports the canvas as resized.
        /// </summary>
        private void ColorMixer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OnPropertyChanged("MixerContent");
        }

        /// <summary>
        /// Has native code paint the given rectangle straight into the bitmap's back buffer. It
        /// does nothing when no bitmap exists yet or the rectangle is empty; for example,
        /// Int32Rect(0, 0, 0, 10) is skipped because its width is 0.
        /// </summary>
        public unsafe void RenderCanvas(Int32Rect rectUpdate)
        {
            if (m_refInternalBitmap != null && rectUpdate.Width > 0 && rectUpdate.Height > 0)
            {
                try
                {
                    // Lock must come before touching BackBuffer; the pointer is valid only until
                    // the Unlock in the finally block.
                    m_refInternalBitmap.Lock();
                    byte* pBuffer = (byte*)m_refInternalBitmap.BackBuffer.ToPointer();
                    // The stride is passed rather than computed, so native code uses the bitmap's
                    // actual row pitch.
                    int stride = m_refInternalBitmap.BackBufferStride;
                    Module1.RenderColorMixerCanvas(mpUnmanagedObject, pBuffer, stride,
                        rectUpdate.X, rectUpdate.Y, rectUpdate.Width, rectUpdate.Height);
                    // Marks only the updated area for redraw and has to run while the bitmap is
                    // locked. A rectangle reaching past the bitmap makes it throw, and Unlock
                    // still runs in the finally block.
                    m_refInternalBitmap.AddDirtyRect(rectUpdate);
                }
                finally
                {
                    m_refInternalBitmap.Unlock();
                }
            }
        }

        /// <summary>
        /// Only raises PropertyChanged("MixerBackground"); nothing is repainted here.
        /// </summary>
        public void BackgroundColorChanged()
        {
            OnPropertyChanged("MixerBackground");
        }

        /// <summary>
        /// The getter has side effects. When native code reports a resize, it allocates a new
        /// bitmap at the native canvas size, raises MixerBackground and renders the whole canvas
        /// before returning. Otherwise it returns the existing bitmap, which is null if no resize
        /// has ever been reported.
        /// </summary>
        public virtual unsafe WriteableBitmap MixerContent
        {
            get
            {
                if (Module1.ColorMixer_IsCanvasResized(mpUnmanagedObject))
                {
                    Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* pMixer = mpUnmanagedObject;
                    // Width and height are 32-bit ints read directly from native memory at offsets
                    // 3152 and 3156.
                    int width = *(int*)((byte*)pMixer + 3152);
                    int height = *(int*)((byte*)pMixer + 3156);
                    // For a 200×100 canvas this gives a 200×100 Bgra32 bitmap at 96 DPI, so one
                    // WPF unit equals one pixel.
                    m_refInternalBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Bgra32, null);
                    OnPropertyChanged("MixerBackground");
                    // Renders the full new canvas, Int32Rect(0, 0, 200, 100) in the example above,
                    // so that the first bitmap returned already holds the image.
                    RenderCanvas(new Int32Rect(0, 0, width, height));
                }
                return m_refInternalBitmap;
            }
        }

        /// <summary>
        /// Both branches defer to ColorMixerCursorBase, which disposes the cursor before the base
        /// teardown.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    #endregion

    #region ColorSwatchStrip class
    // Common base holding the native color swatch strip and its managed view
    public partial class ColorSwatchStripBase : IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* mpUnmanagedObject;
        /// <summary>
        /// WPF view built in the constructor and exposed through View, getElement and
        /// getManagedObject until Dispose(true) clears it.
        /// </summary>
        protected Assembly.ColorSwatchStrip mrefManagedObject;

        public unsafe ColorSwatchStripBase(Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* pUnmanagedFrameworkObject)
        {
            this.mpUnmanagedObject = pUnmanagedFrameworkObject;

            this.mrefManagedObject = null;

            // As with the other controls, the pointer is stored before the view is built and
            // handed this bridge.
            this.mrefManagedObject = new Assembly.ColorSwatchStrip((IFrameworkObjectBridge)this);
        }

        /// <summary>
        /// Same teardown order as the other bases: visual tree, then native pointer, then the view.
        /// </summary>
        private unsafe void DisposeManagedObject()
        {
            this.CleanupVisualTree();

            this.mpUnmanagedObject = null;

            IDisposable refDispose = (this.mrefManagedObject as IDisposable);
            if (refDispose != null)
            {
                refDispose.Dispose();
            }

            this.mrefManagedObject = null;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// A get-only auto-property that the constructor here leaves null.
        /// </summary>
        public virtual IChildControlHost ChildControlHost
        {
            get;
        }

        public virtual UIElement View
        {
            get
            {
                return this.mrefManagedObject;
            }
        }

        /// <summary>
        /// Reads position and size from the same native offsets as the other controls: 56, 72, 88
        /// and 104.
        /// </summary>
        public virtual unsafe long X
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 56));
            }
        }

        public virtual unsafe long Y
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 72));
            }
        }

        public virtual unsafe long FrameworkWidth
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 88));
            }
        }

        public virtual unsafe long FrameworkHeight
        {
            get
            {
                return Module1.NativeLong_GetValue(
                (Cyrofen.Painter.Utility.NativeLong*)((byte*)mpUnmanagedObject + 104));
            }
        }

        /// <summary>
        /// Notification-only setters down to FontSize; none of them stores its value.
        /// </summary>
        public virtual string Caption
        {
            set
            {
                OnPropertyChanged("Caption");
            }
        }

        public virtual string Tooltip
        {
            set
            {
                OnPropertyChanged("Tooltip");
            }
        }

        public virtual bool Enabled
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Enabled");
            }
        }

        public virtual bool Visible
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Visible");
            }
        }

        public virtual TextAlignment TextAlignment
        {
            set
            {
                OnPropertyChanged("TextAlignment");
            }
        }

        public virtual TextTrimming TextTrimming
        {
            set
            {
                OnPropertyChanged("TextTrimming");
            }
        }

        public virtual TextWrapping TextWrapping
        {
            set
            {
                OnPropertyChanged("TextWrapping");
            }
        }

        public virtual float FontSize
        {
            set
            {
                OnPropertyChanged("FontSize");
            }
        }

        public virtual UIElement getElement()
        {
            return this.mrefManagedObject;
        }

        public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            this.mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raw native pointer, which is null after Dispose(true).
        /// </summary>
        [SpecialName]
        public unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* op_Implicit()
        {
            return mpUnmanagedObject;
        }

        /// <summary>
        /// Returns the typed view, which is null after Dispose(true).
        /// </summary>
        public Assembly.ColorSwatchStrip getManagedObject()
        {
            return this.mrefManagedObject;
        }

        /// <summary>
        /// Releases the view and the pointer only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManagedObject();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the cleanup so that the object is not queued for finalization once it
            // has been disposed.
            GC.SuppressFinalize(this);
        }
    }
    #endregion
}
