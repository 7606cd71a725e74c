/*
 * Wraps a native object that has a location: GetLocation calls DgPi with "IObjectOriented_DG" and
 * returns a new Frame_DG, or null when the native pointer is zero.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: ObjectOriented_DG : IObjectOriented_DG
    //*********************************************************

    internal class ObjectOriented_DG : UnkPi, IObjectOriented_DG
    {
        public ObjectOriented_DG(IntPtr iNative) : base(iNative) { }
        public IFrame_DG GetLocation() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IObjectOriented_DG", m_iNative, "GetLocation");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Frame_DG(retVal);
        }
    }
}
