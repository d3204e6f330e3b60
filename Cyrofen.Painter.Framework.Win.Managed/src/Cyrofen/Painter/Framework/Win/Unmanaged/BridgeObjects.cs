/*
 * Declares the native object layouts that the managed bridges point into. Each struct uses
 * explicit layout with a fixed Size, so a pointer to it can be offset and dereferenced in unsafe
 * code. Only the few fields the managed side reads are declared, each at its byte offset. Wrappers
 * such as RadioButtonBase hold pointers to these structs and also read at raw offsets that are not
 * declared as fields here.
 */
using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Unmanaged
{
	/// <summary>
	/// An empty explicit struct with Size 16 still occupies 16 bytes, so sizeof(ActiveImage) is 16
	/// and incrementing an ActiveImage* moves it by 16.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct ActiveImage
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 3340)]
	public struct BrushDabPreview
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct ChannelView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 3153)]
	public struct CheckBox
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 3196)]
	public struct ColorIndicator
	{
	}

	/// <summary>
	/// The two ints at 3172 and 3176 sit back to back, 4 bytes each, and end at byte 3180 of the
	/// 3236.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 3236)]
	public struct ColorMixer
	{
		/// <summary> The canvas size that the managed mixer last showed. </summary>
		[FieldOffset(3172)]
		public int mShownWidth;

		[FieldOffset(3176)]
		public int mShownHeight;
	}

	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public struct ColorSwatchStrip
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 3684)]
	public struct ColorWheel
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 3368)]
	public struct ComboBox
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct Container
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 3160)]
	public struct CustomPaletteButton
	{
		/// <summary>
		/// The ints at 3152 and 3156 take 4 bytes each, so the second ends at 3160, exactly the
		/// declared Size.
		/// </summary>
		[FieldOffset(3152)]
		public int mBadgeNumber;

		[FieldOffset(3156)]
		public int mIsHovering;
	}

	[StructLayout(LayoutKind.Explicit, Size = 3164)]
	public unsafe struct Divider
	{
		/// <summary>
		/// Pointer to the managed ObjectContainer at offset 4. It takes 4 or 8 bytes depending on
		/// process bitness, so in a 64-bit process it covers bytes 4 through 11.
		/// </summary>
		[FieldOffset(4)]
		public global::Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* __pBridge;

		/// <summary>
		/// The ints at 3152 and 3156 end at 3160, leaving 4 bytes before the 3164-byte Size.
		/// </summary>
		[FieldOffset(3152)]
		public int mOrientationType;

		[FieldOffset(3156)]
		public int mStyleType;
	}

	[StructLayout(LayoutKind.Explicit, Size = 3184)]
	public unsafe struct DropDownSlider
	{
		/// <summary>
		/// The same offset-4 ObjectContainer pointer is declared in Divider, Flyout, GroupBox,
		/// ImageButton and Label.
		/// </summary>
		[FieldOffset(4)]
		public global::Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* __pBridge;
	}

	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public unsafe struct Flyout
	{
		[FieldOffset(4)]
		public global::Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* __pBridge;
	}

	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public unsafe struct GroupBox
	{
		[FieldOffset(4)]
		public global::Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* __pBridge;
	}

	[StructLayout(LayoutKind.Explicit, Size = 3792)]
	public unsafe struct ImageButton
	{
		[FieldOffset(4)]
		public global::Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* __pBridge;
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct ImageListView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public unsafe struct Label
	{
		[FieldOffset(4)]
		public global::Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* __pBridge;
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct LayerView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct LibraryCollectionView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct LibraryView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct ListBox
	{
	}

	/// <summary>
	/// Native type behind TextEditBase; the geometry offsets 56 to 104 that TextEditBase reads
	/// start inside these 120 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public struct MaskedEdit
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct Menu
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct MenuItem
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct NewDialog
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public struct Panel
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct ProgressDialog
	{
	}

	/// <summary>
	/// Native type behind RadioButtonBase, which reads its geometry at offsets 56 through 104
	/// inside these 3228 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 3228)]
	public struct RadioButton
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct RecentItemView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct SearchBox
	{
	}

	/// <summary>
	/// Native type behind SelectorControlBase; its geometry reads at 56 to 104 fall well inside the
	/// 3585 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 3585)]
	public struct Selector
	{
	}

	/// <summary>
	/// Native type behind SimpleButtonBase; the geometry offsets 56 to 104 start inside these 120
	/// bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public struct SimpleButton
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct Slider
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct StaticImage
	{
	}

	/// <summary>
	/// Pointer type taken by the managed TabGroupControl constructor.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 3772)]
	public struct TabGroupControl
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct TreeView
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct WPFControlHost
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct WPFSystemAccess
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 152)]
	public struct Win32ControlHost
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct WindControl
	{
	}
}
