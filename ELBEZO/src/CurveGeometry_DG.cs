
/*
 * Holds a native geometry's curve. Reads wrap the returned handle in a new Curve_DG or give null,
 * and writes pass a Curve_DG handle.
 */
namespace ELBEZO
{
	internal class CurveGeometry_DG : UnkPi, ICurveGeometry_DG, IUnk
	{
		public CurveGeometry_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public ICurve_DG? Curve { get { var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICurveGeometry_DG), m_iNative, "GetCurve"); return native == IntPtr.Zero ? null : new Curve_DG(native); } set => DgPi.DgPi_Voi_Ptr1_32(nameof(ICurveGeometry_DG), m_iNative, "SetCurve", (value as Curve_DG)!.Handle()); }
	}
}
