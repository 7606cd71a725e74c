/*
 * Wraps a native float array behind IArrayFloat_DG, passing each call to DgPi with the interface
 * name, the handle m_iNative and a method name. Unlike the object array, its Count can also be
 * set, and Find takes a tolerance for the match. ArrayFloatEnum steps through the elements by
 * index, re-reading Count and GetAt on each step.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    class ArrayFloat_DG : UnkPi, IArrayFloat_DG
    {
        public ArrayFloat_DG(IntPtr iNative) : base(iNative) { }

        #region IArrayFloat_DG Members

        public int Count
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IArrayFloat_DG", m_iNative, "GetCount");
            }
            set
            {
                // Assigning Count forwards the value to the native SetCount method; nothing is
                // cached on the managed side.
                DgPi.DgPi_Voi_Int1_14("IArrayFloat_DG", m_iNative, "SetCount", value);
            }
        }
        public bool IsEmpty()
        {
            return DgPi.DgPi_Int_Voi1_31("IArrayFloat_DG", m_iNative, "IsEmpty") != 0;
        }
        public float GetAt(int index)
        {
            // The native result is cast to float, so any precision beyond float is dropped.
            return (float)DgPi.DgPi_Dbl_Int1_47("IArrayFloat_DG", m_iNative, "GetAt", index);
        }
        public void SetAt(int index, float val)
        {
            DgPi.DgPi_Voi_Int1Dbl1_48("IArrayFloat_DG", m_iNative, "SetAt", index, val);
        }
        public void InsertAt(int indexAt, float val)
        {
            DgPi.DgPi_Voi_Int1Dbl1_48("IArrayFloat_DG", m_iNative, "InsertAt", indexAt, val);
        }
        public void Add(float val)
        {
            DgPi.DgPi_Voi_Dbl1_44("IArrayFloat_DG", m_iNative, "Add", val);
        }
        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IArrayFloat_DG", m_iNative, "RemoveAt", index);
        }
        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15("IArrayFloat_DG", m_iNative, "RemoveAll");
        }
        public int Find(float val, float tolerance)
        {
            // Both the value and the tolerance go to the native Find, and the returned index is
            // cast to int.
            return (int)DgPi.DgPi_Int_Dbl2_49("IArrayFloat_DG", m_iNative, "Find", val, tolerance);
        }
        public void Copy(IArrayFloat_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayFloat_DG", m_iNative, "Copy", (iArray as ArrayFloat_DG).Handle());
        }
        public void Append(IArrayFloat_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayFloat_DG", m_iNative, "Append", (iArray as ArrayFloat_DG).Handle());
        }
        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new ArrayFloatEnum(this);
        }

        #endregion
    }

    class ArrayFloatEnum : IEnumerator
    {
        private ArrayFloat_DG m_o;
        /// <summary>
        /// Starts at -1 so the first MoveNext lands on index 0; Count is read again on every step,
        /// so elements added or removed during enumeration change where it stops.
        /// </summary>
        private int m_ind = -1;

        public ArrayFloatEnum(ArrayFloat_DG o)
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
