/*
 * Wraps a native matrix of doubles, forwarding sizing, element access by row and column, and
 * copying.
 */
using System;

namespace ELBEZO
{
    internal class Matrix_DG : UnkPi, IMatrix_DG
    {
        public Matrix_DG(IntPtr iNative) : base(iNative)
        {
        }

        public void GetSize(out int rows, out int columns)
        {
            // Both dimensions return in one two-element buffer, rows first and then columns.
            IntPtr pSize = SerialiserDouble.Serialise(new int[2] { 0, 0 });
            DgPi.DgPi_Voi_Ptr1_32("IMatrix_DG", m_iNative, "GetSize", pSize);
            (rows, columns) = SerialiserDouble.DeSerialiseIntPtr<int>(pSize, 2, true);
        }

        public void SetSize(int rows, int columns)
        {
            DgPi.DgPi_Voi_Int2_33("IMatrix_DG", m_iNative, "SetSize", rows, columns);
        }

        public double Get(int row, int column)
        {
            return DgPi.DgPi_Dbl_Int2_110("IMatrix_DG", m_iNative, "Get", row, column);
        }

        public void Set(int row, int column, double value)
        {
            DgPi.DgPi_Voi_Int2Dbl1_82("IMatrix_DG", m_iNative, "Set", row, column, value);
        }
 
        public void Copy(IMatrix_DG matrix)
        {
            if (matrix == null) { throw new ArgumentNullException("matrix"); }
            // The source matrix is passed by its native handle, taken after a cast to Matrix_DG.
            DgPi.DgPi_Voi_Ptr1_32("IMatrix_DG", m_iNative, "Copy", (matrix as Matrix_DG).Handle());
        }

        public int GetColumns()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IMatrix_DG", m_iNative, "GetColumns");
        }

        public int GetRows()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IMatrix_DG", m_iNative, "GetRows");
        }
    }
}
