/*
 * Wraps a native array of doubles. Each member except GetEnumerator forwards by name through DgPi
 * on m_iNative, so the data and its bounds live natively. GetEnumerator hands out an
 * ArrayDoubleEnum for foreach.
 */
using System;
using System.Collections;


namespace ELBEZO
{
    internal class ArrayDouble_DG : UnkPi, IArrayDouble_DG
    {

        public ArrayDouble_DG(IntPtr iNative) : base(iNative) { }

        public int Count { get { return (int)DgPi.DgPi_Int_Voi1_31("IArrayDouble_DG", m_iNative, "GetCount"); } set { DgPi.DgPi_Voi_Int1_14("IArrayDouble_DG", m_iNative, "SetCount", value); } }
        public bool IsEmpty() { return DgPi.DgPi_Int_Voi1_31("IArrayDouble_DG", m_iNative, "IsEmpty") != 0; }
        public double GetAt(int index) { return DgPi.DgPi_Dbl_Int1_47("IArrayDouble_DG", m_iNative, "GetAt", index); }
        public void SetAt(int index, double val) { DgPi.DgPi_Voi_Int1Dbl1_48("IArrayDouble_DG", m_iNative, "SetAt", index, val); }
        public void InsertAt(int indexAt, double val) { DgPi.DgPi_Voi_Int1Dbl1_48("IArrayDouble_DG", m_iNative, "InsertAt", indexAt, val); }
        public void Add(double val) { DgPi.DgPi_Voi_Dbl1_44("IArrayDouble_DG", m_iNative, "Add", val); }
        public void RemoveAt(int index) { DgPi.DgPi_Voi_Int1_14("IArrayDouble_DG", m_iNative, "RemoveAt", index); }
        public void RemoveAll() { DgPi.DgPi_Voi_Voi1_15("IArrayDouble_DG", m_iNative, "RemoveAll"); }
        /// <summary>
        /// The value and a tolerance go to the native Find together, so matching is left to the
        /// native side rather than to exact double equality here; the returned index is cast to
        /// int.
        /// </summary>
        public int Find(double val, double tolerance) { return (int)DgPi.DgPi_Int_Dbl2_49("IArrayDouble_DG", m_iNative, "Find", val, tolerance); }
        public void Copy(IArrayDouble_DG iArray)
        {
            // The cast to ArrayDouble_DG is needed to reach the native handle. A null argument
            // throws ArgumentNullException first, and any other IArrayDouble_DG implementation
            // throws InvalidCastException; Append behaves the same way.
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayDouble_DG", m_iNative, "Copy", ((ArrayDouble_DG)iArray).Handle());
        }
        public void Append(IArrayDouble_DG iArray)
        {
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("IArrayDouble_DG", m_iNative, "Append", ((ArrayDouble_DG)iArray).Handle());
        }
        public IEnumerator GetEnumerator()
        {
            return new ArrayDoubleEnum(this);
        }
    }

}
