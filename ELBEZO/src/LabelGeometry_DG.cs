/*
 * Wraps a native label-geometry handle and forwards each call through the DgPi bridge by interface
 * and method name. GetLabel wraps the returned parent handle, and GetGeometricSize turns the
 * returned pointer into a T2DDg.
 */
using static ELBEZO.DgPi;
using System;

namespace ELBEZO
{
	/// <summary>
	/// <para>Extends the LabelTypeSection with additional methods used for processing
	/// bitmap text.</para>
	/// </summary>
	internal class LabelGeometry_DG : UnkPi, ILabelGeometry_DG
    {
        public LabelGeometry_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// The parent label.
        /// </summary>
        public ILabel_DG GetLabel()
        {
            nint ret = DgPi_Ptr_Voi1_0("ILabelGeometry_DG", m_iNative, "GetLabel");
            // A zero handle from the native side becomes null instead of being wrapped in a
            // Label_DG.
            if (ret == IntPtr.Zero) return null;
            return new Label_DG(ret);
        }

        public T2DDg GetGeometricSize()
        {
            return SerialiserDouble.DeSerialiseT2DDg(
                DgPi_Ptr_Voi1_0("ILabelGeometry_DG", m_iNative, "GetGeometricSize"), true);
        }

        public void SetGeometricHeight(double height)
        {
            DgPi_Voi_Dbl1_44("ILabelGeometry_DG", m_iNative, "SetGeometricHeight", height);
        }
    }
}
