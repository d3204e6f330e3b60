using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using std;
using std.tr1;
using Framework = Cyrofen.Painter.Framework;
using Managed = Cyrofen.Painter.Framework.Win.Managed;
using Unmanaged = Cyrofen.Painter.Framework.Win.Unmanaged;
using Utility = Cyrofen.Painter.Utility;

internal partial class Module1
{
	/// <summary>
	/// Returns null when the handle's target is not a WindControl, because the as cast yields null
	/// instead of throwing; ToWindControl gives the same result by the same steps.
	/// </summary>
	internal static unsafe Managed.WindControl AsWindControl(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.WindControl;
	}

	internal static unsafe Managed.WindControl ToWindControl(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.WindControl;
	}

	/// <summary>
	/// Stores a fresh token from CreateModuleStateToken in the shared recentItemViewState field;
	/// each Initialize*State method in this class does the same for its own field.
	/// </summary>
	internal static void InitializeRecentItemViewState()
	{
		recentItemViewState = CreateModuleStateToken();
	}

	/// <summary>
	/// Returns false for every view; the argument is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanCloseRecentItemView(Framework.RecentItemView* view)
	{
		return false;
	}

	/// <summary>
	/// Reads the container pointer stored 4 bytes into the native view; the Get*Container methods
	/// for palettes, progress dialogs, menus, menu items and new dialogs read the same offset.
	/// </summary>
	internal static unsafe Managed.ObjectContainer* GetRecentItemContainer(Unmanaged.RecentItemView* view)
	{
		return *(Managed.ObjectContainer**)((byte*)view + 4);
	}

	/// <summary>
	/// The framework object that starts 152 bytes before the view is created first, and only then
	/// is the container pointer 8 bytes before the view resolved to its managed RecentItemView and
	/// told to create. If the handle target is not a RecentItemView, the as cast gives null and the
	/// create call throws NullReferenceException.
	/// </summary>
	internal static unsafe void CreateRecentItemViewBridge(Unmanaged.RecentItemView* view)
	{
		CreateFrameworkObject((Framework.Object*)((byte*)view - 152));
		(GetGcHandleTarget(*(ManagedObjectBase**)((byte*)view - 8)) as Managed.RecentItemView).create();
	}

	private static unsafe Managed.ObjectContainer* AllocateObjectContainer()
	{
		Managed.ObjectContainer* allocated = (Managed.ObjectContainer*)@new(8u);
		bool constructed = false;
		Managed.ObjectContainer* container;
		try
		{
			if (allocated != null)
			{
				AllocGcHandle((ManagedObjectBase*)allocated);
				container = allocated;
			}
			else
			{
				container = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)allocated);
			}
		}
		return container;
	}

	internal static unsafe Managed.ObjectContainer* CreateRecentItemContainer(Unmanaged.RecentItemView* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.RecentItemView(inpBridge));
		return container;
	}

	internal static unsafe Managed.RecentItemView AsRecentItemView(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.RecentItemView;
	}

	internal static unsafe Managed.RecentItemView ToRecentItemView(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.RecentItemView;
	}

	internal static void InitializePaletteState()
	{
		paletteState = CreateModuleStateToken();
	}

	/// <summary>
	/// Returns the address 3144 bytes into the palette unless the address 8 bytes before the
	/// palette is null, in which case null is returned.
	/// </summary>
	internal static unsafe Utility.IDrawingTraits* GetPaletteDrawingTraits(Framework.Palette* palette)
	{
		if ((byte*)palette - 8 != null)
		{
			return (Utility.IDrawingTraits*)((byte*)palette + 3144);
		}
		return null;
	}

	/// <summary>
	/// GetPaletteLayoutObject reads this same slot at 3288, so the value written here is what that
	/// getter returns.
	/// </summary>
	internal static unsafe void SetPaletteLayoutObject(Framework.Palette* palette, Framework.LayoutObject* layoutObject)
	{
		*(Framework.LayoutObject**)((byte*)palette + 3288) = layoutObject;
	}

	internal static unsafe Framework.LayoutObject* GetPaletteLayoutObject(Framework.Palette* palette)
	{
		return *(Framework.LayoutObject**)((byte*)palette + 3288);
	}

	/// <summary>
	/// True when the byte 3833 bytes into the palette is nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPaletteFlagSet(Framework.Palette* palette)
	{
		return *((byte*)palette + 3833) != 0;
	}

	internal static unsafe Managed.ObjectContainer* GetPaletteUnmanagedContainer(Unmanaged.Palette* palette)
	{
		return *(Managed.ObjectContainer**)((byte*)palette + 4);
	}

	/// <summary>
	/// Hands the framework object that begins 696 bytes before the unmanaged palette to
	/// ReleasePaletteObject.
	/// </summary>
	internal static unsafe void ReleasePalette(Unmanaged.Palette* palette)
	{
		ReleasePaletteObject((Framework.Object*)((byte*)palette - 696));
	}

	/// <summary>
	/// Converts the color stored 3834 bytes into the palette into a packed 32-bit value through
	/// ToPackedColor.
	/// </summary>
	internal static unsafe uint GetPaletteColor(Unmanaged.Palette* palette)
	{
		return ToPackedColor((Utility.Color*)((byte*)palette + 3834));
	}

	/// <summary>
	/// Wraps the bridge in a DockPalette, not a Palette, so later casts through AsCommonPalette or
	/// AsChildControlHost succeed only if DockPalette implements the requested interface.
	/// </summary>
	internal static unsafe Managed.ObjectContainer* CreateDockPaletteContainer(Unmanaged.Palette* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.DockPalette(inpBridge));
		return container;
	}

	internal static unsafe Managed.ObjectContainer* CreatePaletteContainer(Unmanaged.Palette* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.Palette(inpBridge));
		return container;
	}

	/// <summary>
	/// Null when the handle target does not implement ICommonPalette; the other interface lookups
	/// below behave the same way for their interfaces.
	/// </summary>
	internal static unsafe Managed.ICommonPalette AsCommonPalette(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ICommonPalette;
	}

	internal static unsafe Framework.Win.Assembly.IFrameworkObjectBridge AsFrameworkObjectBridge(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Framework.Win.Assembly.IFrameworkObjectBridge;
	}

	internal static unsafe Managed.ICommonPalette ToCommonPalette(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ICommonPalette;
	}

	internal static unsafe Managed.IChildControlHost AsChildControlHost(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.IChildControlHost;
	}

	internal static unsafe Framework.Win.Assembly.IFrameworkObjectBridge ToFrameworkObjectBridge(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Framework.Win.Assembly.IFrameworkObjectBridge;
	}

	internal static void InitializeProgressDialogState()
	{
		progressDialogState = CreateModuleStateToken();
	}

	/// <summary>
	/// Stores whatever FindLowerBound returns for the key into the first word of result and returns
	/// result itself.
	/// </summary>
	internal static unsafe StringHeadHandle* ConstructStringFromKey(StringTreeBase* tree, StringHeadHandle* result, NarrowString* _Keyval)
	{
		*(void**)result = FindLowerBound(tree, _Keyval);
		return result;
	}

	/// <summary>
	/// Zeroes the handle's first 32-bit word and returns the same pointer, so calls can be chained.
	/// </summary>
	internal static unsafe StringLinkHandle* ResetStringLinkHandle(StringLinkHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	internal static unsafe StringHandle* ResetStringHandle(StringHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	/// <summary>
	/// Reads the 32-bit value 8 bytes into the tree and reinterprets it as unsigned.
	/// </summary>
	internal static unsafe uint GetStringSize(StringTreeBase* tree)
	{
		return (uint)*(int*)((byte*)tree + 8);
	}

	internal static unsafe StringHandle* ResetStringHandleAndBase(StringHandle* handle)
	{
		ClearLinkHandle((StringLinkHandle*)handle);
		return handle;
	}

	internal static unsafe StringHeadHandle* ResetStringHeadHandleAndBase(StringHeadHandle* handle)
	{
		ClearLinkHandle((StringLinkHandle*)handle);
		return handle;
	}

	/// <summary>
	/// Each sbyte is cast to byte before comparing, so 0x80 ranks above 0x7F. Returns -1 or 1 at
	/// the first differing byte and 0 when all _Count bytes match or _Count is 0; "ab" against "ac"
	/// with a count of 2 returns -1 at index 1.
	/// </summary>
	internal static unsafe int CompareBytes(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		for (uint index = 0u; index < _Count; index++)
		{
			byte left = (byte)_First1[index];
			byte right = (byte)_First2[index];
			if (left < right)
			{
				return -1;
			}
			if (left > right)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// When the right string's word at offset 20 is 16 or more, its first word points to heap
	/// characters; otherwise the characters sit inline from offset 0. The words at offset 16 of
	/// left and right serve as the two lengths for CompareStringRange, which starts at position 0
	/// of left.
	/// </summary>
	internal static unsafe int CompareStrings(NarrowString* left, NarrowString* _Right)
	{
		uint length = (uint)*(int*)((byte*)_Right + 16);
		sbyte* data;
		if (16u <= (uint)*(int*)((byte*)_Right + 20))
		{
			data = *(sbyte**)_Right;
		}
		else
		{
			data = (sbyte*)_Right;
		}
		return CompareStringRange(left, 0u, (uint)*(int*)((byte*)left + 16), data, length);
	}

	/// <summary>
	/// Same character lookup as CompareStrings, reduced to true only when the comparison is
	/// negative.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessString(NarrowString* _Left, NarrowString* _Right)
	{
		uint length = (uint)*(int*)((byte*)_Right + 16);
		sbyte* data;
		if (16u <= (uint)*(int*)((byte*)_Right + 20))
		{
			data = *(sbyte**)_Right;
		}
		else
		{
			data = (sbyte*)_Right;
		}
		return CompareStringRange(_Left, 0u, (uint)*(int*)((byte*)_Left + 16), data, length) < 0;
	}

	/// <summary>
	/// The allocator tag is not read; the result always matches IsLessString for the same strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessStringWithAllocator(AllocatorTag* tag, NarrowString* _Left, NarrowString* _Right)
	{
		uint length = (uint)*(int*)((byte*)_Right + 16);
		sbyte* data;
		if (16u <= (uint)*(int*)((byte*)_Right + 20))
		{
			data = *(sbyte**)_Right;
		}
		else
		{
			data = (sbyte*)_Right;
		}
		return CompareStringRange(_Left, 0u, (uint)*(int*)((byte*)_Left + 16), data, length) < 0;
	}

	/// <summary>
	/// The value's first string starts at offset 0 and its second 28 bytes in, as
	/// AssignStringPairFromRight shows.
	/// </summary>
	internal static unsafe NarrowString* GetStringFromValue(StringNodeValue* _Val)
	{
		return (NarrowString*)_Val;
	}

	/// <summary>
	/// Node values begin 12 bytes into a node; GetStringHandleBuffer and GetStringHeadHandleBuffer
	/// use the same offset after dereferencing the handle.
	/// </summary>
	internal static unsafe NarrowString* GetStringFromNode(StringTreeNode._Node* _Pnode)
	{
		return (NarrowString*)((byte*)_Pnode + 12);
	}

	internal static unsafe bool* ForwardBoolPointer(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringHeadHandle* ForwardStringHeadHandlePointer(StringHeadHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns a fixed constant whatever traits is passed; GetStringSignature returns the same
	/// constant.
	/// </summary>
	internal static unsafe uint GetAllocatorSignature(StringAllocTraits* traits)
	{
		return 76695844u;
	}

	internal static unsafe uint GetStringSignature(StringTreeBase* tree)
	{
		return 76695844u;
	}

	internal static unsafe bool* ForwardBoolArg(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringHeadHandle* ForwardStringHeadHandleArg(StringHeadHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NarrowString* ForwardNarrowStringArg(NarrowString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NarrowString* ForwardNarrowStringValue(NarrowString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the pair in value from the right pair's first string at offset 0 and its second
	/// string at offset 28.
	/// </summary>
	internal static unsafe StringNodeValue* AssignStringPairFromRight(StringNodeValue* value, StringNodeValue* _Right)
	{
		ConstructStringPair((StringValueTraits*)value, (NarrowString*)_Right, (NarrowString*)((byte*)_Right + 28));
		return value;
	}

	/// <summary>
	/// A null _Ptr is left alone. If ConstructStringPair throws, constructed stays false and the
	/// finally block calls the two-argument delete on _Ptr while the exception keeps propagating;
	/// ConstructStringPairAssign repeats these steps.
	/// </summary>
	internal static unsafe void ConstructStringPairAt(StringAllocTraits* traits, StringNodeValue* _Ptr, StringNodeValue* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				ConstructStringPair((StringValueTraits*)_Ptr, (NarrowString*)_Val, (NarrowString*)((byte*)_Val + 28));
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ConstructStringPairAssign(StringAllocTraits* _Alval, StringNodeValue* _Pdest, StringNodeValue* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				ConstructStringPair((StringValueTraits*)_Pdest, (NarrowString*)_Src, (NarrowString*)((byte*)_Src + 28));
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Pdest, (void*)_Pdest);
			}
		}
	}

	internal static unsafe StringNodeValue* ForwardStringPairArg(StringNodeValue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// BuildNode makes the node from _Val before InsertNodeAt links it at _Where; result is passed
	/// to InsertNodeAt and then returned.
	/// </summary>
	internal static unsafe StringHeadHandle* InsertStringPairAt(StringTreeBase* tree, StringHeadHandle* result, StringHandle _Where, StringNodeValue* _Val)
	{
		InsertNodeAt(tree, result, _Where, BuildNode((StringNodeList*)tree, _Val));
		return result;
	}

	internal static unsafe Allocator* ForwardAllocatorArg(Allocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Target is first made an empty inline string (word 20 set to 15, word 16 to 0, first byte to
	/// 0), because MoveStringFrom reads target's word at offset 20 to decide whether to delete a
	/// heap buffer, and leftover memory there could pass a garbage pointer to delete.
	/// </summary>
	internal static unsafe NarrowString* InitializeStringFrom(NarrowString* target, NarrowString* _Right)
	{
		*(int*)((byte*)target + 20) = 15;
		*(int*)((byte*)target + 16) = 0;
		*(sbyte*)target = 0;
		MoveStringFrom(target, _Right);
		return target;
	}

	internal static unsafe NarrowString* ForwardNarrowStringPointer(NarrowString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringNodeValue* AssignStringPairWithRange(StringNodeValue* value, NarrowString* _Val1, NarrowString* _Val2)
	{
		ConstructStringPairFrom((StringValueTraits*)value, _Val1, _Val2);
		return value;
	}

	internal static unsafe StringNodeValue* GetStringHandleBuffer(StringHandle* handle)
	{
		return (StringNodeValue*)(*(byte**)handle + 12);
	}

	internal static unsafe StringNodeValue* GetStringHeadHandleBuffer(StringHeadHandle* handle)
	{
		return (StringNodeValue*)(*(byte**)handle + 12);
	}

	/// <summary>
	/// Returns true for any pair of allocators; neither argument is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualAllocator(Allocator* left, Allocator* right)
	{
		return true;
	}

	/// <summary>
	/// Returns false for any pair of allocators; neither argument is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysNotEqualAllocator(Allocator* _Left, Allocator* _Right)
	{
		return false;
	}

	internal static unsafe Allocator* ForwardAllocatorPointer(NarrowString* record, Allocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Passes position 0 and uint.MaxValue as the count to AssignSubstring; CopyStringWhole is
	/// identical.
	/// </summary>
	internal static unsafe NarrowString* CopyStringFull(NarrowString* target, NarrowString* _Right)
	{
		return AssignSubstring(target, _Right, 0u, uint.MaxValue);
	}

	internal static unsafe NarrowString* CopyStringWhole(NarrowString* target, NarrowString* _Right)
	{
		return AssignSubstring(target, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Moving a string onto itself returns target at once with nothing changed.
	/// </summary>
	internal static unsafe NarrowString* MoveStringFrom(NarrowString* target, NarrowString* _Right)
	{
		if (target != _Right)
		{
			// Target's own heap buffer, if it has one, is freed before target is overwritten.
			if (16u <= (uint)*(int*)((byte*)target + 20))
			{
				delete(*(void**)target);
			}
			*(int*)((byte*)target + 20) = 15;
			*(int*)((byte*)target + 16) = 0;
			*(sbyte*)target = 0;
			// An inline right string is copied as length + 1 bytes so its terminating byte comes
			// along: length 5 copies 6 bytes. A heap string instead hands over its pointer, and
			// right's pointer is nulled so only target owns the buffer. Whichever branch runs,
			// right then ends as an empty inline string.
			if ((uint)*(int*)((byte*)_Right + 20) < 16u)
			{
				memmove((void*)target, (void*)_Right, (uint)(*(int*)((byte*)_Right + 16) + 1));
			}
			else
			{
				*(void**)target = *(void**)_Right;
				*(void**)_Right = null;
			}
			*(int*)((byte*)target + 16) = *(int*)((byte*)_Right + 16);
			*(int*)((byte*)target + 20) = *(int*)((byte*)_Right + 20);
			*(int*)((byte*)_Right + 20) = 15;
			*(int*)((byte*)_Right + 16) = 0;
			*(sbyte*)_Right = 0;
		}
		return target;
	}

	internal static unsafe NarrowString* ForwardNarrowStringHandle(NarrowString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Managed.ObjectContainer* GetProgressDialogContainer(Unmanaged.ProgressDialog* dialog)
	{
		return *(Managed.ObjectContainer**)((byte*)dialog + 4);
	}

	internal static unsafe Managed.ObjectContainer* CreateProgressDialogContainer(Unmanaged.ProgressDialog* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.ProgressDialog(inpBridge));
		return container;
	}

	internal static unsafe Managed.ProgressDialog AsProgressDialog(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ProgressDialog;
	}

	internal static unsafe Managed.ProgressDialog ToProgressDialog(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ProgressDialog;
	}

	internal static void InitializeMenuState()
	{
		menuState = CreateModuleStateToken();
	}

	internal static unsafe Managed.ObjectContainer* GetMenuContainer(Unmanaged.Menu* menu)
	{
		return *(Managed.ObjectContainer**)((byte*)menu + 4);
	}

	/// <summary>
	/// Takes no action; the menu is not read.
	/// </summary>
	internal static unsafe void ReleaseMenu(Unmanaged.Menu* menu)
	{
	}

	/// <summary>
	/// Reinterprets the shared reference as its pointer base and forwards it to
	/// ReleaseMenuItemPtrBase.
	/// </summary>
	internal static unsafe void ReleaseMenuItemRef(MenuItemSharedRef* reference)
	{
		ReleaseMenuItemPtrBase((MenuItemPtrBase*)reference);
	}

	/// <summary>
	/// The menu item pointer is the reference's first word; GetMenuItemFromPtrBase reads the same
	/// word.
	/// </summary>
	internal static unsafe Framework.MenuItem* GetMenuItemFromRef(MenuItemSharedRef* reference)
	{
		return *(Framework.MenuItem**)reference;
	}

	internal static unsafe Framework.MenuItem* GetMenuItemFromPtrBase(MenuItemPtrBase* pointer)
	{
		return *(Framework.MenuItem**)pointer;
	}

	internal static unsafe Managed.ObjectContainer* CreateMenuContainer(Unmanaged.Menu* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.Menu(inpBridge));
		return container;
	}

	internal static unsafe Managed.MenuItem AsMenuItem(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.MenuItem;
	}

	internal static unsafe Managed.MenuItem ToMenuItem(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.MenuItem;
	}

	internal static void InitializeMenuItemState()
	{
		menuItemState = CreateModuleStateToken();
	}

	/// <summary>
	/// Takes no action; neither argument is read.
	/// </summary>
	internal static unsafe void ApplyDynamicMenuItemInfo(Framework.IDynamicMenuItemInfo* info, Framework.MenuItem* menuItem)
	{
	}

	internal static unsafe Managed.ObjectContainer* GetMenuItemContainer(Unmanaged.MenuItem* menuItem)
	{
		return *(Managed.ObjectContainer**)((byte*)menuItem + 4);
	}

	/// <summary>
	/// Passes the unmanaged menu item, reinterpreted at no offset, to ReleaseFrameworkMenuItem.
	/// </summary>
	internal static unsafe void ReleaseMenuItem(Unmanaged.MenuItem* menuItem)
	{
		ReleaseFrameworkMenuItem((Framework.MenuItem*)menuItem);
	}

	internal static unsafe void ReleaseMenuItemPtrs(MenuItemOwnedPtr* pointer)
	{
		ReleasePtrStorage((MenuItemPtrStorage*)pointer);
	}

	/// <summary>
	/// Copies both 32-bit words of _Right into target and zeroes _Right, so only target holds them;
	/// the third argument is not read. MoveMenuItemPtrStorageToBase does the same between its
	/// storage and base types.
	/// </summary>
	internal static unsafe MenuItemSharedRef* MoveMenuItemPtrs(MenuItemSharedRef* target, MenuItemOwnedPtr* _Right, void** unused)
	{
		*(int*)target = *(int*)_Right;
		*(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		return target;
	}

	internal static unsafe Managed.ObjectContainer* CreateMenuItemContainer(Unmanaged.MenuItem* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.MenuItem(inpBridge));
		return container;
	}

	/// <summary>
	/// Both words are zeroed before ResetMenuItemPtr runs, so that call starts from an empty pair
	/// and not from whatever the memory held.
	/// </summary>
	internal static unsafe MenuItemOwnedPtr* InitMenuItemPtrs(MenuItemOwnedPtr* pointer, Unmanaged.MenuItem* _Px)
	{
		*(int*)pointer = 0;
		*(int*)((byte*)pointer + 4) = 0;
		ResetMenuItemPtr(pointer, _Px);
		return pointer;
	}

	/// <summary>
	/// Returns null when _AppServices returns null; otherwise returns the address 16 bytes into the
	/// combined services as the menu services interface.
	/// </summary>
	internal static unsafe Framework.IMenuServices* GetMenuServices()
	{
		Framework.ICombinedServices* services = _AppServices();
		if (services != null)
		{
			return (Framework.IMenuServices*)((byte*)services + 16);
		}
		return null;
	}

	internal static unsafe MenuItemPtrStorage* ResetMenuItemPtrs(MenuItemPtrStorage* storage)
	{
		*(int*)storage = 0;
		*(int*)((byte*)storage + 4) = 0;
		return storage;
	}

	internal static unsafe MenuItemOwnedPtr* ForwardMenuItemOwnedPtrArg(MenuItemOwnedPtr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe MenuItemPtrBase* MoveMenuItemPtrStorageToBase(MenuItemPtrBase* target, MenuItemPtrStorage* _Right)
	{
		*(int*)target = *(int*)_Right;
		*(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		return target;
	}

	/// <summary>
	/// Forwards the item and its reference counter to ResetPtrStorage without first zeroing the
	/// words, unlike InitMenuItemPtrs.
	/// </summary>
	internal static unsafe void InitMenuItemRefCounted(MenuItemOwnedPtr* pointer, Unmanaged.MenuItem* _Px, _Ref_count_base* _Rx)
	{
		ResetPtrStorage((MenuItemPtrStorage*)pointer, _Px, _Rx);
	}

	internal static unsafe void NoOpPair(void* first, void* second)
	{
	}

	/// <summary>
	/// Returns null for any counter and type_info.
	/// </summary>
	internal static unsafe void* GetNullTypeInfo(_Ref_count_base* counter, type_info* info)
	{
		return null;
	}

	internal static void InitializeNewDialogState()
	{
		newDialogState = CreateModuleStateToken();
	}

	/// <summary>
	/// Uses the same 3144-byte offset as GetPaletteDrawingTraits, but the null test is on the
	/// address 16 bytes before the dialog.
	/// </summary>
	internal static unsafe Utility.IDrawingTraits* GetNewDialogTraits(Framework.NewDialog* dialog)
	{
		if ((byte*)dialog - 16 != null)
		{
			return (Utility.IDrawingTraits*)((byte*)dialog + 3144);
		}
		return null;
	}

	internal static unsafe Managed.ObjectContainer* GetNewDialogContainer(Unmanaged.NewDialog* dialog)
	{
		return *(Managed.ObjectContainer**)((byte*)dialog + 4);
	}

	/// <summary>
	/// The first two 32-bit fields of rect are zeroed, the native long read 3556 bytes before the
	/// dialog goes to offset 8 and the one read 3540 bytes before goes to offset 12. Values 640 and
	/// 480 give fields 0, 0, 640, 480.
	/// </summary>
	internal static unsafe Utility.Rect* GetNewDialogRect(Unmanaged.NewDialog* dialog, Utility.Rect* rect)
	{
		int height = GetLongValue((Utility.NativeLong*)((byte*)dialog - 3540));
		int width = GetLongValue((Utility.NativeLong*)((byte*)dialog - 3556));
		*(int*)rect = 0;
		*(int*)((byte*)rect + 4) = 0;
		*(int*)((byte*)rect + 8) = width;
		*(int*)((byte*)rect + 12) = height;
		return rect;
	}

	internal static unsafe Managed.ObjectContainer* CreateNewDialogContainer(Unmanaged.NewDialog* inpBridge)
	{
		Managed.ObjectContainer* container = AllocateObjectContainer();
		SetGcHandleTarget((ManagedObjectBase*)container, new Managed.NewDialog(inpBridge));
		return container;
	}

	internal static unsafe Managed.NewDialog AsNewDialog(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.NewDialog;
	}

	internal static unsafe Managed.NewDialog ToNewDialog(Managed.ObjectContainer* container)
	{
		return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.NewDialog;
	}

	internal static void InitializeStartupState()
	{
		startupState = CreateModuleStateToken();
	}

	/// <summary>
	/// uint.MaxValue marks the reason as unset; any other stored value counts as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonSet()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// 1 is the process-attach reason code passed to DllMain; IsDllMainProcessDetach tests for the
	/// process-detach code 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclritReasonSet()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// True when the DllMain reason is unset, when the vcclrit reason is set, or when the DllMain
	/// reason is set to something other than 1 or 0. With reason 1 and the vcclrit reason unset it
	/// returns false; with reason 2 it returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeRuntimeUnloading()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Always throws, carrying both the first failure and the later one in a
	/// ModuleLoadExceptionHandlerException.
	/// </summary>
	internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// ReportUnloadRegistrationFailure uses this to hook OnNativeUnload into the module
	/// uninitializer.
	/// </summary>
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads a 32-bit value at offset 0, 16-bit values at offsets 4 and 6, then eight single bytes,
	/// in the machine's byte order, matching the Windows GUID layout.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid ToSystemGuid(_GUID* guid)
	{
		byte* bytes = (byte*)guid;
		return new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
	}

	/// <summary>
	/// Returns 0 whatever cookie is passed; the cookie is not read.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int ReleaseCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when a per-process initializer exists but has not run, or when a native initializer
	/// exists, has not run and the native startup state is still uninitialized.
	/// RunNativeExitCallback clears both flags, so this can report true again afterwards if the
	/// initializers exist.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunStartupCleanup()
	{
		return (HasPerProcessInit() && !perProcessInitialized)
			|| (HasNativeInit() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDefaultDomainReady()
	{
		return defaultDomainReady;
	}

	/// <summary>
	/// With exitCounter at 0, OnNativeUnload skips all its work.
	/// </summary>
	internal static void ResetExitCounter()
	{
		exitCounter = 0;
	}

	/// <summary>
	/// Setting exitSlot back to 0 lets the next OnNativeUnload call win the Interlocked.Exchange
	/// and run its body again.
	/// </summary>
	internal static void ResetExitSlot()
	{
		exitSlot = 0;
	}

	internal static void ClearExitPending()
	{
		exitPending = false;
	}

	/// <summary>
	/// Each of these four reset methods returns one progress field to NotStarted.
	/// </summary>
	internal static void ResetProgressStateUn()
	{
		progressStateUn = Progress.State.NotStarted;
	}

	internal static void ResetProgressStateI()
	{
		progressStateI = Progress.State.NotStarted;
	}

	internal static void ResetProgressStateQ()
	{
		progressStateQ = Progress.State.NotStarted;
	}

	internal static void ResetProgressStateD()
	{
		progressStateD = Progress.State.NotStarted;
	}

	/// <summary>
	/// The message naming this step is stored in the language support state before
	/// InitializeDefaultAppDomain runs, so the stored message matches the step being attempted.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void ReportAppDomainInitFailure(LanguageSupport* langSupport)
	{
		SetInitializationMessage((LanguageSupportState*)langSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Follows the same order: the message first, then registration of OnNativeUnload with the
	/// module uninitializer.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReportUnloadRegistrationFailure(LanguageSupport* langSupport)
	{
		SetInitializationMessage((LanguageSupportState*)langSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnNativeUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// The exit callback runs before perProcessInitialized is cleared. _cexit runs only while
	/// needsNativeExit is true; that flag is then cleared and the startup state set back to
	/// uninitialized, so a second call skips _cexit. nativeInitialized is cleared either way, the
	/// cookie is not read, and 0 is returned.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int RunNativeExitCallback(void* cookie)
	{
		_exit_callback();
		perProcessInitialized = false;
		if (needsNativeExit)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			needsNativeExit = false;
		}
		nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Runs its body only when exitCounter is nonzero and this call is the first to swap exitSlot
	/// from 0 to 1, so concurrent calls cannot both run it. Each run decrements activeModuleCount,
	/// calls the app exit callback, and runs default domain cleanup only when the count reaches 0:
	/// with a count of 2, the run leaves 1 and skips cleanup.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void OnNativeUnload(object source, EventArgs arguments)
	{
		if (exitCounter != 0 && Interlocked.Exchange(ref exitSlot, 1) == 0)
		{
			bool isLastModule = Interlocked.Decrement(ref activeModuleCount) == 0;
			RunAppExitCallback();
			if (isLastModule)
			{
				RunDefaultDomainCleanup();
			}
		}
	}
}
