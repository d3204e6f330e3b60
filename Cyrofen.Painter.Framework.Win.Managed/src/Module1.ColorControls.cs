/*
 * Connects native color controls to managed controls through GC handles. Each native object stores
 * a container pointer, and the container's handle target is the managed control, which is read
 * back with an `as` cast. Caption and tooltip setters update native state first and then copy the
 * string to the managed object. Render, input and background notifications go across the same
 * handle. Most accessors read fields at fixed byte offsets, so they depend on the native layout
 * staying unchanged. The rest is a growable int vector stored as three 4-byte pointers (start, end
 * of elements, end of storage), a backward substring search on a wide string buffer, and lookups
 * of service interfaces inside a combined services object.
 */
using Cyrofen.Painter;
using Cyrofen.Painter.DataBinding;
using Cyrofen.Painter.Framework;
using Cyrofen.Painter.Framework.Win.Managed;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;
using Microsoft.VisualC;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

internal partial class Module1
{
	/// <summary>
	/// Returns the managed color indicator held by the container's GC handle. The `as` cast yields
	/// null when the handle holds some other managed type.
	/// </summary>
	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorIndicator GetColorIndicatorFromContainer(ObjectContainer* self)
	{
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorIndicator;
	}

	/// <summary>
	/// Reads the same handle target as GetColorIndicatorFromContainer and gives the same null
	/// result for any other managed type.
	/// </summary>
	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorIndicator GetColorIndicatorInstance(ObjectContainer* self)
	{
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorIndicator;
	}

	internal static void InitializeColorIndicatorStatics()
	{
		// Each call replaces the statics with a newly created state, so calling it again discards
		// the previous state.
		colorIndicatorStatics = CreateStaticsState();
	}

	internal static unsafe IColorMixCanvas* GetColorMixerControlCanvas(ColorMixerControl* self)
	{
		// Loads the canvas interface pointer stored inside the native control. The fixed offset
		// must match the native layout.
		return *(IColorMixCanvas**)((byte*)self + 3164);
	}

	internal static unsafe void SetColorMixerControlDataSource(ColorMixerControl* self, IDataSource* inpDataSource)
	{
	}

	internal static unsafe ObjectContainer* GetColorMixerContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self)
	{
		// The container pointer sits at byte offset 4. The wheel, swatch strip and combo box read
		// their containers from the same offset.
		return *(ObjectContainer**)((byte*)self + 4);
	}

	internal static unsafe void CreateColorMixerBridge(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self)
	{
		// The native mixer lies 8 bytes into its ColorMixerControl, so stepping back recovers the
		// enclosing control. The framework object is built first. Only then is the managed mixer,
		// found through the pointer stored at the control's start, told to create itself.
		ColorMixerControl* ptr = (ColorMixerControl*)((byte*)self - 8);
		CreateFrameworkObject((Cyrofen.Painter.Framework.Object*)ptr);
		(GetGcHandleTarget(*(ManagedObjectBase**)ptr) as Cyrofen.Painter.Framework.Win.Managed.ColorMixer).create();
	}

	internal static unsafe void SetColorMixerCaption(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, StringBuffer* inCaption)
	{
		// The native caption binding, located 1156 bytes before this object, is updated before the
		// managed copy is set.
		SetCaptionBindingText((CaptionBinding*)((byte*)self - 1156), inCaption);
		// A stored capacity of 8 or more means the characters live in a separate allocation whose
		// pointer occupies the buffer's start. Below that, the characters are stored inline and
		// the buffer address itself is the text. `new string` then copies up to the first null
		// character.
		char* ptr = (*(uint*)((byte*)inCaption + 20) >= 8u) ? (*(char**)inCaption) : ((char*)inCaption);
		((ColorMixerBase)(GetGcHandleTarget(*(ManagedObjectBase**)((byte*)self - 8)) as Cyrofen.Painter.Framework.Win.Managed.ColorMixer)).Caption = new string(ptr);
	}

	internal static unsafe void SetColorMixerTooltip(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, StringBuffer* inTooltip)
	{
		// Uses the same two steps as the caption: the native tooltip is set on the object 80 bytes
		// back, and then a managed string is copied from the buffer using the same inline-or-heap
		// test.
		SetObjectTooltip((Cyrofen.Painter.Framework.Object*)((byte*)self - 80), inTooltip);
		char* ptr = (*(uint*)((byte*)inTooltip + 20) >= 8u) ? (*(char**)inTooltip) : ((char*)inTooltip);
		((ColorMixerBase)(GetGcHandleTarget(*(ManagedObjectBase**)((byte*)self - 8)) as Cyrofen.Painter.Framework.Win.Managed.ColorMixer)).Tooltip = new string(ptr);
	}

	internal static unsafe void RenderColorMixerCanvas(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, Cyrofen.Painter.Utility.Rect* rUpdate)
	{
		// The native rectangle's four consecutive ints are passed to Int32Rect in storage order,
		// as x, y, width and height.
		Int32Rect updateRect = new Int32Rect(*(int*)rUpdate, *(int*)((byte*)rUpdate + 4), *(int*)((byte*)rUpdate + 8), *(int*)((byte*)rUpdate + 12));
		(GetGcHandleTarget(*(ManagedObjectBase**)((byte*)self + 3228)) as Cyrofen.Painter.Framework.Win.Managed.ColorMixer).RenderCanvas(updateRect);
	}

	/// <summary> Whether the canvas size changed since the last call. </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ColorMixer_IsCanvasResized(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self)
	{
		// The control and the native mixer are given the same address here, so one pointer reads
		// both the canvas size and the shown size.
		ColorMixerControl* mixer = (ColorMixerControl*)self;
		// The comparison happens before the fields are overwritten, so each change is reported
		// once. For example, shown 100x80 against canvas 120x80 returns true and records 120x80,
		// and an immediate second call returns false.
		bool resized = self->mShownWidth != mixer->mCanvasWidth || self->mShownHeight != mixer->mCanvasHeight;
		self->mShownWidth = mixer->mCanvasWidth;
		self->mShownHeight = mixer->mCanvasHeight;
		return resized;
	}

	/// <summary> Copies the canvas rectangle (x, y, width, height) into the BGRA buffer at the same place. </summary>
	internal static unsafe void RenderColorMixerCanvas(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, byte* pBuffer, int stride, int x, int y, int width, int height)
	{
		ColorMixerControl* mixer = (ColorMixerControl*)self;
		for (int row = y; row < y + height; row++)
		{
			// Source rows are packed at canvas-width pixels each, while target rows are stride
			// bytes apart. With canvas width 100, stride 480, x 10 and row 3, the source starts at
			// pixel 310 and the target at byte 1440 plus 40.
			uint* source = mixer->mpPixels + row * mixer->mCanvasWidth + x;
			uint* target = (uint*)(pBuffer + row * stride) + x;
			// Each row copies width times 4 bytes. There is no clipping, so the rectangle must lie
			// inside both the canvas and the buffer. A height of zero or less copies nothing.
			memmove(target, source, (uint)width * sizeof(uint));
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HitTestColorMixerPrimary(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, int nX, int nY, int nID)
	{
		// Forwards to the control's button-down handler with nY measured from the other edge: the
		// value at offset 104 minus nY, so 200 and 30 give 170. nID is not passed on; 0 is sent
		// instead.
		return ColorMixerControlLButtonDown((ColorMixerControl*)self, nX, GetNativeLongValue((NativeLong*)((byte*)self + 104)) - nY, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HitTestColorMixerSecondary(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, int nX, int nY, int nID)
	{
		// Applies the same vertical conversion as HitTestColorMixerPrimary and sends the point to
		// the button-up handler.
		return ColorMixerControlLButtonUp((ColorMixerControl*)self, nX, GetNativeLongValue((NativeLong*)((byte*)self + 104)) - nY, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HitTestColorMixerTertiary(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self, int nX, int nY, int nID)
	{
		// Applies the same vertical conversion and sends the point to the mouse-move handler.
		return ColorMixerControlMouseMove((ColorMixerControl*)self, nX, GetNativeLongValue((NativeLong*)((byte*)self + 104)) - nY, 0);
	}

	/// <summary>
	/// Tells the managed mixer that the background color changed. The mixer is found through the
	/// handle pointer at offset 3228, the same slot RenderColorMixerCanvas uses.
	/// </summary>
	internal static unsafe void NotifyColorMixerBackgroundChanged(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self)
	{
		(GetGcHandleTarget(*(ManagedObjectBase**)((byte*)self + 3228)) as Cyrofen.Painter.Framework.Win.Managed.ColorMixer).BackgroundColorChanged();
	}

	internal static unsafe int GetColorMixerValueA(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self)
	{
		// Raw int read. GetColorWheelValueA reads the same offset on the wheel.
		return *(int*)((byte*)self + 3152);
	}

	internal static unsafe int GetColorMixerValueB(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* self)
	{
		// Offset 3156 is also the slot that UpdateColorWheelValueIfChanged compares and rewrites
		// on the wheel.
		return *(int*)((byte*)self + 3156);
	}

	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorMixer GetColorMixerFromContainer(ObjectContainer* self)
	{
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorMixer;
	}

	/// <summary>
	/// Splits a 32-bit ARGB pixel into four channels of 0 to 255, with alpha taken from the top
	/// byte. For example, 0x80FF4010 gives a 0x80, r 0xFF, g 0x40 and b 0x10.
	/// </summary>
	internal static unsafe void SplitArgbChannels2(uint pxSrc, uint* a, uint* r, uint* g, uint* b)
	{
		*a = pxSrc >> 24;
		*r = (pxSrc >> 16) & 0xFF;
		*g = (pxSrc >> 8) & 0xFF;
		*b = pxSrc & 0xFF;
	}

	internal static unsafe IDataSource* GetListenerDataSource(IDataListener* self)
	{
		return *(IDataSource**)((byte*)self + 4);
	}

	internal static void InitializeColorSwatchStatics()
	{
		// Each call replaces the swatch statics with a new state.
		colorSwatchStatics = CreateStaticsState();
	}

	internal static unsafe ObjectContainer* GetSwatchStripContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* self)
	{
		return *(ObjectContainer**)((byte*)self + 4);
	}

	internal static unsafe uint GetSwatchParamsCount(SwatchParamsVector* self)
	{
		// The count is the byte span between the start and end pointers divided by 36, the stride
		// GetSwatchParamsAt uses. A span of 108 bytes gives 3.
		return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 36);
	}

	internal static unsafe ColorSwatchParams* GetSwatchParamsAt(SwatchParamsVector* self, uint _Pos)
	{
		// There is no range check, so _Pos must be below GetSwatchParamsCount. Element _Pos starts
		// _Pos times 36 bytes after the start pointer.
		return (ColorSwatchParams*)((byte*)(*(int*)self) + _Pos * 36);
	}

	/// <summary>
	/// Zeroes all three slots first, so MoveAssignVector sees an empty vector and frees nothing. It
	/// then takes over _Right's storage, which leaves _Right empty.
	/// </summary>
	internal unsafe static IntVector* ConstructVectorFromVector(IntVector* self, IntVector* _Right)
	{
		*(int*)self = (*((int*)self + 1) = (*((int*)self + 2) = 0));
		MoveAssignVector(self, _Right);
		return self;
	}

	internal static unsafe void ReleaseVectorStorage(IntVector* self)
	{
		// Only a non-null start pointer owns a buffer, and iterators are orphaned before that
		// buffer is freed. All three slots are zeroed either way, so the vector then reads as
		// empty with no capacity.
		if (*(int*)self != 0)
		{
			OrphanAllIterators((_Container_base0*)self);
			delete(*(void**)self);
		}
		*(int*)self = (*((int*)self + 1) = (*((int*)self + 2) = 0));
	}

	internal static unsafe uint GetVectorSize(IntVector* self)
	{
		// Size in ints is (end of elements minus start) shifted right by 2. For example, 40 bytes
		// gives 10.
		return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
	}

	internal static unsafe int* GetVectorElementAt(IntVector* self, uint _Pos)
	{
		// Returns the address of element _Pos at 4 bytes per element, with no range check.
		return (int*)((byte*)(*(int*)self) + (_Pos * 4));
	}

	internal unsafe static void MoveAssignVector(IntVector* self, IntVector* _Right)
	{
		// Self-assignment is skipped, because otherwise freeing the buffer first would destroy the
		// data about to be taken over.
		if (self != _Right)
		{
			if (*(int*)self != 0)
			{
				OrphanAllIterators((_Container_base0*)self);
				delete(*(void**)self);
			}
			*(int*)self = (*((int*)self + 1) = (*((int*)self + 2) = 0));
			// Once the old buffer is freed and the slots zeroed, iterators are swapped and the
			// three pointers copied. _Right is then zeroed so only one vector owns, and later
			// frees, the buffer.
			SwapAllIterators((_Container_base0*)self, (_Container_base0*)_Right);
			*(int*)self = *(int*)_Right;
			*((int*)self + 1) = *((int*)_Right + 1);
			*((int*)self + 2) = *((int*)_Right + 2);
			*(int*)_Right = (*((int*)_Right + 1) = (*((int*)_Right + 2) = 0));
		}
	}

	internal static unsafe void ResetVectorStorage(IntVector* self)
	{
		// Performs the same steps as ReleaseVectorStorage.
		if (*(int*)self != 0)
		{
			OrphanAllIterators((_Container_base0*)self);
			delete(*(void**)self);
		}
		*(int*)self = (*((int*)self + 1) = (*((int*)self + 2) = 0));
	}

	/// <summary>
	/// Starts with all three slots zeroed. The allocator argument is not read.
	/// </summary>
	internal static unsafe IntAllocatorHolder* ConstructAllocatorHolder(IntAllocatorHolder* self, NativeValueType* _Al)
	{
		*(int*)self = (*((int*)self + 1) = (*((int*)self + 2) = 0));
		return self;
	}

	internal static unsafe void DestroyAllocatorHolder(IntAllocatorHolder* self)
	{
	}

	[SpecialName]
	internal static unsafe NativeValueType* CopyAllocatorAssignment(NativeValueType* self, NativeValueType* other)
	{
		return self;
	}

	internal static unsafe void AppendVectorElement(IntVector* self, int* _Val)
	{
		// num holds the end-of-elements pointer. _Val counts as outside this vector when it is at
		// or past that pointer or before the start.
		uint num = (uint)(*((int*)self + 1));
		if ((uint)_Val >= num || (uint)(*(int*)self) > (uint)_Val)
		{
			// Storage is full when the end of elements equals the end of storage, and only then is
			// capacity reserved.
			if ((int)num == *((int*)self + 2))
			{
				ReserveVectorCapacity(self, 1u);
			}
			// The slot is read after any reserve, so it points into the current buffer. The value
			// is written there, and the end pointer then advances by one int.
			int* slot = *(int**)((byte*)self + 4);
			bool flag = false;
			try
			{
				if (slot != null)
				{
					*slot = *_Val;
					flag = true;
				}
				else
				{
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			*(int*)((byte*)self + 4) += 4;
		}
		else
		{
			// For a value inside the vector, its index is taken before reserving, because
			// reallocation would leave _Val pointing at freed memory. The address is then rebuilt
			// from the possibly new start. For example, _Val at start plus 8 bytes gives index 2,
			// which is re-read as new start plus 2 ints.
			long index = _Val - *(int**)self;
			if ((int)num == *((int*)self + 2))
			{
				ReserveVectorCapacity(self, 1u);
			}
			int* _Val2 = *(int**)self + index;
			int* ptr = *(int**)((byte*)self + 4);
			bool flag2 = false;
			try
			{
				if (ptr != null)
				{
					*ptr = *_Val2;
					flag2 = true;
				}
				else
				{
					flag2 = true;
				}
			}
			finally
			{
				if (!flag2)
				{
					delete((void*)ptr, (void*)ptr);
				}
			}
			*(int*)((byte*)self + 4) += 4;
		}
	}

	/// <summary>
	/// An iterator is just one pointer. Begin copies the start slot and end copies the
	/// end-of-elements slot.
	/// </summary>
	internal static unsafe IntVectorIterator* GetVectorBeginIterator(IntVector* self, IntVectorIterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static IntVectorIterator* GetVectorEndIterator(IntVector* self, IntVectorIterator* result)
	{
		*(int*)result = *((int*)self + 1);
		return result;
	}

	internal static unsafe NativeValueType* GetIteratorAllocator(IntVector* self, NativeValueType* result)
	{
		return result;
	}

	internal static unsafe void InsertRangeNoOp(IntVector* self, int* _First, int* _Last)
	{
	}

	internal static unsafe void DeallocateBuffer(NativeValueType* self, int* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe int* DereferenceIterator(IntVectorIterator* self)
	{
		return *(int**)self;
	}

	/// <summary>
	/// Advances by 4 bytes, which is one int element.
	/// </summary>
	internal static unsafe IntVectorIterator* AdvanceIterator(IntVectorIterator* self)
	{
		*(int*)self += 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsNotEqual(IntVectorConstIterator* self, IntVectorConstIterator* _Right)
	{
		// Iterators compare by address only.
		return *(int*)self != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerInVector(IntVector* self, int* _Ptr)
	{
		// The range is half-open: the start address counts as inside, the end-of-elements address
		// does not.
		return (uint)_Ptr < (uint)(*((int*)self + 1)) && (uint)(*(int*)self) <= (uint)_Ptr;
	}

	internal unsafe static void ExtendVectorRange(IntVector* self, int* first, int* last)
	{
	}

	internal static unsafe IntVectorIterator* ConstructIterator(IntVectorIterator* self, int* _Parg, _Container_base0* _Pvector)
	{
		*(int**)self = _Parg;
		return self;
	}

	internal static unsafe int* DereferenceConstIterator(IntVectorConstIterator* self)
	{
		return *(int**)self;
	}

	internal static unsafe IntVectorConstIterator* AdvanceConstIterator(IntVectorConstIterator* self)
	{
		*(int*)self += 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorsEqual(IntVectorConstIterator* self, IntVectorConstIterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static uint GetVectorCapacity(IntVector* self)
	{
		// Capacity in ints comes from the start and end-of-storage pointers. For example, 64 bytes
		// of storage gives 16.
		return (uint)(*((int*)self + 2) - *(int*)self >> 2);
	}

	internal static unsafe uint GetVectorMaxSize(IntVector* self)
	{
		// This is the largest element count. The same value appears in GetAllocatorMaxSize and
		// caps growth in CalculateVectorGrowth.
		return 1073741823u;
	}

	internal static unsafe uint CalculateVectorGrowth(IntVector* self, uint _Count)
	{
		// Proposes 1.5 times the current capacity, then raises it to _Count if that is smaller.
		// Capacity 10 with _Count 11 gives 15, capacity 10 with _Count 20 gives 20, and capacity 0
		// gives _Count.
		uint num = (uint)(*((int*)self + 2) - *(int*)self >> 2);
		uint num2 = num / 2u;
		uint num3;
		// The check is written as a subtraction so it cannot overflow itself. When growth would
		// pass the maximum, the proposal becomes 0 and _Count is used.
		if (1073741823 - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		if (num3 < _Count)
		{
			num4 = _Count;
		}
		return num4;
	}

	internal static unsafe IntVectorConstIterator* ConstructConstIterator(IntVectorConstIterator* self, int* _Parg, _Container_base0* _Pvector)
	{
		*(int**)self = _Parg;
		return self;
	}

	internal unsafe static void AssignConstIteratorNoOp(IntVectorConstIterator* self, IntVectorConstIterator* other)
	{
	}

	internal static unsafe int* AllocateVectorBuffer(NativeValueType* self, uint _Count)
	{
		return AllocateIntBuffer(_Count, (int*)null);
	}

	internal static unsafe uint GetAllocatorMaxSize(NativeValueType* self)
	{
		return 1073741823u;
	}

	internal static unsafe ObjectContainer* CreateSwatchStripContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* inpBridge)
	{
		// Allocates the 8-byte container, then a GC handle in it, and only afterwards binds a new
		// managed ColorSwatchStrip wrapping inpBridge as the handle's target. If allocating the
		// handle throws, the finally block frees the container before the exception leaves.
		ObjectContainer* ptr = (ObjectContainer*)@new(8u);
		bool flag = false;
		ObjectContainer* result;
		try
		{
			if (ptr != null)
			{
				AllocGcHandle((ManagedObjectBase*)ptr);
				result = ptr;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr);
			}
		}
		SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.ColorSwatchStrip(inpBridge));
		return result;
	}

	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorSwatchStrip GetColorSwatchStrip(ObjectContainer* self)
	{
		// The `as` cast yields null when the handle target is not a ColorSwatchStrip.
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorSwatchStrip;
	}

	internal static unsafe IntVector* ForwardVectorArgument(IntVector* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorNeverEqual(NativeValueType* _Left, NativeValueType* _Right)
	{
		return false;
	}

	internal static unsafe int* ForwardIntPointer(int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* ForwardIntValue(int* _Val)
	{
		return _Val;
	}

	internal unsafe static void ConstructVectorElement(NativeValueType* _Alval, int* _Pdest, int* _Src)
	{
		// Copies one int into _Pdest when it is non-null. A null destination is left untouched.
		int* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
				flag = true;
			}
			else
			{
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void DestroyVectorRangeNoOp(int* _First, int* _Last, NativeValueType* _Al)
	{
	}

	internal unsafe static int* CopyVectorRange(int* _First, int* _Last, int* _Dest)
	{
		// The byte count is the element count times 4, so a range spanning 3 ints copies 12 bytes.
		// memmove allows the ranges to overlap, and the returned pointer is one past the last int
		// written.
		uint count = (uint)((long)_Last - (long)_First >> 2) * 4u;
		memmove(_Dest, _First, count);
		return (int*)((byte*)_Dest + count);
	}

	internal unsafe static int* CopyVectorRangeToPointer(IntVector* self, int* _First, int* _Last, int* _Ptr)
	{
		uint count = (uint)((long)_Last - (long)_First >> 2) * 4u;
		// Performs the same copy as CopyVectorRange and computes the end from memmove's returned
		// destination.
		return (int*)((byte*)memmove(_Ptr, _First, count) + (int)count);
	}

	internal unsafe static void ConstructElementAt(NativeValueType* self, int* _Ptr, int* _Val)
	{
		// Performs the same single-int copy as ConstructVectorElement.
		int* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_Val;
				flag = true;
			}
			else
			{
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorSwatchStrip GetSwatchStripFromContainer(ObjectContainer* self)
	{
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorSwatchStrip;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorAlwaysEqual(NativeValueType* left, NativeValueType* right)
	{
		return true;
	}

	internal unsafe static _Scalar_ptr_iterator_tag CreateIteratorTag(int* first, int* last)
	{
		_Scalar_ptr_iterator_tag result = default(_Scalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyVectorRangeWithTag(int* _First, int* _Last, NativeValueType* _Al, _Scalar_ptr_iterator_tag _Ptr_cat)
	{
	}

	internal unsafe static int* CopyVectorRangeWithTag(int* _First, int* _Last, int* _Dest, _Scalar_ptr_iterator_tag _Cat)
	{
		// Same copy and result as CopyVectorRange. The tag argument is not read.
		uint count = (uint)((long)_Last - (long)_First >> 2) * 4u;
		memmove(_Dest, _First, count);
		return (int*)((byte*)_Dest + count);
	}

	internal unsafe static int* CopyVectorRangeWithAllocator(int* _First, int* _Last, int* _Dest, NativeValueType* _Al)
	{
		uint count = (uint)((long)_Last - (long)_First >> 2) * 4u;
		// Same copy and result. The allocator argument is not read.
		return (int*)((byte*)memmove(_Dest, _First, count) + (int)count);
	}

	internal static unsafe int* GetNullPointer(int* pointer)
	{
		return null;
	}

	internal unsafe static int* CopyVectorRangeFull(int* _First, int* _Last, int* _Dest, NativeValueType* _Al, int* _Al_it, _Scalar_ptr_iterator_tag _Ptr_cat)
	{
		uint count = (uint)((long)_Last - (long)_First >> 2) * 4u;
		// Same copy and result. The allocator, iterator and tag arguments are not read.
		return (int*)((byte*)memmove(_Dest, _First, count) + (int)count);
	}

	internal static void InitializeColorWheelStatics()
	{
		// Each call replaces the wheel statics with a new state.
		colorWheelStatics = CreateStaticsState();
	}

	internal static unsafe IDrawingTraits* GetColorWheelDrawingTraits(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		// Returns an address inside the wheel rather than a loaded pointer, so the traits
		// interface is part of the object itself.
		return (IDrawingTraits*)((byte*)self + 3680);
	}

	internal static unsafe void SetColorWheelFlagOne(Cyrofen.Painter.Framework.ColorWheel* self, [MarshalAs(UnmanagedType.U1)] bool inColor)
	{
	}

	internal static unsafe void SetColorWheelFlagTwo(Cyrofen.Painter.Framework.ColorWheel* self, [MarshalAs(UnmanagedType.U1)] bool inColor)
	{
	}

	internal static unsafe void SetColorWheelFlagThree(Cyrofen.Painter.Framework.ColorWheel* self, [MarshalAs(UnmanagedType.U1)] bool inColor)
	{
	}

	internal static unsafe void SetColorWheelFlagFour(Cyrofen.Painter.Framework.ColorWheel* self, [MarshalAs(UnmanagedType.U1)] bool inColor)
	{
	}

	internal static unsafe int GetColorWheelValueA(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		// The getter and SetColorWheelValueA use the same int slot.
		return *(int*)((byte*)self + 3152);
	}

	internal static unsafe void SetColorWheelValueA(Cyrofen.Painter.Framework.ColorWheel* self, int inValue)
	{
		*(int*)((byte*)self + 3152) = inValue;
	}

	internal static unsafe double GetColorWheelDoubleA(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(double*)((byte*)self + 3288);
	}

	internal unsafe static double GetColorWheelDoubleB(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(double*)((byte*)self + 3280);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsColorWheelEnabled(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		// Any nonzero byte reads as true.
		return *((byte*)self + 3687) != 0;
	}

	internal static unsafe float GetColorWheelFloatA(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		// These six float getters read consecutive 4-byte slots, from offset 3740 through 3760.
		return *(float*)((byte*)self + 3740);
	}

	internal static unsafe float GetColorWheelFloatB(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(float*)((byte*)self + 3744);
	}

	internal static unsafe float GetColorWheelFloatC(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(float*)((byte*)self + 3748);
	}

	internal static unsafe float GetColorWheelFloatD(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(float*)((byte*)self + 3752);
	}

	internal static unsafe float GetColorWheelFloatE(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(float*)((byte*)self + 3756);
	}

	internal static unsafe float GetColorWheelFloatF(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(float*)((byte*)self + 3760);
	}

	internal static unsafe double GetColorWheelDoubleC(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(double*)((byte*)self + 3776);
	}

	internal static unsafe int GetColorWheelIntA(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(int*)((byte*)self + 3492);
	}

	internal static unsafe int GetColorWheelIntB(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(int*)((byte*)self + 3496);
	}

	internal static unsafe double GetColorWheelDoubleD(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(double*)((byte*)self + 3784);
	}

	internal static unsafe double GetColorWheelDoubleE(Cyrofen.Painter.Framework.ColorWheel* self)
	{
		return *(double*)((byte*)self + 3824);
	}

	internal static unsafe ObjectContainer* GetColorWheelContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* self)
	{
		return *(ObjectContainer**)((byte*)self + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateColorWheelValueIfChanged(Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* self)
	{
		// Compares the byte at offset 3683 with the int at 3156 and copies the byte over only when
		// they differ, so each change is reported once. A byte of 2 against a stored 5 stores 2
		// and returns true, and a repeated call returns false.
		byte b = *((byte*)self + 3683);
		bool flag;
		int num;
		if (*(int*)((byte*)self + 3156) == b)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		flag = (byte)num != 0;
		if (flag)
		{
			*(int*)((byte*)self + 3156) = b;
		}
		return flag;
	}

	internal static unsafe IAttributeType* GetBoolAttributeType(AttributeBool* self)
	{
		// Returns the address of the embedded type interface at offset 52, while the owner
		// accessors load a pointer from offset 44. The float, int32 and string variants use the
		// same two offsets.
		return (IAttributeType*)((byte*)self + 52);
	}

	internal static unsafe AttributeBoolMDIMPL* GetBoolAttributeOwner(AttributeBool* self)
	{
		return *(AttributeBoolMDIMPL**)((byte*)self + 44);
	}

	internal static unsafe IAttributeType* GetFloatAttributeType(AttributeFloat* self)
	{
		return (IAttributeType*)((byte*)self + 52);
	}

	internal static unsafe AttributeFloatMDIMPL* GetFloatAttributeOwner(AttributeFloat* self)
	{
		return *(AttributeFloatMDIMPL**)((byte*)self + 44);
	}

	internal static unsafe IAttributeType* GetInt32AttributeType(AttributeInt32* self)
	{
		return (IAttributeType*)((byte*)self + 52);
	}

	internal static unsafe AttributeInt32MDIMPL* GetInt32AttributeOwner(AttributeInt32* self)
	{
		return *(AttributeInt32MDIMPL**)((byte*)self + 44);
	}

	internal static unsafe IAttributeType* GetStringAttributeType(AttributeString* self)
	{
		return (IAttributeType*)((byte*)self + 52);
	}

	internal static unsafe AttributeStringMDIMPL* GetStringAttributeOwner(AttributeString* self)
	{
		return *(AttributeStringMDIMPL**)((byte*)self + 44);
	}

	internal unsafe static uint FindCharsReverse(StringBuffer* self, char* _Ptr, uint _Off, uint _Count)
	{
		// An empty needle matches at _Off, clamped to the string length.
		if (_Count == 0)
		{
			uint num = *(uint*)((byte*)self + 16);
			if (_Off < num)
			{
				return _Off;
			}
			return num;
		}
		uint num2 = *(uint*)((byte*)self + 16);
		// A needle longer than the string cannot match and falls through to uint.MaxValue, the
		// not-found result.
		if (_Count <= num2)
		{
			uint num3 = num2 - _Count;
			uint num4;
			// The search begins at the last position where a full match could start, or at _Off if
			// that is earlier.
			if (_Off >= num3)
			{
				num4 = num3;
			}
			else
			{
				num4 = _Off;
			}
			uint num5 = *(uint*)((byte*)self + 20);
			// Uses the same inline-or-heap test as the caption setter: a capacity of 8 or more
			// means the text is behind a pointer.
			char* ptr = (num5 >= 8) ? (*(char**)self) : ((char*)self);
			char* ptr2 = ptr + num4;
			ushort first = *(ushort*)_Ptr;
			// Walks backward from the start position, checking the first character before
			// comparing the rest. In "abcabc" searching "bc" with _Off past the end, the search
			// starts at 4 and returns 4. With _Off 3 it tests 3 and 2, then matches at 1.
			while (true)
			{
				if (*(ushort*)ptr2 == first)
				{
					uint num6 = _Count;
					char* ptr3 = _Ptr;
					char* ptr4 = ptr2;
					while (num6 > 0u && *(ushort*)ptr4 == *(ushort*)ptr3)
					{
						ptr4++;
						ptr3++;
						num6--;
					}
					if (num6 == 0u)
					{
						return (uint)(ptr2 - ptr);
					}
				}
				// Stops after testing position 0, so the pointer never steps before the data.
				if (ptr2 == GetStringBufferData(self))
				{
					break;
				}
				ptr2--;
			}
		}
		return uint.MaxValue;
	}

	internal static unsafe IDataServices* GetDataServices()
	{
		// Each service is an interface at a fixed offset inside the combined services object. A
		// null combined object gives null rather than a small non-null address.
		ICombinedServices* ptr = _AppServices();
		nint num;
		if (ptr != null)
		{
			num = (nint)ptr + 48;
		}
		else
		{
			num = 0;
		}
		return (IDataServices*)num;
	}

	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorWheel GetColorWheelFromContainer(ObjectContainer* self)
	{
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorWheel;
	}

	internal static unsafe NativeLong* MinOfTwoPoints(NativeLong* _Left, NativeLong* _Right)
	{
		NativeLong* result;
		// Returns _Right only when it is strictly smaller, so ties return _Left.
		if (GetNativeLongValue(_Right) < GetNativeLongValue(_Left))
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ColorWheel GetColorWheelInstance(ObjectContainer* self)
	{
		return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ColorWheel;
	}

	internal static unsafe IColorServices* GetColorServices()
	{
		// Uses the same null-preserving lookup as GetDataServices, at offset 56 instead of 48.
		ICombinedServices* ptr = _AppServices();
		nint num;
		if (ptr != null)
		{
			num = (nint)ptr + 56;
		}
		else
		{
			num = 0;
		}
		return (IColorServices*)num;
	}

	internal static unsafe float* GetFloatDataPointer(NativeValue* v)
	{
		// Each of these accessors reads the pointer stored at the start of the value. The caller
		// must choose the accessor that matches the stored type.
		return *(float**)v;
	}

	internal static unsafe int* GetIntDataPointer(NativeValue* v)
	{
		return *(int**)v;
	}

	internal static unsafe bool* GetBoolDataPointer(NativeValue* v)
	{
		return *(bool**)v;
	}

	internal static unsafe double* GetDoubleDataPointer(NativeValue* v)
	{
		return *(double**)v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreCharsEqual(char* _Left, char* _Right)
	{
		// Compares the two characters as 16-bit code units.
		return *(ushort*)_Left == *(ushort*)_Right;
	}

	internal static void InitializeComboBoxStatics()
	{
		comboBoxStatics = CreateStaticsState();
	}

	internal static unsafe ListBoxItems* GetComboBoxItemsA(Cyrofen.Painter.Framework.ComboBox* self)
	{
		// Both item accessors return addresses inside the combo box, not loaded pointers.
		return (ListBoxItems*)((byte*)self + 3336);
	}

	internal static unsafe BitSetSource* GetComboBoxItemsB(Cyrofen.Painter.Framework.ComboBox* self)
	{
		return (BitSetSource*)((byte*)self + 3352);
	}

	internal static unsafe ObjectContainer* GetComboBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ComboBox* self)
	{
		return *(ObjectContainer**)((byte*)self + 4);
	}

	internal static unsafe void ReleaseComboBoxItems(ListBoxItems* self)
	{
		// Unlike the int vector release, the strings in the element range are destroyed with the
		// allocator at offset 12 before the buffer is freed. All three slots are then zeroed.
		if (*(int*)self != 0)
		{
			OrphanAllIterators((_Container_base0*)self);
			DestroyElementRange(*(WString**)self, *(WString**)((byte*)self + 4), (ElementAllocator*)((byte*)self + 12));
			delete(*(void**)self);
		}
		*(int*)self = (*((int*)self + 1) = (*((int*)self + 2) = 0));
	}
}
