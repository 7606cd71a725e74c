/*
 * Wraps a native 2D curve for ICurve2d_DG. Queries by parameter, ratio or length forward scalars,
 * and points cross as serialised T2DDg buffers. Results that the native side writes into caller
 * memory are read back from buffers this code allocates. The intersection methods hand the native
 * side one raw block and then split it into handles and flags at fixed offsets.
 */
using System.Runtime.InteropServices;

namespace ELBEZO
{
	internal class Curve2d_DG : UnkPi, ICurve2d_DG, IUnk
	{
		public Curve2d_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public RangeDg ParameterRange
		{
			// The property reads through the native GetParameterRange1 entry but writes by calling
			// SetParameterRange with Min and Max.
			get => SerialiserDouble.DeSerialiseRangeDg(DgPi.DgPi_Ptr_Voi1_0(nameof(ICurve2d_DG), m_iNative, "GetParameterRange1"));
			set => SetParameterRange(value.Min, value.Max);
		}

		public void GetParameterRange(out double min, out double max)
		{
			// A two-double buffer seeded with zeros is filled by the native call with min then
			// max, and deconstructed in that order.
			var native = new double[] { 0, 0 }.Serialise();
			DgPi.DgPi_Voi_Ptr1_32(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetParameterRange), native);
			(min, max) = native.DeSerialiseIntPtr<double>(2)!;
		}
		public void SetParameterRange(double min, double max) { DgPi.DgPi_Voi_Dbl2_58(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.SetParameterRange), min, max); }

		public bool IsFiniteParameterRange() { return DgPi.DgPi_Int_Voi1_31(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.IsFiniteParameterRange)) != 0; }
		public bool IsClosed() { return DgPi.DgPi_Int_Voi1_31(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.IsClosed)) != 0; }
		public bool IsPeriodic() { return DgPi.DgPi_Int_Voi1_31(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.IsPeriodic)) != 0; }
		public double GetPeriod() { return DgPi.DgPi_Dbl_Voi1_41(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetPeriod)); }
		public T2DDg GetPoint(double u) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetPoint), u)); }
		public T2DDg GetPointAtRatio(double ratio) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetPointAtRatio), ratio)); }
		public T2DDg GetTangent(double u) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetTangent), u)); }
		public T2DDg GetEndPoint(int end) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Int1_34(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetEndPoint), end)); }
		public bool SlideEndPoint(int end, T2DDg point) { return DgPi.DgPi_Int_Int1Ptr1_60(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.SlideEndPoint), end, SerialiserDouble.Serialise(point)) != 0; }
		/// <summary>
		/// A default T2DDg is serialised only to get a buffer the native call can write the nearest
		/// point into. The double the native call returns is passed back unchanged.
		/// </summary>
		public double GetNearestPoint(T2DDg point, out T2DDg pointNearest) { var native = SerialiserDouble.Serialise(new T2DDg()); var res = DgPi.DgPi_Dbl_Ptr2_61(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetNearestPoint), SerialiserDouble.Serialise(point), native); pointNearest = SerialiserDouble.DeSerialiseT2DDg(native); return res; }
		public PointVs2dCurveLocation_DG GetPointLocation(T2DDg point) { return (PointVs2dCurveLocation_DG)DgPi.DgPi_Int_Ptr1_39(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetPointLocation), SerialiserDouble.Serialise(point)); }
		/// <summary>
		/// Both overloads send the same method name, so only the DgPi entry tells them apart; this
		/// one places tolerance before the point.
		/// </summary>
		public PointVs2dCurveLocation_DG GetPointLocation(T2DDg point, double tolerance) { return (PointVs2dCurveLocation_DG)DgPi.DgPi_Int_Dbl1Ptr1_56(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetPointLocation), tolerance, SerialiserDouble.Serialise(point)); }
		public double GetLength() { return DgPi.DgPi_Dbl_Voi1_41(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetLength)); }
		public double GetLengthAt(double u) { return DgPi.DgPi_Dbl_Dbl1_62(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetLengthAt), u); }
		public double GetParameterAtLength(double length) { return DgPi.DgPi_Dbl_Dbl1_62(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetParameterAtLength), length); }
		public double GetParameterAtRatio(double ratio) { return DgPi.DgPi_Dbl_Dbl1_62(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetParameterAtRatio), ratio); }
		public double GetRatioAt(double u) { return DgPi.DgPi_Dbl_Dbl1_62(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetRatioAt), u); }

		public int GetIntersection(ICurve2d_DG curve, double tolerance, out IArrayDouble_DG? paramsThis, out IArrayDouble_DG? paramsCurve, out bool haveTangentialIntersection)
		{
			if (curve is null) { throw new ArgumentNullException(nameof(curve)); }
			// Twenty bytes hold two 8-byte pointers at offsets 0 and 8 and a 4-byte int at 16,
			// which assumes 64-bit pointers. AllocCoTaskMem does not clear memory, so every value
			// read depends on the native call writing it.
			var native = Marshal.AllocCoTaskMem(5 * 4);
			var res = (int)DgPi.DgPi_Int_Dbl1Ptr2_69(nameof(ICurve2d_DG), m_iNative, nameof(ICurve2d_DG.GetIntersection), tolerance, (curve as Curve2d_DG)!.Handle(), native);
			var nativeThis = Marshal.ReadIntPtr(native);
			var nativeCurve = Marshal.ReadIntPtr(native + 8);
			// A zero handle in either slot yields null for that output; each non-zero handle is
			// wrapped as a new ArrayDouble_DG.
			paramsThis = nativeThis == IntPtr.Zero ? null : new ArrayDouble_DG(nativeThis);
			paramsCurve = nativeCurve == IntPtr.Zero ? null : new ArrayDouble_DG(nativeCurve);
			int[] haveTangentialIntersectionI = [0];
			// The tangential flag is copied as one int into a one-element array, and non-zero
			// means true.
			Marshal.Copy(native + 16, haveTangentialIntersectionI, 0, 1);
			haveTangentialIntersection = haveTangentialIntersectionI[0] != 0;
			Marshal.FreeCoTaskMem(native);
			return res;
		}

		public bool GetIntersection(ICurve2d_DG curve, double tolerance, out ISetR1_DG? paramsThis, out ISetR1_DG? paramsCurve, out IArrayBool_DG? flagsTangential)
		{
			if (curve is null) { throw new ArgumentNullException(nameof(curve)); }
			// Twenty-four bytes hold three pointers at 0, 8 and 16: the two parameter sets and the
			// tangential flags array. The native entry is GetIntersection1, and its int result
			// becomes a bool.
			var native = Marshal.AllocCoTaskMem(6 * 4);
			var res = (int)DgPi.DgPi_Int_Dbl1Ptr2_69(nameof(ICurve2d_DG), m_iNative, "GetIntersection1", tolerance, (curve as Curve2d_DG)!.Handle(), native);
			var nativeThis = Marshal.ReadIntPtr(native);
			var nativeCurve = Marshal.ReadIntPtr(native + 8);
			var nativeFlags = Marshal.ReadIntPtr(native + 16);
			paramsThis = nativeThis == IntPtr.Zero ? null : new SetR1_DG(nativeThis);
			paramsCurve = nativeCurve == IntPtr.Zero ? null : new SetR1_DG(nativeCurve);
			flagsTangential = nativeFlags == IntPtr.Zero ? null : new ArrayBool_DG(nativeFlags);
			Marshal.FreeCoTaskMem(native);
			return res != 0;
		}
	}
}
