/*
 * Wraps a native properties object giving degree, pole count, closedness and in-place reversal.
 * Each call goes through DgPi with "IPartialBezierProps_DG" and m_iNative. The degree travels as
 * an int, and IsClosed turns a nonzero native result into true.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: PartialBezierProps_DG : IPartialBezierProps_DG
    //*********************************************************

    internal class PartialBezierProps_DG : UnkPi, IPartialBezierProps_DG
    {
        public PartialBezierProps_DG(IntPtr iNative) : base(iNative) { }
        public int Degree
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IPartialBezierProps_DG", m_iNative, "GetDegree");
            }
            // The setter forwards the value without a managed range check.
            set => DgPi.DgPi_Voi_Int1_14("IPartialBezierProps_DG", m_iNative, "SetDegree", value);
        }
        public int GetPoleCount() // long
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPartialBezierProps_DG", m_iNative, "GetPoleCount");
        }
        public bool IsClosed() // long
        {
            return DgPi.DgPi_Int_Voi1_31("IPartialBezierProps_DG", m_iNative, "IsClosed") != 0;
        }
        public void Reverse() // long
        {
            DgPi.DgPi_Voi_Voi1_15("IPartialBezierProps_DG", m_iNative, "Reverse");
        }
    }
}
