/*
 * Wraps a native string array behind IArrayString_DG, sending each call through DgPi with the
 * interface name, the handle m_iNative and a method name. Strings are passed and returned directly
 * as managed strings. Copy and Append pass another ArrayString_DG's handle, so both arrays stay on
 * the native side. ArrayStringEnum enumerates by index, re-reading Count and GetAt on each step.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    class ArrayString_DG : UnkPi, IArrayString_DG
    {
        public ArrayString_DG(IntPtr iNative) : base(iNative) { }

        #region IArrayString_DG Members

        public int Count
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IArrayString_DG", m_iNative, "GetCount");
            }
            set
            {
                DgPi.DgPi_Voi_Int1_14("IArrayString_DG", m_iNative, "SetCount", value);
            }
        }
        public bool IsEmpty()
        {
            return DgPi.DgPi_Int_Voi1_31("IArrayString_DG", m_iNative, "IsEmpty") != 0;
        }
        public string GetAt(int index)
        {
            // The string comes straight back from the DgPi routine with no null check, so whatever
            // it returns is passed on.
            return DgPi.DgPi_Str_Int1_28("IArrayString_DG", m_iNative, "GetAt", index);
        }
        public void SetAt(int index, string str)
        {
            // str goes to the native call as given, with no null check here; InsertAt and Add do
            // the same.
            DgPi.DgPi_Voi_Int1Str1_112("IArrayString_DG", m_iNative, "SetAt", index, str);
        }
        public void InsertAt(int indexAt, string str)
        {
            DgPi.DgPi_Voi_Int1Str1_112("IArrayString_DG", m_iNative, "InsertAt", indexAt, str);
        }
        public void Add(string str)
        {
            DgPi.DgPi_Voi_Str1_12("IArrayString_DG", m_iNative, "Add", str);
        }
        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IArrayString_DG", m_iNative, "RemoveAt", index);
        }
        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15("IArrayString_DG", m_iNative, "RemoveAll");
        }
        public int Find(string str)
        {
            // The index from the native Find is cast to int and returned unchanged.
            return (int)DgPi.DgPi_Int_Str1_8("IArrayString_DG", m_iNative, "Find", str);
        }
        public void Copy(IArrayString_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayString_DG", m_iNative, "Copy", (iArray as ArrayString_DG).Handle());
        }
        public void Append(IArrayString_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayString_DG", m_iNative, "Append", (iArray as ArrayString_DG).Handle());
        }
        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new ArrayStringEnum(this);
        }

        #endregion
    }

    class ArrayStringEnum : IEnumerator
    {
        private ArrayString_DG m_o;
        /// <summary>
        /// With Count 2, MoveNext moves the index from -1 to 0 (true), then to 1 (true), then to 2
        /// (false); Current reads GetAt at the current index.
        /// </summary>
        private int m_ind = -1;

        public ArrayStringEnum(ArrayString_DG o)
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
