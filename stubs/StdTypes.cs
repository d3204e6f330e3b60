// Stand-in for the C++ standard library: the std:: and std::tr1:: template instances that Module1 uses.
using System.Runtime.InteropServices;

namespace std
{
    #region Strings
    /// <summary>
    /// std::string (32-bit MSVC layout): the first 16 bytes hold the characters while _Myres &lt; 16,
    /// else a pointer to them; size at +16, capacity at +20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct NarrowString
    {
        [FieldOffset(0)]
        public sbyte* _Ptr;

        [FieldOffset(16)]
        public uint _Mysize;

        [FieldOffset(20)]
        public uint _Myres;
    }

    /// <summary>
    /// std::wstring (32-bit MSVC layout): the first 16 bytes hold the characters while _Myres &lt; 8,
    /// else a pointer to them; size at +16, capacity at +20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct StringBuffer
    {
        [FieldOffset(0)]
        public char* _Ptr;

        [FieldOffset(16)]
        public uint _Mysize;

        [FieldOffset(20)]
        public uint _Myres;
    }

    internal struct BufferRecord
    {
    }

    internal struct CompactString
    {
    }

    internal struct StringHolder
    {
    }

    internal struct StringHolderA
    {
    }

    internal struct StringHolderB
    {
    }

    internal struct StringHolderC
    {
    }

    internal struct StringHolderD
    {
    }

    internal struct NativeString
    {
    }
    #endregion

    #region map<string, string>
    /// <summary> pair&lt;const string, string&gt;: the key at +0, the mapped string at +28. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 52)]
    internal struct StringNodeValue
    {
        [FieldOffset(0)]
        public NarrowString first;

        [FieldOffset(28)]
        public NarrowString second;
    }

    internal struct StringTreeNode
    {
        /// <summary> _Tree node: _Left, _Parent, _Right, then the value (at +12), _Color and _Isnil. </summary>
        internal unsafe struct _Node
        {
            public _Node* __left;
            public _Node* __parent;
            public _Node* __right;
            public StringNodeValue __myval;
            public sbyte __color;
            public sbyte __isnil;
        }
    }

    /// <summary>
    /// _Tree of the map: the head node at +4 (its _Parent is the root, its _Left the smallest node,
    /// its _Right the largest), the node count at +8.
    /// </summary>
    internal unsafe struct StringTreeBase
    {
        public int __alval;
        public StringTreeNode._Node* __myhead;
        public uint __mysize;
    }

    internal unsafe struct StringHandle
    {
        public StringTreeNode._Node* __pnode;
    }

    internal unsafe struct StringLinkHandle
    {
        public StringTreeNode._Node* __pnode;
    }

    internal unsafe struct StringHeadHandle
    {
        public StringTreeNode._Node* __pnode;
    }

    internal struct StringNodeList
    {
    }

    internal struct StringValueTraits
    {
    }

    internal struct StringAllocTraits
    {
    }

    internal struct StringAllocator
    {
    }

    internal struct StringContainerHolder
    {
    }

    internal struct Allocator
    {
    }

    internal struct AllocatorTag
    {
    }
    #endregion

    #region Other trees and lists
    internal struct NodeTree
    {
        internal unsafe struct _Node
        {
            public _Node* __left;
            public _Node* __right;
            public TreeNodeValue __myval;
        }
    }

    internal struct ListNodeTree
    {
        internal unsafe struct _Node
        {
            public _Node* __left;
            public _Node* __right;
            public TreeValueSlot __myval;
        }
    }

    internal struct TreeNodeLinkSlot
    {
        /// <summary> list&lt;int&gt; node: _Next, _Prev, the value. </summary>
        internal unsafe struct _Node
        {
            public _Node* __next;
            public _Node* __prev;
            public int __myval;
        }
    }

    internal unsafe struct TreeIterator
    {
        public NodeTree._Node* __pnode;
    }

    internal unsafe struct TreeLinkHandle
    {
        public NodeTree._Node* __ptr;
    }

    internal unsafe struct TreeHandle
    {
        public NodeTree._Node* __myhead;
    }

    internal unsafe struct NodeTreeIterator
    {
        public ListNodeTree._Node* __pnode;
    }

    internal unsafe struct TreeConstIterator
    {
        public ListNodeTree._Node* __pnode;
    }

    internal unsafe struct TreeConstLinkHandle
    {
        public ListNodeTree._Node* __ptr;
    }

    internal unsafe struct TreeHeadHandle
    {
        public ListNodeTree._Node* __myhead;
    }

    internal struct TreeNodeValue
    {
    }

    /// <summary> Value of a ListNodeTree node: it owns the block that _Ptr points to. </summary>
    internal unsafe struct TreeValueSlot
    {
        public void* _Ptr;
    }

    internal struct TreeValueHolder
    {
    }

    internal struct TreeArgHolder
    {
    }

    internal struct TreeBaseHandle
    {
    }

    internal struct TreeBaseNodeHandle
    {
    }

    internal struct TreeIterator2
    {
    }

    internal struct TreeNodeAllocator
    {
    }

    internal struct TemplateNodePointerAllocator
    {
    }

    internal struct NodeAllocatorHolder
    {
    }

    internal struct NodeListAllocator
    {
    }

    internal struct ListNodeAllocatorHolder
    {
    }

    internal struct ProxyAllocatorHolder
    {
    }

    internal struct MapAllocator
    {
    }

    internal struct NativeCopyOps
    {
    }

    internal struct NativeMoveOps
    {
    }

    internal struct NativeSwapOps
    {
    }

    internal struct NodeList
    {
    }

    internal struct NodeListBase
    {
        internal struct _Node
        {
        }
    }

    internal struct NodeIterator
    {
    }

    internal struct IteratorSource
    {
    }

    internal struct IteratorTarget
    {
    }

    internal struct IteratorSource2
    {
    }

    internal struct Iterator2
    {
    }

    internal struct FrameworkObjectList
    {
        internal struct _Node
        {
        }
    }

    internal struct FrameworkObjectListValue
    {
    }

    internal struct FrameworkObjectListIterator
    {
    }

    internal struct FrameworkObjectListConstIterator
    {
    }

    internal struct DequeIterator
    {
    }

    internal struct ListIteratorBase
    {
    }

    internal struct ListIteratorState
    {
    }

    internal struct ObjectHeader
    {
    }

    internal struct GuardState
    {
    }

    internal struct RangeHandle
    {
    }

    internal struct SharedState
    {
    }

    internal struct NativeValue
    {
    }

    internal struct ListBoxItems
    {
    }
    #endregion

    #region Vectors and containers
    internal struct ListenerVector
    {
    }

    internal struct ListenerVectorValue
    {
    }

    internal struct ListenerAllocator
    {
    }

    /// <summary> vector&lt;shared_ptr&lt;IDataListener&gt;&gt; iterator, passed by value. </summary>
    internal unsafe struct ListenerVectorIterator
    {
        public tr1.ListenerWeakPtr* _Ptr;
    }

    internal struct _Container_base0
    {
    }

    internal unsafe struct _Container_proxy
    {
        public void* _Mycont;
        public void* _Myfirstiter;
    }

    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    internal struct _Scalar_ptr_iterator_tag
    {
    }

    internal unsafe struct exception
    {
        /// <summary>
        /// MSVC's std::exception has a virtual what(), so its objects begin with a vtable pointer
        /// ahead of _Mywhat; this stub has none and puts _Mywhat at +0.
        /// </summary>
        public sbyte* _Mywhat;
        public bool _Mydofree;
    }
    #endregion

    #region 64-bit instances
    internal struct CharAllocator
    {
    }

    internal struct UintAllocator
    {
    }

    /// <summary> vector&lt;unsigned int&gt;. </summary>
    internal unsafe struct UintVector
    {
        public uint* _Myfirst;
        public uint* _Mylast;
        public uint* _Myend;
    }

    internal struct ListNode
    {
        internal unsafe struct _Node
        {
            public _Node* _Next;
            public _Node* _Prev;
        }
    }

    internal struct ListObject
    {
    }

    /// <summary> list value: the head node and the element count. </summary>
    internal unsafe struct ListValue
    {
        public ListNode._Node* _Myhead;
        public nuint _Mysize;
    }

    internal unsafe struct ListConstIterator
    {
        public ListNode._Node* _Ptr;
    }

    internal unsafe struct ListIterator
    {
        public ListNode._Node* _Ptr;
    }

    internal struct ListNodeAllocator
    {
    }
    #endregion
}

namespace std.tr1
{
    /// <summary> Shared count of a shared_ptr: _Uses strong owners; the strong owners together hold one of the _Weaks. </summary>
    internal struct _Ref_count_base
    {
        /// <summary>
        /// Unlike MSVC's _Ref_count_base, whose virtual members put a vtable pointer first so that
        /// _Uses sits at +4 in 32-bit code, this stub has no such pointer and starts with _Uses at
        /// +0.
        /// </summary>
        public int _Uses;
        public int _Weaks;
    }

    internal unsafe struct ListenerPtrBase
    {
        public Cyrofen.Painter.DataBinding.IDataListener* _Ptr;
        public _Ref_count_base* _Rep;
    }

    internal unsafe struct ListenerWeakPtr
    {
        public Cyrofen.Painter.DataBinding.IDataListener* _Ptr;
        public _Ref_count_base* _Rep;
    }

    internal unsafe struct MenuItemPtrBase
    {
        public Cyrofen.Painter.Framework.MenuItem* _Ptr;
        public _Ref_count_base* _Rep;
    }

    internal unsafe struct MenuItemWeakPtr
    {
        public Cyrofen.Painter.Framework.MenuItem* _Ptr;
        public _Ref_count_base* _Rep;
    }

    internal struct bad_weak_ptr
    {
    }
}
