/*
 * Wraps a native array of IUnk objects behind IArray_DG. Every operation goes through DgPi with
 * the interface name "IArray_DG", the handle m_iNative held by the UnkPi base, and a method name
 * string. Elements cross the boundary as handles: values going in are unwrapped with Handle(), and
 * pointers coming out are wrapped in fresh UnkPi objects. ArrayEnum walks the array by index,
 * calling Count and GetAt on each step, so enumeration sees the native array as it stands at each
 * call.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    class Array_DG : UnkPi, IArray_DG
    {
        public Array_DG(IntPtr iNative) : base(iNative) { }

        #region IArray_DG Members

        public int Count
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IArray_DG", m_iNative, "GetCount");
            }
        }
        public bool IsEmpty()
        {
            // Any nonzero native result counts as empty.
            return DgPi.DgPi_Int_Voi1_31("IArray_DG", m_iNative, "IsEmpty") != 0;
        }
        public IUnk GetAt(int index)
        {
            // A zero pointer becomes null; otherwise each call builds a new UnkPi wrapper, so two
            // reads of the same slot give distinct managed objects.
            IntPtr ptr = DgPi.DgPi_Ptr_Int1_34("IArray_DG", m_iNative, "GetAt", index);
            if (ptr == IntPtr.Zero)
                return null;
            return new UnkPi(ptr);
        }
        public void SetAt(int index, IUnk val)
        {
            // A null value here makes no native call and raises nothing, whereas InsertAt and Add
            // throw for null.
            if (val == null)
                return;
            DgPi.DgPi_Voi_Int1Ptr1_35("IArray_DG", m_iNative, "SetAt", index, (val as UnkPi).Handle());
        }
        public void InsertAt(int indexAt, IUnk val)
        {
            if (val == null)
                throw new ArgumentNullException("val");
            DgPi.DgPi_Voi_Int1Ptr1_35("IArray_DG", m_iNative, "InsertAt", indexAt, (val as UnkPi).Handle());
        }
        public void Add(IUnk val)
        {
            if (val == null)
                throw new ArgumentNullException("val");
            DgPi.DgPi_Voi_Ptr1_32("IArray_DG", m_iNative, "Add", (val as UnkPi).Handle());
        }
        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IArray_DG", m_iNative, "RemoveAt", index);
        }
        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15("IArray_DG", m_iNative, "RemoveAll");
        }
        public int Find(IUnk val)
        {
            if (val == null)
                throw new ArgumentNullException("val");
            return (int)DgPi.DgPi_Int_Ptr1_39("IArray_DG", m_iNative, "Find", (val as UnkPi).Handle());
        }
        public void Copy(IArray_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArray_DG", m_iNative, "Copy", (iArray as Array_DG).Handle());
        }
        public void Append(IArray_DG iArray)
        {
            if (iArray == null)
                throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArray_DG", m_iNative, "Append", (iArray as Array_DG).Handle());
        }
        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new ArrayEnum(this);
        }

        #endregion
    }

    class ArrayEnum : IEnumerator
    {
        private Array_DG m_o;
        /// <summary>
        /// Starts before the first element; MoveNext increments before comparing, so with Count 3
        /// it returns true for indices 0, 1 and 2 and false once the index reaches 3.
        /// </summary>
        private int m_ind = -1;

        public ArrayEnum(Array_DG o)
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
