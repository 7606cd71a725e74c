/*
 * Wraps a native array of bools and sends each array operation by name through DgPi. Bools cross
 * as ints, through Cs.BoolToInt on the way in and a comparison with zero on the way out.
 * ArrayBoolEnum walks the array by index for foreach and asks the native side for Count on each
 * step.
 */
using System;
using System.Collections;


namespace ELBEZO
{
    internal class ArrayBool_DG : UnkPi, IArrayBool_DG
    {

        public ArrayBool_DG(IntPtr iNative) : base(iNative) { }

        public int Count { get { return (int)DgPi.DgPi_Int_Voi1_31("IArrayBool_DG", m_iNative, "GetCount"); } set { DgPi.DgPi_Voi_Int1_14("IArrayBool_DG", m_iNative, "SetCount", value); } }
        public bool IsEmpty() { return DgPi.DgPi_Int_Voi1_31("IArrayBool_DG", m_iNative, "IsEmpty") != 0; }
        public bool GetAt(int index) { return DgPi.DgPi_Int_Int1_11("IArrayBool_DG", m_iNative, "GetAt", index) != 0; }
        public void SetAt(int index, bool val) { DgPi.DgPi_Voi_Int2_33("IArrayBool_DG", m_iNative, "SetAt", index, Cs.BoolToInt(val)); }
        public void InsertAt(int indexAt, bool val) { DgPi.DgPi_Voi_Int2_33("IArrayBool_DG", m_iNative, "InsertAt", indexAt, Cs.BoolToInt(val)); }
        public void Add(bool val) { DgPi.DgPi_Voi_Int1_14("IArrayBool_DG", m_iNative, "Add", Cs.BoolToInt(val)); }
        public void RemoveAt(int index) { DgPi.DgPi_Voi_Int1_14("IArrayBool_DG", m_iNative, "RemoveAt", index); }
        public void RemoveAll() { DgPi.DgPi_Voi_Voi1_15("IArrayBool_DG", m_iNative, "RemoveAll"); }
        public int Find(bool val) { return (int)DgPi.DgPi_Int_Int1_11("IArrayBool_DG", m_iNative, "Find", Cs.BoolToInt(val)); }
        /// <summary>
        /// Copy and Append accept only an ArrayBool_DG, because the argument is cast to reach its
        /// native handle. A null argument throws ArgumentNullException, and any other IArrayBool_DG
        /// implementation throws InvalidCastException.
        /// </summary>
        public void Copy(IArrayBool_DG iArray)
        {
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayBool_DG", m_iNative, "Copy", ((ArrayBool_DG)iArray).Handle());
        }
        public void Append(IArrayBool_DG iArray)
        {
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayBool_DG", m_iNative, "Append", ((ArrayBool_DG)iArray).Handle());
        }
        public IEnumerator GetEnumerator()
        {
            return new ArrayBoolEnum(this);
        }
    }

    /// <summary>
    /// The cursor starts at -1, so the first MoveNext moves it to 0. Count is read again on every
    /// MoveNext, so for a 3-element array MoveNext returns true at 0, 1 and 2 and false at 3.
    /// </summary>
    internal class ArrayBoolEnum : IEnumerator
    {
        ArrayBool_DG m_o;
        int m_ind = -1;
        public ArrayBoolEnum(ArrayBool_DG o) { m_o = o; }
        public bool MoveNext()
        {
            m_ind++;
            return m_ind < m_o.Count;
        }
        public void Reset() { m_ind = -1; }
        /// <summary>
        /// Each read of Current makes a native GetAt call with the current index and returns the
        /// bool boxed as object.
        /// </summary>
        object IEnumerator.Current { get { return m_o.GetAt(m_ind); } }
    }
}
