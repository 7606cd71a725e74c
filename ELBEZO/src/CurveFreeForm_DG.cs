
/*
 * Wraps a native free-form curve. Its degree is a plain int property, and its data points come
 * back as a PointArray_DG. It can extend itself with another such curve or build a filleted arc
 * spline.
 */
namespace ELBEZO
{
	internal class CurveFreeForm_DG : UnkPi, ICurveFreeForm_DG, IUnk
	{
		public CurveFreeForm_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public int InterpolationDegree { get => (int)DgPi.DgPi_Int_Voi1_31(nameof(ICurveFreeForm_DG), m_iNative, "GetInterpolationDegree"); set => DgPi.DgPi_Voi_Int1_14(nameof(ICurveFreeForm_DG), m_iNative, "SetInterpolationDegree", value); }

		public IPointArray_DG? GetData() { var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICurveFreeForm_DG), m_iNative, nameof(ICurveFreeForm_DG.GetData)); return native == IntPtr.Zero ? null : new PointArray_DG(native); }
		public void Extend(ICurveFreeForm_DG curve) { if (curve is null) { throw new ArgumentNullException(nameof(curve)); } DgPi.DgPi_Voi_Ptr1_32(nameof(ICurveFreeForm_DG), m_iNative, nameof(ICurveFreeForm_DG.Extend), (curve as CurveFreeForm_DG)!.Handle()); }
		/// <summary>
		/// A single radius goes out under ConstructFilletedLineStrip and an array of radii under
		/// ConstructFilletedLineStrip1. Either returns null when the native call yields a zero
		/// handle, and otherwise a new ArcSpline3DCurve_DG.
		/// </summary>
		public IArcSpline3DCurve_DG? ConstructFilletedLineStrip(double radius) { var native = DgPi.DgPi_Ptr_Dbl1_59(nameof(ICurveFreeForm_DG), m_iNative, nameof(ICurveFreeForm_DG.ConstructFilletedLineStrip), radius); return native == IntPtr.Zero ? null : new ArcSpline3DCurve_DG(native); }
		public IArcSpline3DCurve_DG? ConstructFilletedLineStrip(IArrayDouble_DG radii) { if (radii is null) { throw new ArgumentNullException(nameof(radii)); } var native = DgPi.DgPi_Ptr_Ptr1_36(nameof(ICurveFreeForm_DG), m_iNative, "ConstructFilletedLineStrip1", (radii as ArrayDouble_DG)!.Handle()); return native == IntPtr.Zero ? null : new ArcSpline3DCurve_DG(native); }
	}
}
