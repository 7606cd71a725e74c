/*
 * Wraps a native array of 2D points. Points are read either into a buffer allocated here or as a
 * native pointer turned into a T2DDg by SerialiserDouble. They are written either as two doubles
 * or as a serialised T2DDg. Same-named overloads map to distinct native names such as GetPoint1
 * and SetPoint1. _2DPointArrayEnum walks the array by index so foreach yields T2DDg values.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Point = System.Drawing.Point;


namespace ELBEZO
{
    internal class _2DPointArray_DG : UnkPi, I2DPointArray_DG
    {
        public _2DPointArray_DG(IntPtr iNative) : base(iNative) { }

        public int Count { get { return (int)DgPi.DgPi_Int_Voi1_31("I2DPointArray_DG", m_iNative, "GetCount"); } set { DgPi.DgPi_Voi_Int1_14("I2DPointArray_DG", m_iNative, "SetCount", value); } }
        public bool IsEmpty() { return DgPi.DgPi_Int_Voi1_31("I2DPointArray_DG", m_iNative, "IsEmpty") != 0; }
        public void GetPoint(int index, out double x, out double y)
        {
            // Sixteen bytes are allocated with AllocCoTaskMem to hold two doubles, which the
            // native GetPoint fills for index before they are read back as x, then y.
            IntPtr ptr = Marshal.AllocCoTaskMem(2 * sizeof(double));
            DgPi.DgPi_Voi_Int1Ptr1_35("I2DPointArray_DG", m_iNative, "GetPoint", index, ptr);
            double[] pt = SerialiserDouble.DeSerialiseIntPtr<double>(ptr, 2, true);
            x = pt[0]; y = pt[1];
        }
        public T2DDg GetPoint(int index)
        {
            IntPtr ptr = DgPi.DgPi_Ptr_Int1_34("I2DPointArray_DG", m_iNative, "GetPoint1", index);
            return SerialiserDouble.DeSerialiseT2DDg(ptr, true);
        }
        public void SetPoint(int index, double x, double y)
        {
            DgPi.DgPi_Voi_Int1Dbl2_72("I2DPointArray_DG", m_iNative, "SetPoint", index, x, y);
        }
        public void SetPoint(int index, T2DDg pt)
        {
            // The point is serialised to a native buffer and passed by pointer to SetPoint1, the
            // T2DDg counterpart of the x, y SetPoint above.
            IntPtr ptr = SerialiserDouble.Serialise(pt); DgPi.DgPi_Voi_Int1Ptr1_35("I2DPointArray_DG", m_iNative, "SetPoint1", index, ptr);
        }
        public void Add(double x, double y) { DgPi.DgPi_Voi_Dbl2_58("I2DPointArray_DG", m_iNative, "Add", x, y); }
        public void InsertAt(int indexAt, double x, double y) { DgPi.DgPi_Voi_Int1Dbl2_72("I2DPointArray_DG", m_iNative, "InsertAt", indexAt, x, y); }
        public void RemoveAt(int index) { DgPi.DgPi_Voi_Int1_14("I2DPointArray_DG", m_iNative, "RemoveAt", index); }
        public void RemoveAll() { DgPi.DgPi_Voi_Voi1_15("I2DPointArray_DG", m_iNative, "RemoveAll"); }
        public int FindPoint(double x, double y) { return (int)DgPi.DgPi_Int_Dbl2_49("I2DPointArray_DG", m_iNative, "FindPoint", x, y); }
        /// <summary>
        /// Both overloads call the native FindPoint; this one adds a tolerance as a third double,
        /// and the returned index is cast to int.
        /// </summary>
        public int FindPoint(double x, double y, double tolerance) { return (int)DgPi.DgPi_Int_Dbl3_113("I2DPointArray_DG", m_iNative, "FindPoint", x, y, tolerance); }
        /// <summary>
        /// Copy, Append and InsertArrayAt all cast their argument to _2DPointArray_DG to reach its
        /// handle. A null argument throws ArgumentNullException, and any other I2DPointArray_DG
        /// implementation throws InvalidCastException.
        /// </summary>
        public void Copy(I2DPointArray_DG iArray)
        {
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("I2DPointArray_DG", m_iNative, "Copy", ((_2DPointArray_DG)iArray).Handle());
        }
        public void Append(I2DPointArray_DG iArray)
        {
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Ptr1_32("I2DPointArray_DG", m_iNative, "Append", ((_2DPointArray_DG)iArray).Handle());
        }
        public void InsertArrayAt(int indexAt, I2DPointArray_DG iArray)
        {
            if (iArray == null) throw new ArgumentNullException("iArray");
            DgPi.DgPi_Voi_Int1Ptr1_35("I2DPointArray_DG", m_iNative, "InsertArrayAt", indexAt, ((_2DPointArray_DG)iArray).Handle());
        }

        public IEnumerator GetEnumerator()
        {
            return new _2DPointArrayEnum(this);
        }
    }

    /// <summary>
    /// The cursor starts at -1 and Count is re-read on each MoveNext, so for a two-point array
    /// MoveNext returns true at 0 and 1 and false at 2.
    /// </summary>
    internal class _2DPointArrayEnum : IEnumerator
    {
        _2DPointArray_DG m_o;
        int m_ind = -1;
        public _2DPointArrayEnum(_2DPointArray_DG o) { m_o = o; }
        public bool MoveNext()
        {
            m_ind++;
            return m_ind < m_o.Count;
        }
        public void Reset() { m_ind = -1; }
        /// <summary>
        /// Current fetches the point natively on each read through GetPoint(int) and returns the
        /// T2DDg as object.
        /// </summary>
        object IEnumerator.Current { get { return m_o.GetPoint(m_ind); } }
    }
}
