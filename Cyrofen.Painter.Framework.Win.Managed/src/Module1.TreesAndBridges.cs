/*
 * Small adapters over native tree, list and string containers and over native UI widgets that have
 * managed wrappers. Iterators and handles here hold a single node pointer. Their init helpers
 * store that pointer, ignore the allocator argument and return the target so calls can be chained.
 * Teardown is split in two: a Destroy step runs the value's cleanup and a Deallocate step frees
 * storage; the Release helpers do both, freeing only when bit 0 of their flag argument is set.
 * Widget helpers read fields at fixed byte offsets. They reach the managed wrapper through the GC
 * handle kept in an ObjectContainer, casting with `as`.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
	/// <summary>
	/// Equality compares only the node pointers, so two iterators on the same node are equal
	/// whatever container or allocator produced them.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreTreeIteratorsEqual(@std.TreeIterator* a, @std.TreeIterator* _Right) => a->@__pnode == _Right->@__pnode;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreTreeIteratorsNotEqual(@std.TreeIterator* a, @std.TreeIterator* _Right) => a->@__pnode != _Right->@__pnode;
	/// <summary>
	/// Only the node pointer is stored; _Plist is not read. Returning `a` lets the caller use the
	/// initialized iterator in the same expression.
	/// </summary>
	internal static unsafe @std.NodeTreeIterator* MakeTreeIteratorFromNode(@std.NodeTreeIterator* a, @std.ListNodeTree._Node* _Pnode, @std.MapAllocator* _Plist) {a->@__pnode = _Pnode;return a;}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreConstTreeIteratorsEqual(@std.TreeConstIterator* a, @std.TreeConstIterator* _Right) => a->@__pnode == _Right->@__pnode;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreConstTreeIteratorsNotEqual(@std.TreeConstIterator* a, @std.TreeConstIterator* _Right) => a->@__pnode != _Right->@__pnode;
	/// <summary>
	/// Returns the address of the head node's link field rather than its value, so callers can read
	/// or reassign it; `__myhead` is dereferenced unchecked and must already be allocated.
	/// </summary>
	internal static unsafe @std.NodeTree._Node** GetTreeHeadLinkSlot(@std.TreeHandle* a) => &a->@__myhead->@__right;
	internal static unsafe @std.NodeTree._Node** GetTreeRootLinkSlot(@std.TreeHandle* a) => &a->@__myhead->@__left;
	internal static unsafe @std.TreeNodeValue* GetTreeNodeValue(@std.NodeTree._Node* _Pnode) => &_Pnode->@__myval;
	/// <summary>
	/// Hands back `a` unchanged; the tag argument is never read.
	/// </summary>
	internal static unsafe @std.TreeArgHolder* ReturnStreamArgument(@std.TreeArgHolder* a, @std.AllocatorTag _Parg) => a;
	internal static unsafe @std.ListNodeTree._Node** GetTreeHeadLinkSlotAlt(@std.TreeHeadHandle* a) => &a->@__myhead->@__right;
	internal static unsafe @std.ListNodeTree._Node** GetTreeRootLinkSlotAlt(@std.TreeHeadHandle* a) => &a->@__myhead->@__left;
	internal static unsafe @std.TreeValueSlot* GetTreeNodeValueAlt(@std.ListNodeTree._Node* _Pnode) => &_Pnode->@__myval;
	internal static unsafe @std.TreeValueHolder* ReturnAllocatorArgument(@std.TreeValueHolder* a, @std.AllocatorTag _Parg) => a;
	internal static unsafe @std.TreeIterator* InitTreeIteratorFromNode(@std.TreeIterator* a, @std.NodeTree._Node* _Pnode, @std.NodeListAllocator* _Plist) {a->@__pnode = _Pnode;return a;}
	/// <summary>
	/// Clears through the link-handle helper by reinterpreting the iterator pointer, which relies
	/// on the iterator starting with the same node-pointer field as TreeLinkHandle.
	/// </summary>
	internal static unsafe @std.TreeIterator* ClearTreeHandle(@std.TreeIterator* a) {ClearTreeLinkHandle((@std.TreeLinkHandle*)a);return a;}
	internal static unsafe @std.NodeTree._Node* ReadTreeLinkNode(@std.TreeLinkHandle* a) => a->@__ptr;
	internal static unsafe @std.TreeConstIterator* InitConstTreeIteratorFromNode(@std.TreeConstIterator* a, @std.ListNodeTree._Node* _Pnode, @std.MapAllocator* _Plist) {a->@__pnode = _Pnode;return a;}
	internal static unsafe @std.TreeConstIterator* ClearConstTreeHandle(@std.TreeConstIterator* a) {ClearConstTreeLinkHandle((@std.TreeConstLinkHandle*)a);return a;}
	internal static unsafe @std.ListNodeTree._Node* ReadConstTreeLinkNode(@std.TreeConstLinkHandle* a) => a->@__ptr;
	internal static unsafe @std.TreeLinkHandle* InitTreeLinkHandle(@std.TreeLinkHandle* a, @std.NodeTree._Node* _Pnode, @std.NodeListAllocator* _Plist) {a->@__ptr = _Pnode;return a;}
	internal static unsafe @std.TreeConstLinkHandle* InitConstTreeLinkHandle(@std.TreeConstLinkHandle* a, @std.ListNodeTree._Node* _Pnode, @std.MapAllocator* _Plist) {a->@__ptr = _Pnode;return a;}
	/// <summary>
	/// Allocates an 8-byte container and gives it a GC handle. If AllocGcHandle throws,
	/// `constructed` stays false and the finally block deletes the container before the exception
	/// propagates. Only after that succeeds is a new managed CustomPaletteButton wrapping inpBridge
	/// made the handle's target. The returned container is what the Get…Wrapper helpers later
	/// resolve.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateCustomPaletteButtonWrapper(@Cyrofen.Painter.Framework.Win.Unmanaged.CustomPaletteButton* inpBridge) {@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* tmp = (@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);bool constructed = false;try {if(tmp != null)AllocGcHandle((@ManagedObjectBase*)tmp);constructed = true;}finally{if(!constructed)delete((void*)tmp);}SetGcHandleTarget((@ManagedObjectBase*)tmp, new @Cyrofen.Painter.Framework.Win.Managed.CustomPaletteButton(inpBridge));return tmp;}
	/// <summary>
	/// Because of `as`, the result is null when the handle's target is missing or is not a
	/// CustomPaletteButton; callers must check before use.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.CustomPaletteButton GetCustomPaletteButtonWrapper(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.CustomPaletteButton;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.CustomPaletteButton GetCustomPaletteButtonWrapperAlt(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.CustomPaletteButton;
	/// <summary>
	/// Empty body: neither the allocator nor the destination pointer is read, so calling it has no
	/// effect.
	/// </summary>
	internal static unsafe void DestroyTemplateNodeAllocation(@std.TemplateNodePointerAllocator* _Alval, @Cyrofen.Painter.Framework.TemplateManager._TemplateNode*** _Pdest) {}
	internal static unsafe @std.ProxyAllocatorHolder* ReturnTemplateAllocator(@std.ProxyAllocatorHolder* a, @std.NativeSwapOps* b) => a;
	internal static unsafe void DestroyContainerProxyAllocation(@std.ProxyAllocatorHolder* _Alval, @std._Container_proxy* _Pdest) {}
	internal static unsafe void DestroyTemplateNodeAllocList(@std.NativeSwapOps* _Alval, @Cyrofen.Painter.Framework.TemplateManager._TemplateNode** _Pdest) {}
	internal static unsafe @std.TemplateNodePointerAllocator* ReturnTemplateValueAllocator(@std.TemplateNodePointerAllocator* a, @std.NativeSwapOps* b) => a;
	internal static unsafe @std.TreeNodeValue* ReturnTreeNodeValueRef(@std.TreeNodeValue* _Val) => _Val;
	internal static unsafe @std.NodeAllocatorHolder* ReturnTreeAllocTraitsRef(@std.NodeAllocatorHolder* a, @std.NativeCopyOps* b) => a;
	internal static unsafe @std.TreeValueSlot* ReturnTreeValueSlotRef(@std.TreeValueSlot* _Val) => _Val;
	/// <summary>
	/// Forwards to FreeTreeValueSlot; the allocator argument is not used.
	/// </summary>
	internal static unsafe void DestroyTreeValueSlot(@std.NativeMoveOps* _Alval, @std.TreeValueSlot* _Pdest) {FreeTreeValueSlot(_Pdest);}
	internal static unsafe @std.ListNodeAllocatorHolder* ReturnValueAllocatorRef(@std.ListNodeAllocatorHolder* a, @std.NativeMoveOps* b) => a;
	internal static unsafe void DeallocateTemplateNodeLink(@std.NativeSwapOps* a, @Cyrofen.Painter.Framework.TemplateManager._TemplateNode** _Ptr) {}
	internal static unsafe void DeallocateTemplateNodeArray(@std.TemplateNodePointerAllocator* a, @Cyrofen.Painter.Framework.TemplateManager._TemplateNode*** _Ptr) {}
	internal static unsafe void DestroyValueAllocatorSlot(@std.NativeMoveOps* a, @std.TreeValueSlot* _Ptr) {FreeTreeValueSlot(_Ptr);}
	internal static unsafe void DeallocateContainerProxy(@std.ProxyAllocatorHolder* a, @std._Container_proxy* _Ptr) {}
	internal static unsafe @std._Container_proxy* ReturnContainerProxyRef(@std._Container_proxy* _Arg) => _Arg;
	internal static unsafe void DeallocateTemplateNodeLinkSingle(@Cyrofen.Painter.Framework.TemplateManager._TemplateNode** _Ptr) {}
	internal static unsafe void DeallocateTemplateNodeArrayAlt(@Cyrofen.Painter.Framework.TemplateManager._TemplateNode*** _Ptr) {}
	internal static unsafe void DestroyTreeValueSlotAlt(@std.TreeValueSlot* _Ptr) {FreeTreeValueSlot(_Ptr);}
	internal static unsafe void DeallocateContainerProxyAlt(@std._Container_proxy* _Ptr) {}
	/// <summary>
	/// Destroys the slot's contents first, then deletes its storage only when bit 0 of `b` is set.
	/// For example, b = 1 destroys and frees, while b = 0 or b = 2 only destroys. The original
	/// pointer is returned either way, so after a freeing call it must not be dereferenced.
	/// </summary>
	internal static unsafe void* ReleaseTreeValueSlot(@std.TreeValueSlot* a, uint b) {FreeTreeValueSlot(a);if((b&1u)!=0)delete((void*)a);return a;}
	internal static unsafe void DestroyTreeBaseHandle(@std.TreeBaseHandle* a) {ClearTreeBaseHandle(a);}
	/// <summary>
	/// Deletes the pointer held in the handle's first pointer-sized field; the handle keeps that
	/// now-freed pointer.
	/// </summary>
	internal static unsafe void DeleteTreeBaseNode(@std.TreeBaseNodeHandle* a) {delete(*(void**)a);}
	/// <summary>
	/// Deletes exactly one node; the third argument, a count, is ignored.
	/// </summary>
	internal static unsafe void DeallocateTreeNodeLink(@std.TreeNodeAllocator* a, @std.TreeNodeLinkSlot._Node* _Ptr, uint __unnamed001) {delete((void*)_Ptr);}
	internal static unsafe @std.TreeNodeLinkSlot._Node** GetTreeNodeLinkSlot(@std.TreeNodeLinkSlot._Node* _Pnode) => &_Pnode->@__next;
	internal static unsafe @std.TreeNodeLinkSlot._Node** GetTreeNodeLinkSlotOffset(@std.TreeNodeLinkSlot._Node* _Pnode) => &_Pnode->@__prev;
	/// <summary>
	/// Destroys only the stored value and leaves the node allocated; pair it with
	/// DeallocateTreeNodeLink to release the node itself.
	/// </summary>
	internal static unsafe void DestroyTreeNodeLinkValue(@std.TreeNodeAllocator* _Alval, @std.TreeNodeLinkSlot._Node* _Pdest) {DestroyListValue(&_Pdest->@__myval);}
	internal static unsafe void DestroyTreeNodeLinkValueAlt(@std.TreeNodeAllocator* a, @std.TreeNodeLinkSlot._Node* _Ptr) {DestroyListValue(&_Ptr->@__myval);}
	internal static unsafe void DestroyTreeNodeValue(@std.TreeNodeLinkSlot._Node* _Ptr) {DestroyListValue(&_Ptr->@__myval);}
	/// <summary>
	/// Same flag rule as ReleaseTreeValueSlot: the value is always destroyed, and the node is
	/// deleted only when bit 0 of `b` is set.
	/// </summary>
	internal static unsafe void* ReleaseTreeNodeValue(@std.TreeNodeLinkSlot._Node* a, uint b) {DestroyListValue(&a->@__myval);if((b&1u)!=0)delete((void*)a);return a;}
	internal static unsafe void DestroyTreeNodeValueAlt(@std.TreeNodeLinkSlot._Node* a) {DestroyListValue(&a->@__myval);}
	/// <summary>
	/// Nulls both the iterator-chain head and the container back-pointer, returning the proxy for
	/// chaining.
	/// </summary>
	internal static unsafe @std._Container_proxy* ClearContainerProxy(@std._Container_proxy* a) {a->_Myfirstiter=null;a->_Mycont=null;return a;}
	/// <summary>
	/// Each call replaces the static field with a fresh id from CreateStaticId, so calling it twice
	/// leaves only the second id.
	/// </summary>
	internal static void InitDividerField() {dividerField = CreateStaticId();}
	internal static unsafe @std.StringHolder* ReturnStringHolderArgument(@std.StringHolder* a, @std.AllocatorTag _Parg) => a;
	internal static unsafe @std.StringAllocator* ReturnStringAllocator(@std.StringAllocator* a, @std.StringAllocTraits* b) => a;
	internal static unsafe @std.StringTreeNode* ConstructStringTreeBase(@std.StringTreeNode* a, @std.AllocatorTag* _Parg, @std.StringAllocTraits* _Al) => a;
	/// <summary>
	/// The allocator instance is not consulted; the count goes straight to AllocateStringNodes with
	/// 0 as its second argument.
	/// </summary>
	internal static unsafe @std.StringTreeNode._Node* AllocateStringTreeNode(@std.StringAllocator* a, uint _Count) => AllocateStringNodes(_Count, 0);
	internal static unsafe @std.StringAllocTraits* ReturnStringAllocTraits(@std.StringAllocTraits* a) => a;
	/// <summary>
	/// Deletes the pointer stored at byte offset 4 of the list object.
	/// </summary>
	internal static unsafe void DeleteStringNodeList(@std.StringNodeList* a) {delete(*(void**)((byte*)a+4));}
	/// <summary>
	/// Frees every node below _Rootnode while leaving the nil sentinel in place. It recurses only
	/// on right children and walks left children in a loop. The left child is saved in _Pnode
	/// before the current node's string pair is destroyed and the node deleted. For a root with a
	/// chain of two left children and no right children: each pass recurses on the nil right link,
	/// which returns at once, then frees one node. That gives three passes, and the loop stops when
	/// the saved left link is nil.
	/// </summary>
	internal static unsafe void DestroyStringTreeSubtree(@std.StringTreeBase* a, @std.StringTreeNode._Node* _Rootnode) {@std.StringTreeNode._Node* _Pnode=_Rootnode;if(_Rootnode->@__isnil==0){do{DestroyStringTreeSubtree(a, _Pnode->@__right);_Pnode=_Pnode->@__left;@std.StringNodeValue* t=&_Rootnode->@__myval;DestroyStringPair((@std.StringValueTraits*)t);delete((void*)_Rootnode);_Rootnode=_Pnode;}while((sbyte)_Pnode->@__isnil==0);}}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreStringHandlesEqual(@std.StringHandle* a, @std.StringHandle* _Right) => a->@__pnode == _Right->@__pnode;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreStringHandlesNotEqual(@std.StringHandle* a, @std.StringHandle* _Right) => a->@__pnode != _Right->@__pnode;
	internal static unsafe @std.StringTreeNode._Node* GetStringLinkHandleNode(@std.StringLinkHandle* a) => a->@__pnode;
	internal static unsafe @std.StringTreeNode._Node** GetStringTreeHeadSlot(@std.StringTreeBase* a) => &a->@__myhead->@__right;
	internal static unsafe sbyte* ReturnSbytePointer(sbyte* _Arg) => _Arg;
	/// <summary>
	/// Plain swap through a temporary; passing the same pointer twice leaves the value unchanged.
	/// </summary>
	internal static unsafe void SwapSbyteValues(sbyte* _Left, sbyte* _Right) {sbyte tmp=*_Left;*_Left=*_Right;*_Right=tmp;}
	internal static unsafe @std.StringTreeNode._Node** GetStringTreeRootSlot(@std.StringTreeBase* a) => &a->@__myhead->@__left;
	internal static unsafe sbyte* GetStringNodeFlagPointer(@std.StringTreeNode._Node* _Pnode) => &_Pnode->@__color;
	internal static unsafe void DestroyStringNodeValue(@std.StringNodeValue* a) {DestroyStringPair((@std.StringValueTraits*)a);}
	internal static unsafe void* ReleaseStringNodeValue(@std.StringNodeValue* a, uint b) {DestroyStringPair((@std.StringValueTraits*)a);if((b&1u)!=0)delete((void*)a);return a;}
	internal static unsafe void DestroyStringNodeValueAlt(@std.StringNodeValue* _Ptr) {DestroyStringPair((@std.StringValueTraits*)_Ptr);}
	internal static unsafe void DestroyStringNodeValueSlot(@std.StringAllocTraits* a, @std.StringNodeValue* _Ptr) {DestroyStringPair((@std.StringValueTraits*)_Ptr);}
	internal static unsafe void DestroyStringNodeValueSlotAlt(@std.StringAllocTraits* _Alval, @std.StringNodeValue* _Pdest) {DestroyStringPair((@std.StringValueTraits*)_Pdest);}
	internal static unsafe @std.StringNodeValue* ReturnStringNodeValueRef(@std.StringNodeValue* _Val) => _Val;
	internal static unsafe @std.StringNodeValue* GetStringNodeValue(@std.StringTreeNode._Node* _Pnode) => &_Pnode->@__myval;
	internal static unsafe void DeallocateStringTreeNode(@std.StringAllocator* a, @std.StringTreeNode._Node* _Ptr, uint __unnamed001) {delete((void*)_Ptr);}
	internal static unsafe sbyte* GetStringNodeIsNilPointer(@std.StringTreeNode._Node* _Pnode) => &_Pnode->@__isnil;
	internal static unsafe @std.StringTreeNode._Node** GetStringNodeLeftSlot(@std.StringTreeNode._Node* _Pnode) => &_Pnode->@__left;
	internal static unsafe @std.StringTreeNode._Node** GetStringNodeRightSlot(@std.StringTreeNode._Node* _Pnode) => &_Pnode->@__right;
	internal static unsafe @std.StringHandle* ClearStringHandle(@std.StringHandle* a) {ClearLinkHandle((@std.StringLinkHandle*)a);return a;}
	/// <summary>
	/// Writes the tree's head-node pointer into the first pointer-sized field of `b` and returns
	/// `b`.
	/// </summary>
	internal static unsafe @std.StringHeadHandle* CopyStringHeadHandle(@std.StringTreeBase* a, @std.StringHeadHandle* b) {*(@std.StringTreeNode._Node**)b=a->@__myhead;return b;}
	internal static unsafe @std.StringLinkHandle* InitStringLinkHandle(@std.StringLinkHandle* a, @std.StringTreeNode._Node* _Pnode, @std.StringNodeList* _Plist) {a->@__pnode=_Pnode;return a;}
	internal static unsafe @std.StringHandle* InitStringHandle(@std.StringHandle* a, @std.StringTreeNode._Node* _Pnode, @std.StringNodeList* _Plist) {a->@__pnode=_Pnode;return a;}
	/// <summary>
	/// Same layout assumption as CopyStringHeadHandle: the handle's first field is a node pointer.
	/// </summary>
	internal static unsafe @std.StringHeadHandle* InitStringHeadHandle(@std.StringHeadHandle* a, @std.StringTreeNode._Node* _Pnode, @std.StringNodeList* _Plist) {*(@std.StringTreeNode._Node**)a=_Pnode;return a;}
	internal static unsafe @std.StringTreeNode._Node** GetStringTreeNodeLinkSlot(@std.StringTreeNode._Node* _Pnode) => &_Pnode->@__parent;
	internal static unsafe @std.StringTreeNode._Node** GetStringTreeHeadLinkSlot(@std.StringTreeBase* a) => &a->@__myhead->@__parent;
	internal static unsafe void DestroyStringContainerHolder(@std.StringContainerHolder* a) {DestroyStringTree((@std.StringTreeBase*)a);}
	/// <summary>
	/// Reads the LayoutFloatBox stored at byte offset 3160 of the divider through
	/// LayoutFloat_GetValue.
	/// </summary>
	internal static unsafe float GetDividerLayoutSize(@Cyrofen.Painter.Framework.Divider* a) => LayoutFloat_GetValue((@Cyrofen.Painter.Utility.LayoutFloatBox*)((byte*)a+3160));
	internal static unsafe @Cyrofen.Painter.Framework.Divider.OrientationType GetDividerOrientation(@Cyrofen.Painter.Framework.Divider* a) => a->orientation;
	/// <summary>
	/// Reinterprets the int at byte offset 3156 as StyleType without a range check, so any stored
	/// value is passed through.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.Framework.Divider.StyleType GetDividerStyle(@Cyrofen.Painter.Framework.Divider* a) => (@Cyrofen.Painter.Framework.Divider.StyleType)(*(int*)((byte*)a+3156));
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetDividerContainer(@Cyrofen.Painter.Framework.Win.Unmanaged.Divider* a) => a->@__pBridge;
	/// <summary>
	/// Reads the int 36 bytes before `a` (index -9 on an int pointer); any nonzero value selects 4,
	/// zero selects 27. `a` must therefore point at least that far into a larger object.
	/// </summary>
	internal static unsafe int GetDividerBaseHeight(@Cyrofen.Painter.Framework.Win.Unmanaged.Divider* a) => (*((int*)a-9) != 0) ? 4 : 27;
	/// <summary>
	/// Uses the same int as GetDividerBaseHeight, choosing 42 when it is nonzero and 11 when it is
	/// zero.
	/// </summary>
	internal static unsafe int GetDividerExpandedHeight(@Cyrofen.Painter.Framework.Win.Unmanaged.Divider* a) => (*((int*)a-9) != 0) ? 42 : 11;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.Divider GetManagedDivider(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.Divider;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.Divider GetManagedDividerAlt(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.Divider;
	internal static void InitDockPaletteField() {dockPaletteField = CreateStaticId();}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsColorSet(@Cyrofen.Painter.Utility.Color* a) => *((byte*)a)!=0;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasClosableStyle(@Cyrofen.Painter.Framework.Palette.WindowStyle* a) => ((*(int*)a)&256)==256;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasResizableStyle(@Cyrofen.Painter.Framework.Palette.WindowStyle* a) => ((*(int*)a)&512)==512;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMoveableStyle(@Cyrofen.Painter.Framework.Palette.WindowStyle* a) => ((*(int*)a)&4096)==4096;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasWindowChromeStyle(@Cyrofen.Painter.Framework.Palette.WindowStyle* a) => ((*(int*)a)&32768)==32768;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasHorizontalStyle(@Cyrofen.Painter.Framework.Palette.WindowStyle* a) => ((*(int*)a)&65536)==65536;
	/// <summary>
	/// Returns the address of the style word at offset 3212 inside the palette, so writes through
	/// it change the palette itself.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.Framework.Palette.WindowStyle* GetPaletteWindowStyle(@Cyrofen.Painter.Framework.Palette* a) => (@Cyrofen.Painter.Framework.Palette.WindowStyle*)((byte*)a+3212);
	/// <summary>
	/// Locates the characters of _Right. When the uint at offset 20 is 8 or more, the first field
	/// holds a pointer to them; otherwise they lie inline at the start of the buffer. The length
	/// taken from offset 16 is then passed with that pointer and _Off to FindWideString.
	/// </summary>
	internal static unsafe uint FindStringOffsetWithLength(@std.StringBuffer* a, @std.StringBuffer* _Right, uint _Off) {char* nonnull_str = (*(uint*)((byte*)_Right+20) >= 8U) ? *(char**)_Right : (char*)_Right;return FindWideString(a, nonnull_str, _Off, *(uint*)((byte*)_Right+16));}
	internal static unsafe void DeallocatePreferenceCodec(@ZalviTix.Detail.PreferenceCodec* a, @std.NativeValue* v) {}
	internal static unsafe uint GetPreferenceCodecSize(@ZalviTix.Detail.PreferenceCodec* a) => 4;
	/// <summary>
	/// Scans backward for the last character not in the set _Ptr[0.._Count) and returns its index,
	/// or uint.MaxValue when none is found or the string is empty. The start index is _Off clamped
	/// to size-1. Take "aab" with set "b" and _Off = 10: the start clamps to 2, 'b' is in the set,
	/// so the scan moves to index 1 and returns 1. With _Count = 0 the start index itself is
	/// returned. The loop stops after checking the buffer's first character.
	/// </summary>
	internal static unsafe uint FindCharacterInStringBuffer(@std.StringBuffer* a, char* _Ptr, uint _Off, uint _Count) {uint size=*(uint*)((byte*)a+16);if(0<size){uint index=(_Off<size)?_Off:(size-1U);char* nonnull_cur = (*(uint*)((byte*)a+20)>=8U) ? *(char**)a : (char*)a;char* cur=nonnull_cur+index;for(;;){bool inSet=false;for(uint i=0;i<_Count;i++){if(_Ptr[i]==*cur){inSet=true;break;}}if(!inSet)return (uint)(cur-nonnull_cur);if((nint)cur==(nint)GetStringBufferData(a))break;cur--;}}return uint.MaxValue;}
	internal static void InitFlyoutField() {flyoutField = CreateStaticId();}
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetFlyoutContainer(@Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* a) => a->@__pBridge;
	/// <summary>
	/// Passes the unmanaged Flyout pointer as a framework Flyout at the same address; unlike the
	/// GroupBox and ImageButton helpers, no offset is applied.
	/// </summary>
	internal static unsafe void DestroyFlyoutBase(@Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* a) {DisposeFlyout((@Cyrofen.Painter.Framework.Flyout*)a);}
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.Flyout GetManagedFlyout(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.Flyout;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.Flyout GetManagedFlyoutAlt(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.Flyout;
	internal static void InitDropDownSliderField() {dropDownSliderField = CreateStaticId();}
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetDropDownSliderContainer(@Cyrofen.Painter.Framework.Win.Unmanaged.DropDownSlider* a) => a->@__pBridge;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.DropDownSlider GetManagedDropDownSlider(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.DropDownSlider;
	internal static unsafe void DeallocatePreferenceValueCodec(@ZalviTix.Detail.PreferenceValueCodec* a, @std.NativeValue* v) {}
	internal static unsafe uint GetPreferenceValueCodecSize(@ZalviTix.Detail.PreferenceValueCodec* a) => 4;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.DropDownSlider GetManagedDropDownSliderAlt(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.DropDownSlider;
	internal static void InitGroupBoxField() {groupBoxField = CreateStaticId();}
	/// <summary>
	/// Clears the host pointer only; the previously set client is not notified or released here.
	/// </summary>
	internal static unsafe void ResetDrawingTraitsClient(@Cyrofen.Painter.Utility.DrawingTraits* a) {a->InpHost=null;}
	internal static unsafe void SetDrawingTraitsClient(@Cyrofen.Painter.Utility.DrawingTraits* a, @Cyrofen.Painter.Utility.IDrawingClient* inpHost) {a->InpHost=inpHost;}
	/// <summary>
	/// Maps the address 8 to null; every other value, null included, becomes `a` plus 3144 bytes.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.Utility.IDrawingTraits* GetGroupBoxDrawingTraits(@Cyrofen.Painter.Framework.GroupBox* a) => (@Cyrofen.Painter.Utility.IDrawingTraits*)((a!=(@Cyrofen.Painter.Framework.GroupBox*)8)?(byte*)a+3144:null);
	internal static unsafe void SetGroupBoxLayoutObject(@Cyrofen.Painter.Framework.GroupBox* a, @Cyrofen.Painter.Framework.LayoutObject* inpLayoutObject) {a->mpLayoutObject=inpLayoutObject;}
	internal static unsafe @Cyrofen.Painter.Framework.LayoutObject* GetGroupBoxLayoutObject(@Cyrofen.Painter.Framework.GroupBox* a) => a->mpLayoutObject;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetGroupBoxContainer(@Cyrofen.Painter.Framework.Win.Unmanaged.GroupBox* a) => a->@__pBridge;
	internal static unsafe @Cyrofen.Painter.Framework.PaletteLayout* GetBarLayoutPaletteLayout(@Cyrofen.Painter.Framework.BarLayout* a) => a->GroupBoxLayout;
	/// <summary>
	/// Steps back 432 bytes to the framework object and runs CreateFrameworkObject on it first. It
	/// then reads the container pointer stored 8 bytes before `a` and calls create() on its managed
	/// GroupBox. The native object therefore exists before the managed side is created. If the
	/// handle's target is not a GroupBox, `as` yields null and the create() call throws
	/// NullReferenceException.
	/// </summary>
	internal static unsafe void CreateGroupBoxBridge(@Cyrofen.Painter.Framework.Win.Unmanaged.GroupBox* a) {CreateFrameworkObject((@Cyrofen.Painter.Framework.Object*)((byte*)a+-432));(GetGcHandleTarget(*(@ManagedObjectBase**)((byte*)a-8)) as @Cyrofen.Painter.Framework.Win.Managed.GroupBox).create();}
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.GroupBox GetManagedGroupBox(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.GroupBox;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.GroupBox GetManagedGroupBoxAlt(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.GroupBox;
	internal static void InitImageButtonField() {imageButtonField = CreateStaticId();}
	/// <summary>
	/// Returns the address of an event stored at byte offset 3780; the click event is the separate
	/// one at offset 468.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.DataBinding.IEvent* GetImageButtonEvent(@Cyrofen.Painter.Framework.ImageButton* a) => (@Cyrofen.Painter.DataBinding.IEvent*)((byte*)a+3780);
	internal static unsafe @Cyrofen.Painter.Utility.ImageBuffer* GetImageButtonBuffer(@Cyrofen.Painter.Framework.ImageButton* a) => a->mpImageBuffer;
	internal static unsafe @Cyrofen.Painter.DataBinding.IEvent* GetImageButtonClickEvent(@Cyrofen.Painter.Framework.ImageButton* a) => (@Cyrofen.Painter.DataBinding.IEvent*)((byte*)a+468);
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsImageButtonFlagSet(@Cyrofen.Painter.Framework.ImageButton* a) => *((byte*)a+3376)!=0;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsImageButtonFlagSetAlt(@Cyrofen.Painter.Framework.ImageButton* a) => *((byte*)a+3377)!=0;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsImageButtonFlagSetSecond(@Cyrofen.Painter.Framework.ImageButton* a) => *((byte*)a+3378)!=0;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetImageButtonContainer(@Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* a) => a->@__pBridge;
	/// <summary>
	/// Steps back 944 bytes from the unmanaged ImageButton to the framework object before
	/// destroying it, so `a` must be the pointer embedded at that distance.
	/// </summary>
	internal static unsafe void DestroyImageButtonBase(@Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* a) {DestroyFrameworkObject((@Cyrofen.Painter.Framework.Object*)((byte*)a+-944));}
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ImageButton GetManagedImageButton(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.ImageButton;
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ImageButton GetManagedImageButtonAlt(@Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* a) => GetGcHandleTarget((@ManagedObjectBase*)a) as @Cyrofen.Painter.Framework.Win.Managed.ImageButton;
	internal static void InitLabelField() {labelField = CreateStaticId();}
	/// <summary>
	/// Ignores both the label and the sender.
	/// </summary>
	internal static unsafe void DoNothingLabelHandler(@Cyrofen.Painter.Framework.Label* a, @Cyrofen.Painter.Framework.MouseResponder* inpSender) {}
	internal static unsafe @Cyrofen.Painter.Utility.IDrawingTraits* GetLabelDrawingTraits(@Cyrofen.Painter.Framework.Label* a) => (@Cyrofen.Painter.Utility.IDrawingTraits*)((byte*)a+3468);
	internal static unsafe @Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetLabelContainer(@Cyrofen.Painter.Framework.Win.Unmanaged.Label* a) => a->@__pBridge;
	internal static unsafe void DestroyLabelBase(@Cyrofen.Painter.Framework.Win.Unmanaged.Label* a) {}
	/// <summary>
	/// Empty body: neither the size nor the alignment argument is applied.
	/// </summary>
	internal static unsafe void SetLabelTextAlignment(@Cyrofen.Painter.Framework.Win.Unmanaged.Label* a, int size, @Cyrofen.Painter.Utility.TextAlignment.TextAlignmentOptions just) {}
	/// <summary>
	/// Returns the address 52 bytes into the record, reinterpreted as its attribute-type interface.
	/// </summary>
	internal static unsafe @Cyrofen.Painter.DataBinding.IAttributeType* GetAttributeTypeInterface(@Cyrofen.Painter.DataBinding.NativeRecord* a) => (@Cyrofen.Painter.DataBinding.IAttributeType*)((byte*)a+52);
}
