/*
 * Wraps a native list of IUnk items addressed by UInt64 positions, forwarding each operation
 * through DgPi under the name IList_DG. Positions go to native code as Int64 and come back through
 * a UInt64 cast. Items go in as the handles of UnkPi wrappers and come back as new UnkPi wrappers,
 * or null for a zero handle. ListEnum walks the list from GetHeadPosition, using GetNext both to
 * fetch each item and to advance the position it holds.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    internal class List_DG : UnkPi, IList_DG
    {
        public List_DG(IntPtr iNative) : base(iNative) { }

        public UInt64 Count
        {
            get { return (UInt64)DgPi.DgPi_Int_Voi1_31("IList_DG", m_iNative, "GetCount"); }
        }

        public IUnk GetAt(UInt64 position)
        {
            // Casting to Int64 keeps all 64 bits, so a position above Int64.MaxValue reaches
            // native code as a negative number with the same bits.
            IntPtr ret = DgPi.DgPi_Ptr_Int1_34("IList_DG", m_iNative, "GetAt", (Int64)position);
            if (ret == IntPtr.Zero)
                return null;
            // Each call builds a new UnkPi, so two calls for one position give two distinct
            // managed objects.
            return new UnkPi(ret);
        }

        public void SetAt(UInt64 position, IUnk val)
        {
            // A null value is refused, as AddHead, AddTail and the inserts refuse it.
            if (val == null) { throw new ArgumentNullException("val"); }
            DgPi.DgPi_Voi_Int1Ptr1_35("IList_DG", m_iNative, "SetAt", (Int64)position, (val as UnkPi).Handle());
        }

        public UInt64 GetHeadPosition()
        {
            return (UInt64)DgPi.DgPi_Int_Voi1_31("IList_DG", m_iNative, "GetHeadPosition");
        }

        public UInt64 GetTailPosition()
        {
            return (UInt64)DgPi.DgPi_Int_Voi1_31("IList_DG", m_iNative, "GetTailPosition");
        }

        public IUnk GetNext(ref UInt64 position)
        {
            // The position travels in a one-element buffer so native GetNext can write the
            // following position into it; it is copied back into the ref argument before the null
            // check, so it is updated even when no item comes back.
            IntPtr pPosition = SerialiserDouble.Serialise(new UInt64[1] { position });
            IntPtr ret = DgPi.DgPi_Ptr_Ptr1_36("IList_DG", m_iNative, "GetNext", pPosition);
            position = SerialiserDouble.DeSerialiseIntPtr<UInt64>(pPosition, 1, true)[0];

            if (ret == IntPtr.Zero)
                return null;
            return new UnkPi(ret);
        }

        public IUnk GetPrev(ref UInt64 position)
        {
            IntPtr pPosition = SerialiserDouble.Serialise(new UInt64[1] { position });
            IntPtr ret = DgPi.DgPi_Ptr_Ptr1_36("IList_DG", m_iNative, "GetPrev", pPosition);
            position = SerialiserDouble.DeSerialiseIntPtr<UInt64>(pPosition, 1, true)[0];

            if (ret == IntPtr.Zero)
                return null;
            return new UnkPi(ret);
        }

        public UInt64 AddHead(IUnk item)
        {
            if (item == null) { throw new ArgumentNullException("item"); }
            // AddHead and AddTail return the position native code gives the new item, the kind of
            // value GetAt, SetAt, RemoveAt and the inserts take.
            return (UInt64)DgPi.DgPi_Int_Ptr1_39("IList_DG", m_iNative, "AddHead", (item as UnkPi).Handle());
        }

        public UInt64 AddTail(IUnk item)
        {
            if (item == null) { throw new ArgumentNullException("item"); }
            return (UInt64)DgPi.DgPi_Int_Ptr1_39("IList_DG", m_iNative, "AddTail", (item as UnkPi).Handle());
        }

        public IUnk GetHead()
        {
            IntPtr ret = DgPi.DgPi_Ptr_Voi1_0("IList_DG", m_iNative, "GetHead");
            if (ret == IntPtr.Zero)
                return null;
            return new UnkPi(ret);
        }

        public IUnk GetTail()
        {
            IntPtr ret = DgPi.DgPi_Ptr_Voi1_0("IList_DG", m_iNative, "GetTail");
            if (ret == IntPtr.Zero)
                return null;
            return new UnkPi(ret);
        }

        public void RemoveAt(UInt64 position)
        {
            DgPi.DgPi_Voi_Int1_14("IList_DG", m_iNative, "RemoveAt", (Int64)position);
        }

        public void Clear()
        {
            DgPi.DgPi_Voi_Voi1_15("IList_DG", m_iNative, "Clear");
        }

        public UInt64 InsertBefore(UInt64 position, IUnk item)
        {
            if (item == null) { throw new ArgumentNullException("item"); }
            // The existing position goes before the item handle, and the new item's position is
            // returned.
            return (UInt64)DgPi.DgPi_Int_Int1Ptr1_60("IList_DG", m_iNative,
                "InsertBefore", (Int64)position, (item as UnkPi).Handle());
        }

        public UInt64 InsertAfter(UInt64 position, IUnk item)
        {
            if (item == null) { throw new ArgumentNullException("item"); }
            return (UInt64)DgPi.DgPi_Int_Int1Ptr1_60("IList_DG", m_iNative,
                "InsertAfter", (Int64)position, (item as UnkPi).Handle());
        }

        public bool IsEmpty()
        {
            return DgPi.DgPi_Int_Voi1_31("IList_DG", m_iNative, "IsEmpty") != 0;
        }

        public IEnumerator GetEnumerator()
        { 
            return new ListEnum(this);
        }
    }

    /// <summary>
    /// Keeps its own position cursor, so separate enumerators over one list walk independently.
    /// </summary>
    internal class ListEnum : IEnumerator
    {
        List_DG m_o;
        UInt64 m_pos;
        Object m_current;

        public ListEnum(List_DG o)
        {
            m_o = o;
            // The head position is captured at construction and again only on Reset.
            m_pos = m_o.GetHeadPosition();
        }

        public bool MoveNext()
        {
            // Position 0 ends the walk, whether it came from GetHeadPosition or was written back
            // by the last GetNext.
            if (m_pos == 0)
                return false;
            // GetNext returns the item at m_pos and writes the following position into m_pos, so
            // the current item is the one just passed.
            m_current = m_o.GetNext(ref m_pos);
            // True is returned even when GetNext gave null, so a null item appears in the sequence
            // instead of ending it.
            return true;
        }

        public void Reset()
        {
            m_pos = m_o.GetHeadPosition();
            m_current = null;
        }

        Object IEnumerator.Current { get { return m_current; } }
    }
}
