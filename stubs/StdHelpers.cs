// Stand-in for the C++ standard library code Module1 calls: string, vector, tree, list and shared_ptr members.
using System;
using System.Threading;
using std;
using std.tr1;
using DataBinding = Cyrofen.Painter.DataBinding;
using Framework = Cyrofen.Painter.Framework;
using Unmanaged = Cyrofen.Painter.Framework.Win.Unmanaged;

internal unsafe partial class Module1
{
    #region wstring (std.StringBuffer: heap text from capacity 8)
    private static char* WideText(StringBuffer* text)
    {
        return text->_Myres >= 8u ? text->_Ptr : (char*)text;
    }

    private static void TidyWide(StringBuffer* text)
    {
        if (text->_Myres >= 8u)
        {
            delete(text->_Ptr);
        }
        text->_Myres = 7u;
        text->_Mysize = 0u;
        *(char*)text = '\0';
    }

    /// <summary> Makes room for count characters, keeping the text. </summary>
    private static void GrowWide(StringBuffer* text, uint count)
    {
        uint capacity = text->_Myres >= 8u ? text->_Myres : 7u;
        if (count <= capacity)
        {
            return;
        }
        // The new capacity is only count rounded up with | 7. The MSVC basic_string also grows to
        // at least half again the old capacity, and it throws length_error past max_size. This
        // stub does neither.
        uint newCapacity = count | 7u;
        char* buffer = (char*)@new((ulong)(newCapacity + 1u) * sizeof(char));
        memmove(buffer, WideText(text), (text->_Mysize + 1u) * sizeof(char));
        if (text->_Myres >= 8u)
        {
            delete(text->_Ptr);
        }
        text->_Ptr = buffer;
        text->_Myres = newCapacity;
    }

    /// <summary> basic_string::assign(const basic_string&amp; right). </summary>
    internal static StringBuffer* AssignString(StringBuffer* target, StringBuffer* right)
    {
        AssignString(target, right, 0u, uint.MaxValue);
        return target;
    }

    /// <summary> basic_string::assign(const basic_string&amp; right, size_type offset, size_type count). </summary>
    internal static void AssignString(StringBuffer* target, StringBuffer* right, uint offset, uint count)
    {
        if (right->_Mysize < offset)
        {
            // std::basic_string throws std::out_of_range for an offset past the size. This stub
            // throws the .NET ArgumentOutOfRangeException instead, and so does each other offset
            // check in this file.
            throw new ArgumentOutOfRangeException(nameof(offset));
        }
        uint length = Math.Min(count, right->_Mysize - offset);
        if (target != right)
        {
            GrowWide(target, length);
        }
        char* data = WideText(target);
        memmove(data, WideText(right) + offset, length * sizeof(char));
        target->_Mysize = length;
        data[length] = '\0';
    }

    /// <summary> basic_string::compare(offset, count, ptr, ptrCount): negative, zero or positive. </summary>
    internal static int CompareWideString(StringBuffer* text, uint offset, uint count, char* ptr, uint ptrCount)
    {
        if (text->_Mysize < offset)
        {
            throw new ArgumentOutOfRangeException(nameof(offset));
        }
        count = Math.Min(count, text->_Mysize - offset);
        char* data = WideText(text) + offset;
        uint common = Math.Min(count, ptrCount);
        for (uint i = 0u; i < common; i++)
        {
            if (data[i] != ptr[i])
            {
                return data[i] < ptr[i] ? -1 : 1;
            }
        }
        return count < ptrCount ? -1 : count == ptrCount ? 0 : 1;
    }

    /// <summary> basic_string::find(ptr, offset, count): the position of the first match, or npos. </summary>
    internal static uint FindWideString(StringBuffer* text, char* ptr, uint offset, uint count)
    {
        uint size = text->_Mysize;
        if (count == 0u && offset <= size)
        {
            return offset;
        }
        if (offset < size && count <= size - offset)
        {
            char* data = WideText(text);
            for (uint position = offset; position <= size - count; position++)
            {
                uint matched = 0u;
                while (matched < count && data[position + matched] == ptr[matched])
                {
                    matched++;
                }
                if (matched == count)
                {
                    return position;
                }
            }
        }
        return uint.MaxValue;
    }

    /// <summary> basic_string::c_str(). </summary>
    internal static char* GetStringBufferData(StringBuffer* text)
    {
        return WideText(text);
    }

    /// <summary> Destroys the wstrings in [first, last). </summary>
    internal static void DestroyElementRange(DataBinding.WString* first, DataBinding.WString* last, ElementAllocator* allocator)
    {
        for (StringBuffer* item = (StringBuffer*)first; item != (StringBuffer*)last; item++)
        {
            TidyWide(item);
        }
    }
    #endregion

    #region string (std.NarrowString: heap text from capacity 16)
    private static sbyte* NarrowText(NarrowString* text)
    {
        return text->_Myres >= 16u ? text->_Ptr : (sbyte*)text;
    }

    private static void TidyNarrow(NarrowString* text)
    {
        if (text->_Myres >= 16u)
        {
            delete(text->_Ptr);
        }
        text->_Myres = 15u;
        text->_Mysize = 0u;
        *(sbyte*)text = 0;
    }

    private static void GrowNarrow(NarrowString* text, uint count)
    {
        uint capacity = text->_Myres >= 16u ? text->_Myres : 15u;
        if (count <= capacity)
        {
            return;
        }
        // As in the wide version, the capacity is count rounded up with | 15, with no half-again
        // growth and no max_size length_error as in the MSVC string.
        uint newCapacity = count | 15u;
        sbyte* buffer = (sbyte*)@new(newCapacity + 1u);
        memmove(buffer, NarrowText(text), text->_Mysize + 1u);
        if (text->_Myres >= 16u)
        {
            delete(text->_Ptr);
        }
        text->_Ptr = buffer;
        text->_Myres = newCapacity;
    }

    /// <summary> basic_string::assign(const basic_string&amp; right, size_type offset, size_type count). </summary>
    internal static NarrowString* AssignSubstring(NarrowString* target, NarrowString* right, uint offset, uint count)
    {
        if (right->_Mysize < offset)
        {
            throw new ArgumentOutOfRangeException(nameof(offset));
        }
        uint length = Math.Min(count, right->_Mysize - offset);
        if (target != right)
        {
            GrowNarrow(target, length);
        }
        sbyte* data = NarrowText(target);
        memmove(data, NarrowText(right) + offset, length);
        target->_Mysize = length;
        data[length] = 0;
        return target;
    }

    /// <summary> basic_string::compare(offset, count, ptr, ptrCount), bytes compared unsigned. </summary>
    internal static int CompareStringRange(NarrowString* text, uint offset, uint count, sbyte* ptr, uint ptrCount)
    {
        if (text->_Mysize < offset)
        {
            throw new ArgumentOutOfRangeException(nameof(offset));
        }
        count = Math.Min(count, text->_Mysize - offset);
        int result = CompareBytes(NarrowText(text) + offset, ptr, Math.Min(count, ptrCount));
        if (result != 0)
        {
            return result;
        }
        return count < ptrCount ? -1 : count == ptrCount ? 0 : 1;
    }

    /// <summary> Copy-constructs pair&lt;const string, string&gt; at value. </summary>
    internal static void ConstructStringPair(StringValueTraits* value, NarrowString* first, NarrowString* second)
    {
        StringNodeValue* pair = (StringNodeValue*)value;
        AssignSubstring(InitStringBuffer(&pair->first), first, 0u, uint.MaxValue);
        AssignSubstring(InitStringBuffer(&pair->second), second, 0u, uint.MaxValue);
    }

    /// <summary> Move-constructs pair&lt;const string, string&gt; at value: first and second are left empty. </summary>
    internal static void ConstructStringPairFrom(StringValueTraits* value, NarrowString* first, NarrowString* second)
    {
        StringNodeValue* pair = (StringNodeValue*)value;
        InitializeStringFrom(&pair->first, first);
        InitializeStringFrom(&pair->second, second);
    }

    /// <summary> Destroys pair&lt;const string, string&gt;. </summary>
    internal static void DestroyStringPair(StringValueTraits* value)
    {
        StringNodeValue* pair = (StringNodeValue*)value;
        TidyNarrow(&pair->first);
        TidyNarrow(&pair->second);
    }

    /// <summary> TMCStringUTF8 destructor: frees the text. </summary>
    internal static void DestroyTMCStringUTF8(TMCStringUTF8* text)
    {
        TidyNarrow(&text->mText);
    }

    /// <summary> Sets the cursor text to empty. </summary>
    internal static void SetCursorText(TMCStringUTF8* text)
    {
        DestroyTMCStringUTF8(text);
    }
    #endregion

    #region map<string, string> (_Tree with a head node; _Red = 0, _Black = 1)
    /// <summary> allocator::allocate: room for count nodes. </summary>
    internal static StringTreeNode._Node* AllocateStringNodes(uint count, int hint)
    {
        return (StringTreeNode._Node*)@new((ulong)count * (ulong)sizeof(StringTreeNode._Node));
    }

    /// <summary> _Buynode: a red node whose links point at the head, holding a copy of value. </summary>
    internal static StringTreeNode._Node* BuildNode(StringNodeList* tree, StringNodeValue* value)
    {
        StringTreeNode._Node* head = ((StringTreeBase*)tree)->__myhead;
        StringTreeNode._Node* node = AllocateStringNodes(1u, 0);
        node->__left = head;
        node->__parent = head;
        node->__right = head;
        ConstructStringPair((StringValueTraits*)&node->__myval, &value->first, &value->second);
        node->__color = 0;
        node->__isnil = 0;
        return node;
    }

    /// <summary> lower_bound: the first node whose key is not less than key, or the head. </summary>
    internal static void* FindLowerBound(StringTreeBase* tree, NarrowString* key)
    {
        StringTreeNode._Node* where = tree->__myhead;
        StringTreeNode._Node* node = where->__parent;
        while (node->__isnil == 0)
        {
            if (IsLessString(&node->__myval.first, key))
            {
                node = node->__right;
            }
            else
            {
                where = node;
                node = node->__left;
            }
        }
        return where;
    }

    /// <summary>
    /// insert(hint, value) with a node built for the value: links the node in and stores it in result,
    /// or, if the key is there already, frees the node and stores the node that has the key.
    /// The hint only shortens the search, so the search starts at the root.
    /// </summary>
    internal static void InsertNodeAt(StringTreeBase* tree, StringHeadHandle* result, StringHandle where, StringTreeNode._Node* newNode)
    {
        StringTreeNode._Node* head = tree->__myhead;
        StringTreeNode._Node* parent = head;
        StringTreeNode._Node* node = head->__parent;
        bool addLeft = true;
        while (node->__isnil == 0)
        {
            parent = node;
            addLeft = IsLessString(&newNode->__myval.first, &node->__myval.first);
            node = addLeft ? node->__left : node->__right;
        }
        StringTreeNode._Node* previous = parent;
        if (addLeft)
        {
            if (parent == head->__left)
            {
                result->__pnode = InsertNodeBelow(tree, addLeft, parent, newNode);
                return;
            }
            previous = PreviousNode(parent);
        }
        if (IsLessString(&previous->__myval.first, &newNode->__myval.first))
        {
            result->__pnode = InsertNodeBelow(tree, addLeft, parent, newNode);
            return;
        }
        DestroyStringPair((StringValueTraits*)&newNode->__myval);
        delete(newNode);
        result->__pnode = previous;
    }

    private static StringTreeNode._Node* PreviousNode(StringTreeNode._Node* node)
    {
        if (node->__isnil != 0)
        {
            return node->__right;
        }
        if (node->__left->__isnil == 0)
        {
            node = node->__left;
            while (node->__right->__isnil == 0)
            {
                node = node->__right;
            }
            return node;
        }
        StringTreeNode._Node* parent = node->__parent;
        while (parent->__isnil == 0 && node == parent->__left)
        {
            node = parent;
            parent = node->__parent;
        }
        return parent->__isnil == 0 ? parent : node;
    }

    /// <summary> _Insert_at: links newNode below parent and rebalances. </summary>
    private static StringTreeNode._Node* InsertNodeBelow(StringTreeBase* tree, bool addLeft, StringTreeNode._Node* parent, StringTreeNode._Node* newNode)
    {
        StringTreeNode._Node* head = tree->__myhead;
        // The MSVC _Insert_at first throws length_error, freeing the node, when the size would
        // reach max_size. This stub counts the node in without that check.
        tree->__mysize++;
        newNode->__parent = parent;
        if (parent == head)
        {
            head->__parent = newNode;
            head->__left = newNode;
            head->__right = newNode;
        }
        else if (addLeft)
        {
            parent->__left = newNode;
            if (parent == head->__left)
            {
                head->__left = newNode;
            }
        }
        else
        {
            parent->__right = newNode;
            if (parent == head->__right)
            {
                head->__right = newNode;
            }
        }
        for (StringTreeNode._Node* node = newNode; node->__parent->__color == 0; )
        {
            StringTreeNode._Node* grandParent = node->__parent->__parent;
            if (node->__parent == grandParent->__left)
            {
                StringTreeNode._Node* uncle = grandParent->__right;
                if (uncle->__color == 0)
                {
                    node->__parent->__color = 1;
                    uncle->__color = 1;
                    grandParent->__color = 0;
                    node = grandParent;
                }
                else
                {
                    if (node == node->__parent->__right)
                    {
                        node = node->__parent;
                        RotateLeft(tree, node);
                    }
                    node->__parent->__color = 1;
                    node->__parent->__parent->__color = 0;
                    RotateRight(tree, node->__parent->__parent);
                }
            }
            else
            {
                StringTreeNode._Node* uncle = grandParent->__left;
                if (uncle->__color == 0)
                {
                    node->__parent->__color = 1;
                    uncle->__color = 1;
                    grandParent->__color = 0;
                    node = grandParent;
                }
                else
                {
                    if (node == node->__parent->__left)
                    {
                        node = node->__parent;
                        RotateRight(tree, node);
                    }
                    node->__parent->__color = 1;
                    node->__parent->__parent->__color = 0;
                    RotateLeft(tree, node->__parent->__parent);
                }
            }
        }
        head->__parent->__color = 1;
        return newNode;
    }

    private static void RotateLeft(StringTreeBase* tree, StringTreeNode._Node* where)
    {
        StringTreeNode._Node* node = where->__right;
        where->__right = node->__left;
        if (node->__left->__isnil == 0)
        {
            node->__left->__parent = where;
        }
        node->__parent = where->__parent;
        if (where == tree->__myhead->__parent)
        {
            tree->__myhead->__parent = node;
        }
        else if (where == where->__parent->__left)
        {
            where->__parent->__left = node;
        }
        else
        {
            where->__parent->__right = node;
        }
        node->__left = where;
        where->__parent = node;
    }

    private static void RotateRight(StringTreeBase* tree, StringTreeNode._Node* where)
    {
        StringTreeNode._Node* node = where->__left;
        where->__left = node->__right;
        if (node->__right->__isnil == 0)
        {
            node->__right->__parent = where;
        }
        node->__parent = where->__parent;
        if (where == tree->__myhead->__parent)
        {
            tree->__myhead->__parent = node;
        }
        else if (where == where->__parent->__right)
        {
            where->__parent->__right = node;
        }
        else
        {
            where->__parent->__left = node;
        }
        node->__right = where;
        where->__parent = node;
    }

    /// <summary> ~_Tree: destroys every node, then frees the head. </summary>
    internal static void DestroyStringTree(StringTreeBase* tree)
    {
        DestroyStringTreeSubtree(tree, tree->__myhead->__parent);
        delete(tree->__myhead);
        tree->__myhead = null;
        tree->__mysize = 0u;
    }
    #endregion

    #region Iterators and node values of the other trees and lists
    /// <summary> Iterator destructor: the iterator no longer refers to a node. </summary>
    internal static void ClearLinkHandle(StringLinkHandle* handle)
    {
        handle->__pnode = null;
    }

    internal static void ClearTreeLinkHandle(TreeLinkHandle* handle)
    {
        handle->__ptr = null;
    }

    internal static void ClearConstTreeLinkHandle(TreeConstLinkHandle* handle)
    {
        handle->__ptr = null;
    }

    internal static void ClearTreeBaseHandle(TreeBaseHandle* handle)
    {
        *(void**)handle = null;
    }

    /// <summary> Destroys a ListNodeTree value: frees the block it owns. </summary>
    internal static void FreeTreeValueSlot(TreeValueSlot* value)
    {
        delete(value->_Ptr);
        value->_Ptr = null;
    }

    /// <summary> Destroys a list&lt;int&gt; value. </summary>
    internal static void DestroyListValue(int* value)
    {
        *value = 0;
    }

    /// <summary> ~list: frees every node and the head. </summary>
    internal static void DestroyList(ListValue* list)
    {
        ListNode._Node* head = list->_Myhead;
        if (head != null)
        {
            ListNode._Node* node = head->_Next;
            while (node != head)
            {
                ListNode._Node* next = node->_Next;
                delete(node);
                node = next;
            }
            delete(head);
        }
        list->_Myhead = null;
        list->_Mysize = 0u;
    }

    /// <summary> List iterator ++. </summary>
    internal static void IncrementListIterator(ListConstIterator* iterator)
    {
        iterator->_Ptr = iterator->_Ptr->_Next;
    }
    #endregion

    #region vector
    /// <summary> _Container_base0 keeps no list of iterators, so there are none to orphan. </summary>
    internal static void OrphanAllIterators(_Container_base0* container)
    {
    }

    /// <summary> _Container_base0 keeps no list of iterators, so there are none to swap. </summary>
    internal static void SwapAllIterators(_Container_base0* left, _Container_base0* right)
    {
    }

    internal static int* AllocateIntBuffer(uint count, int* hint)
    {
        return (int*)@new((ulong)count * sizeof(int));
    }

    /// <summary> vector&lt;int&gt;::_Reserve: makes room for count more elements. </summary>
    internal static void ReserveVectorCapacity(IntVector* vector, uint count)
    {
        uint size = (uint)(vector->_Mylast - vector->_Myfirst);
        if ((uint)(vector->_Myend - vector->_Mylast) >= count)
        {
            return;
        }
        // The MSVC _Reserve throws length_error when size plus count would pass max_size. This
        // stub skips that check and goes straight to the growth.
        uint capacity = CalculateVectorGrowth(vector, size + count);
        int* buffer = AllocateIntBuffer(capacity, null);
        memmove(buffer, vector->_Myfirst, size * sizeof(int));
        delete(vector->_Myfirst);
        vector->_Myfirst = buffer;
        vector->_Mylast = buffer + size;
        vector->_Myend = buffer + capacity;
    }

    internal static ListenerWeakPtr* AllocateListenerPtrs(uint count, void* hint)
    {
        return (ListenerWeakPtr*)@new((ulong)count * (ulong)sizeof(ListenerWeakPtr));
    }

    internal static ListenerWeakPtr* UninitializedCopyTagged(ListenerVectorIterator first, ListenerVectorIterator last, ListenerWeakPtr* destination, ListenerAllocator* allocator, _Nonscalar_ptr_iterator_tag tag)
    {
        // The MSVC _Uninit_copy destroys the elements it has already built if a construction
        // throws, then rethrows. This loop has no such rollback.
        for (ListenerWeakPtr* source = first._Ptr; source != last._Ptr; source++, destination++)
        {
            ConstructAt(allocator, destination, source);
        }
        return destination;
    }

    internal static void DestroyRangeTagged(ListenerWeakPtr* first, ListenerWeakPtr* last, ListenerAllocator* allocator, _Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first++)
        {
            DestroyAt(allocator, first);
        }
    }

    /// <summary> vector&lt;unsigned int&gt;::_Tidy. </summary>
    internal static void TidyUintVector(UintVector* vector)
    {
        delete(vector->_Myfirst);
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }
    #endregion

    #region shared_ptr and exception
    /// <summary> _Incref_nz: adds an owner unless none is left. </summary>
    internal static bool TryIncrementRef(_Ref_count_base* count)
    {
        for (;;)
        {
            int uses = count->_Uses;
            if (uses == 0)
            {
                return false;
            }
            if (Interlocked.CompareExchange(ref count->_Uses, uses + 1, uses) == uses)
            {
                return true;
            }
        }
    }

    /// <summary> _Decref: drops an owner; the last weak reference frees the count. The object belongs to the host. </summary>
    private static void DecrementRef(_Ref_count_base* count)
    {
        // std::tr1 _Decref calls _Destroy on the owned object as soon as _Uses reaches zero, then
        // drops the weak count. This stub never destroys the object and only frees the count once
        // both reach zero.
        if (Interlocked.Decrement(ref count->_Uses) == 0 && Interlocked.Decrement(ref count->_Weaks) == 0)
        {
            delete(count);
        }
    }

    private static _Ref_count_base* NewRefCount()
    {
        _Ref_count_base* count = (_Ref_count_base*)@new((ulong)sizeof(_Ref_count_base));
        count->_Uses = 1;
        count->_Weaks = 1;
        return count;
    }

    /// <summary> _Reset0: drops the old owner and takes pointer and count (already counted). </summary>
    internal static void ResetListenerPtr(ListenerPtrBase* target, DataBinding.IDataListener* pointer, _Ref_count_base* count)
    {
        if (target->_Rep != null)
        {
            DecrementRef(target->_Rep);
        }
        target->_Rep = count;
        target->_Ptr = pointer;
    }

    internal static void ReleaseListenerPtr(ListenerPtrBase* pointer)
    {
        if (pointer->_Rep != null)
        {
            DecrementRef(pointer->_Rep);
        }
    }

    internal static void ResetMenuItemPtr(MenuItemPtrBase* target, Framework.MenuItem* pointer, _Ref_count_base* count)
    {
        if (target->_Rep != null)
        {
            DecrementRef(target->_Rep);
        }
        target->_Rep = count;
        target->_Ptr = pointer;
    }

    /// <summary> shared_ptr(MenuItem*): a new count with one owner. </summary>
    internal static void ResetMenuItemPtr(MenuItemOwnedPtr* target, Unmanaged.MenuItem* pointer)
    {
        ResetPtrStorage((MenuItemPtrStorage*)target, pointer, NewRefCount());
    }

    internal static void ResetPtrStorage(MenuItemPtrStorage* target, Unmanaged.MenuItem* pointer, _Ref_count_base* count)
    {
        if (target->_Rep != null)
        {
            DecrementRef(target->_Rep);
        }
        target->_Rep = count;
        target->_Ptr = pointer;
    }

    internal static void ReleaseMenuItemPtrBase(MenuItemPtrBase* pointer)
    {
        if (pointer->_Rep != null)
        {
            DecrementRef(pointer->_Rep);
        }
    }

    internal static void ReleasePtrStorage(MenuItemPtrStorage* pointer)
    {
        if (pointer->_Rep != null)
        {
            DecrementRef(pointer->_Rep);
        }
    }

    /// <summary> ~exception: frees the message if the exception owns it. </summary>
    internal static void DestroyException(exception* value)
    {
        if (value->_Mydofree)
        {
            delete(value->_Mywhat);
        }
        value->_Mywhat = null;
        value->_Mydofree = false;
    }
    #endregion
}
