/*
 * Wraps a native move object that holds an origin path curve and per-axis path curves and hands
 * out frames. Members call DgPi with "IMove_DG", m_iNative and a native method name. Curves come
 * back as Curve_DG, frames as Frame_DG or FrameArray_DG, and zero pointers become null.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: Move_DG : IMove_DG
    //*********************************************************

    internal class Move_DG : UnkPi, IMove_DG
    {
        public Move_DG(IntPtr iNative) : base(iNative) { }
        public ICurve_DG OriginPath
        {
            get
            {
                IntPtr retVal;
                retVal = DgPi.DgPi_Ptr_Voi1_0("IMove_DG", m_iNative, "GetOriginPath");
                if (retVal == IntPtr.Zero)
                {
                    return null;
                }
                return new Curve_DG(retVal);
            }
            // The setter passes the curve's handle after an as-cast, so the value must be a
            // Curve_DG.
            set => DgPi.DgPi_Voi_Ptr1_32("IMove_DG", m_iNative, "SetOriginPath", (((value) as Curve_DG).Handle()));
        }
        public IFrameArray_DG GetFrameArray() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IMove_DG", m_iNative, "GetFrameArray");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new FrameArray_DG(retVal);
        }
        public IFrame_DG GetFrameAt(double t) // long
        {
            IntPtr retVal;
            // The parameter t is passed as a double unchanged, and a zero pointer result is
            // returned as null.
            retVal = DgPi.DgPi_Ptr_Dbl1_59("IMove_DG", m_iNative, "GetFrameAt", t);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Frame_DG(retVal);
        }
        public ICurve_DG GetAxisPath(int axis) // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Int1_34("IMove_DG", m_iNative, "GetAxisPath", axis);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Curve_DG(retVal);
        }
        public void SetAxisPath(int axis, ICurve_DG curve) // long
        {
            if (curve == null) throw new System.ArgumentNullException("curve");
            // The axis index is sent as the int argument before the curve handle.
            DgPi.DgPi_Voi_Int1Ptr1_35("IMove_DG", m_iNative, "SetAxisPath", axis, (((curve) as Curve_DG).Handle()));
        }
        public void CreateAttributes(MoveParametrisationType_DG type) // long
        {
            // The MoveParametrisationType_DG value is sent as its underlying int.
            DgPi.DgPi_Voi_Int1_14("IMove_DG", m_iNative, "CreateAttributes", (int)type);
        }
        public void DefineTangential() // long
        {
            DgPi.DgPi_Voi_Voi1_15("IMove_DG", m_iNative, "DefineTangential");
        }
    }
}
