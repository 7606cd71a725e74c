/*
 * Exposes a native axis object through IAxiBase_DG: a cross position read and written as a double,
 * and a knot count whose knot values are read and written by index. Each call goes through DgPi
 * with "IAxiBase_DG" and the handle m_iNative.
 */
using System;

namespace ELBEZO
{
    class AxiBase_DG : UnkPi, IAxiBase_DG
    {
        public AxiBase_DG(IntPtr iNative) : base(iNative) { }

        #region IAxiBase_DG Members

        public double GetCrossPosition()
        {
            return DgPi.DgPi_Dbl_Voi1_41("IAxiBase_DG", m_iNative, "GetCrossPosition");
        }
        public void SetCrossPosition(double z)
        {
            DgPi.DgPi_Voi_Dbl1_44("IAxiBase_DG", m_iNative, "SetCrossPosition", z);
        }
        public int GetCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IAxiBase_DG", m_iNative, "GetCount");
        }
        public double GetKnotValue(int knot)
        {
            return DgPi.DgPi_Dbl_Int1_47("IAxiBase_DG", m_iNative, "GetKnotValue", knot);
        }
        public void SetKnotValue(int knot, double z)
        {
            DgPi.DgPi_Voi_Int1Dbl1_48("IAxiBase_DG", m_iNative, "SetKnotValue", knot, z);
        }
        #endregion
    }
}
