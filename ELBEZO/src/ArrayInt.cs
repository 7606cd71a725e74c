/*
 * Wraps a native int array behind IArrayInt_DG in the same way as the other typed arrays. Each
 * member calls DgPi with "IArrayInt_DG", the handle m_iNative and a method name, and values are
 * passed straight as ints. Count can be read or set, and Copy and Append take another
 * ArrayInt_DG's handle. ArrayIntEnum enumerates by index through Count and GetAt.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    class ArrayInt_DG : UnkPi, IArrayInt_DG
    {
        public ArrayInt_DG(IntPtr iNative) : base(iNative) { }

        #region IArrayInt_DG Members

        public int Count
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IArrayInt_DG", m_iNative, "GetCount");
            }
            set
            {
                DgPi.DgPi_Voi_Int1_14("IArrayInt_DG", m_iNative, "SetCount", value);
            }
        }
        public bool IsEmpty()
        {
            return DgPi.DgPi_Int_Voi1_31("IArrayInt_DG", m_iNative, "IsEmpty") != 0;
        }
        public int GetAt(int index)
        {
            // GetAt and Find both use the int-in, int-out routine and differ only in the method
            // name passed.
            return (int)DgPi.DgPi_Int_Int1_11("IArrayInt_DG", m_iNative, "GetAt", index);
        }
        public void SetAt(int index, int val)
        {
            // SetAt and InsertAt share one two-int routine, index first and value second; only the
            // method name tells the native side which operation to perform.
            DgPi.DgPi_Voi_Int2_33("IArrayInt_DG", m_iNative, "SetAt", index, val);
        }
        public void InsertAt(int indexAt, int val)
        {
            DgPi.DgPi_Voi_Int2_33("IArrayInt_DG", m_iNative, "InsertAt", indexAt, val);
        }
        public void Add(int val)
        {
            DgPi.DgPi_Voi_Int1_14("IArrayInt_DG", m_iNative, "Add", val);
        }
        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IArrayInt_DG", m_iNative, "RemoveAt", index);
        }
        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15("IArrayInt_DG", m_iNative, "RemoveAll");
        }
        public int Find(int val)
        {
            return (int)DgPi.DgPi_Int_Int1_11("IArrayInt_DG", m_iNative, "Find", val);
        }
        public void Copy(IArrayInt_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            // The argument must be an ArrayInt_DG, since its native handle is what the call
            // receives; Append has the same requirement.
            DgPi.DgPi_Voi_Ptr1_32("IArrayInt_DG", m_iNative, "Copy", (iArray as ArrayInt_DG).Handle());
        }
        public void Append(IArrayInt_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayInt_DG", m_iNative, "Append", (iArray as ArrayInt_DG).Handle());
        }
        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new ArrayIntEnum(this);
        }

        #endregion
    }

    class ArrayIntEnum : IEnumerator
    {
        private ArrayInt_DG m_o;
        private int m_ind = -1;

        public ArrayIntEnum(ArrayInt_DG o)
        {
            m_o = o;
        }

        public bool MoveNext()
        {
            return (++m_ind < m_o.Count);
        }

        public void Reset()
        {
            m_ind = -1;
        }

        object IEnumerator.Current { get { return m_o.GetAt(m_ind); } }
    }
}
