/*
 * Proxies a native parametric surface over (u, v). The work falls into four groups: parameter
 * ranges and closure, evaluation at a (u, v) pair, mapping and intersecting curves, and location
 * tests of a point, curve or surface against this surface. Value types are serialised into buffers
 * before a call and read back from the returned buffers or from buffers allocated here. Native
 * objects come back as handles wrapped in new proxies, and a zero handle gives null. When a result
 * has several parts, the buffers are created first, the native call fills them, and they are then
 * deserialised in a fixed order.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native parametric (u, v) surface. Parameter points, points and vectors cross as
    /// serialised buffers; curves, arrays, frames and other surfaces as handles. Flags selecting
    /// the u (true) or v (false) direction go as 1 or 0.
    /// </summary>
    internal class UVSurface_DG : UnkPi, IUVSurface_DG, IUnk
    {
        #region Constructors

        public UVSurface_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region Parameter ranges

        /// <summary>
        /// The native integer is cast straight to the enum, so an unknown code becomes an unnamed
        /// ESurfaceType_DG value rather than an error.
        /// </summary>
        public ESurfaceType_DG GetSurfaceType() =>
            (ESurfaceType_DG)(int)DgPi.DgPi_Int_Voi1_31("IUVSurface_DG", m_iNative, "GetSurfaceType");

        /// <summary>
        /// The native side writes min and max into a two-double buffer.
        /// </summary>
        public void GetParameterRange(bool u, out double min, out double max)
        {
            IntPtr pRange = SerialiserDouble.Serialise(new double[2]);
            DgPi.DgPi_Voi_Int1Ptr1_35("IUVSurface_DG", m_iNative, "GetParameterRange", u ? 1 : 0, pRange);
            // Exactly two doubles are read back, index 0 as min and index 1 as max. For example, a
            // buffer holding 0 and 6.5 gives min 0 and max 6.5.
            double[] range = SerialiserDouble.DeSerialiseIntPtr<double>(pRange, 2, true);
            min = range[0];
            max = range[1];
        }

        /// <summary>
        /// GetRanges gives both directions at once as one rectangle, whereas GetParameterRange
        /// gives one direction per call.
        /// </summary>
        public RectangleDg GetRanges() =>
            SerialiserDouble.DeSerialiseRectangleDg(DgPi.DgPi_Ptr_Voi1_0("IUVSurface_DG", m_iNative, "GetRanges"), true);

        /// <summary>
        /// A nonzero native result means true.
        /// </summary>
        public bool IsClosed(bool u) =>
            DgPi.DgPi_Int_Int1_11("IUVSurface_DG", m_iNative, "IsClosed", u ? 1 : 0) != 0;

        public bool IsPeriodic(bool u) =>
            DgPi.DgPi_Int_Int1_11("IUVSurface_DG", m_iNative, "IsPeriodic", u ? 1 : 0) != 0;

        public double GetPeriod(bool u) =>
            DgPi.DgPi_Dbl_Int1_47("IUVSurface_DG", m_iNative, "GetPeriod", u ? 1 : 0);

        public ICurve_DG GetIsometricCurve(bool u, double parameterAt)
        {
            // The direction flag is passed before parameterAt, and the returned curve handle is
            // wrapped in a new Curve_DG.
            IntPtr p = DgPi.DgPi_Ptr_Int1Dbl1_85("IUVSurface_DG", m_iNative, "GetIsometricCurve", u ? 1 : 0, parameterAt);
            return p == IntPtr.Zero ? null : new Curve_DG(p);
        }

        #endregion

        #region Evaluation

        public PointDg GetPoint(T2DDg uv) =>
            SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetPoint",
                SerialiserDouble.Serialise(uv)), true);

        public VectDg GetNormal(T2DDg uv) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetNormal",
                SerialiserDouble.Serialise(uv)), true);

        /// <summary>
        /// Native argument order puts the direction flag before the (u, v) buffer, the reverse of
        /// the C# parameters.
        /// </summary>
        public VectDg GetTangent(T2DDg uv, bool inUDirection) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int1Ptr1_101("IUVSurface_DG", m_iNative, "GetTangent",
                inUDirection ? 1 : 0, SerialiserDouble.Serialise(uv)), true);

        /// <summary>
        /// Each output gets its own three-double buffer, filled in the order of the parameters.
        /// </summary>
        public void GetJet1(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v)
        {
            // The output buffers must exist before the call because the native side only fills
            // them. The input pair gets its own buffer inside the call.
            IntPtr p0 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p1 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p2 = SerialiserDouble.Serialise(new double[3]);
            DgPi.DgPi_Voi_Ptr4_136("IUVSurface_DG", m_iNative, "GetJet1", SerialiserDouble.Serialise(uv), p0, p1, p2);
            // Swapping these reads would silently exchange d1u and d1v, since both are plain
            // three-double vectors.
            point = SerialiserDouble.DeSerialisePointDg(p0, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(p1, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(p2, true);
        }

        public void GetJet2(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v,
            out VectDg d2u, out VectDg d2v, out VectDg d2uv)
        {
            // There are six output buffers, one per out parameter, created before the call as in
            // GetJet1.
            IntPtr p0 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p1 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p2 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p3 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p4 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p5 = SerialiserDouble.Serialise(new double[3]);
            // The (u, v) buffer comes first, then p0 to p5, matching point, d1u, d1v, d2u, d2v and
            // d2uv.
            DgPi.DgPi_Voi_Ptr7_149("IUVSurface_DG", m_iNative, "GetJet2", SerialiserDouble.Serialise(uv), p0, p1, p2, p3, p4, p5);
            point = SerialiserDouble.DeSerialisePointDg(p0, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(p1, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(p2, true);
            d2u = SerialiserDouble.DeSerialiseVectDg(p3, true);
            d2v = SerialiserDouble.DeSerialiseVectDg(p4, true);
            d2uv = SerialiserDouble.DeSerialiseVectDg(p5, true);
        }

        /// <summary>
        /// The two derivative orders go before the (u, v) buffer, and one vector is read from the
        /// returned buffer.
        /// </summary>
        public VectDg GetJetN(T2DDg uv, int Nu, int Nv) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int2Ptr1_104("IUVSurface_DG", m_iNative, "GetJetN",
                Nu, Nv, SerialiserDouble.Serialise(uv)), true);

        /// <summary>
        /// Maps a point back to a (u, v) pair, the reverse direction of GetPoint.
        /// </summary>
        public T2DDg GetPointUV(PointDg point) =>
            SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetPointUV",
                SerialiserDouble.Serialise(point)), true);

        public I2DPointArray_DG GetNearestPoints(PointDg point)
        {
            // The result is an array of 2D points rather than a single pair, and a zero handle
            // gives null.
            IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetNearestPoints", SerialiserDouble.Serialise(point));
            return p == IntPtr.Zero ? null : new _2DPointArray_DG(p);
        }

        /// <summary>
        /// GetRatiosAt and GetParametersAtRatios each send one serialised pair and read one pair
        /// back.
        /// </summary>
        public T2DDg GetRatiosAt(T2DDg uv) =>
            SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetRatiosAt",
                SerialiserDouble.Serialise(uv)), true);

        public T2DDg GetParametersAtRatios(T2DDg ratios) =>
            SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetParametersAtRatios",
                SerialiserDouble.Serialise(ratios)), true);

        public IFrame_DG GetUVAlignedFrame(T2DDg uv)
        {
            IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetUVAlignedFrame", SerialiserDouble.Serialise(uv));
            // Each call wraps the returned frame handle in a new Frame_DG.
            return p == IntPtr.Zero ? null : new Frame_DG(p);
        }

        #endregion

        #region Curves and intersections

        public ICurve2d_DG GetCurveUV(ICurve_DG curve)
        {
            // Null is refused before the cast. The curve must be a Curve_DG so that its native
            // handle can be passed.
            if (curve == null) { throw new ArgumentNullException(nameof(curve)); }
            IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetCurveUV", (curve as Curve_DG).Handle());
            return p == IntPtr.Zero ? null : new Curve2d_DG(p);
        }

        /// <summary>
        /// The overload with a parameter range goes to the native entry "GetCurveUV1".
        /// </summary>
        public ICurve2d_DG GetCurveUV(ICurve_DG curve, double parameterFrom, double parameterTo)
        {
            if (curve == null) { throw new ArgumentNullException(nameof(curve)); }
            // Native argument order is the two parameters, then the curve handle.
            IntPtr p = DgPi.DgPi_Ptr_Dbl2Ptr1_105("IUVSurface_DG", m_iNative, "GetCurveUV1",
                parameterFrom, parameterTo, (curve as Curve_DG).Handle());
            return p == IntPtr.Zero ? null : new Curve2d_DG(p);
        }

        public ICurveArray_DG GetSurfaceIntersection(IUVSurface_DG surface)
        {
            if (surface == null) { throw new ArgumentNullException(nameof(surface)); }
            // The other surface must be a UVSurface_DG. The result is a curve array because an
            // intersection can have several pieces.
            IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetSurfaceIntersection", (surface as UVSurface_DG).Handle());
            return p == IntPtr.Zero ? null : new CurveArray_DG(p);
        }

        /// <summary>
        /// A four-slot pointer buffer receives the points, their parameters, the overlapping
        /// segments and the segment parameter ranges, in that order; a zero slot gives null.
        /// </summary>
        public void GetCurveIntersection(ICurve_DG curve, out IPointArray_DG points, out IPointArray_DG pars,
            out ICurveArray_DG segments, out I2DPointArray_DG segmentParams)
        {
            if (curve == null) { throw new ArgumentNullException(nameof(curve)); }
            // The native call fills a buffer of four pointers that is created here.
            IntPtr pOut = SerialiserDouble.Serialise(new IntPtr[4]);
            DgPi.DgPi_Voi_Ptr2_50("IUVSurface_DG", m_iNative, "GetCurveIntersection", (curve as Curve_DG).Handle(), pOut);
            // Each slot is checked on its own, so any mix of outputs can be null. For example,
            // points found with no overlapping segments leave segments and segmentParams null.
            IntPtr[] res = SerialiserDouble.DeSerialiseIntPtr<IntPtr>(pOut, 4, true);
            points = res[0] == IntPtr.Zero ? null : new PointArray_DG(res[0]);
            pars = res[1] == IntPtr.Zero ? null : new PointArray_DG(res[1]);
            segments = res[2] == IntPtr.Zero ? null : new CurveArray_DG(res[2]);
            segmentParams = res[3] == IntPtr.Zero ? null : new _2DPointArray_DG(res[3]);
        }

        public ICurve_DG GetCurveProjection(ICurve_DG curve)
        {
            if (curve == null) { throw new ArgumentNullException(nameof(curve)); }
            // The result stays a 3D Curve_DG, whereas GetCurveUVProjection maps the same input to
            // a 2D curve.
            IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetCurveProjection", (curve as Curve_DG).Handle());
            return p == IntPtr.Zero ? null : new Curve_DG(p);
        }

        public ICurve2d_DG GetCurveUVProjection(ICurve_DG curve)
        {
            if (curve == null) { throw new ArgumentNullException(nameof(curve)); }
            IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IUVSurface_DG", m_iNative, "GetCurveUVProjection", (curve as Curve_DG).Handle());
            return p == IntPtr.Zero ? null : new Curve2d_DG(p);
        }

        #endregion

        #region Location tests

        /// <summary>
        /// Without a tolerance, the native entry GetPointLocation is used, and its integer result
        /// is cast straight to the enum.
        /// </summary>
        public PointVsSurfaceLocation_DG GetPointLocation(PointDg point) =>
            (PointVsSurfaceLocation_DG)(int)DgPi.DgPi_Int_Ptr1_39("IUVSurface_DG", m_iNative, "GetPointLocation",
                SerialiserDouble.Serialise(point));

        /// <summary>
        /// The overload with a tolerance goes to the native entry "GetPointLocation1".
        /// </summary>
        public PointVsSurfaceLocation_DG GetPointLocation(PointDg point, double tolerance) =>
            (PointVsSurfaceLocation_DG)(int)DgPi.DgPi_Int_Dbl1Ptr1_56("IUVSurface_DG", m_iNative, "GetPointLocation1",
                tolerance, SerialiserDouble.Serialise(point));

        /// <summary>
        /// Native argument order is algorithm, tolerance, curve.
        /// </summary>
        public CurveVsSurfaceLocation_DG GetCurveLocation(ICurve_DG curve, double tolerance, int algorithm)
        {
            // Null is refused first, the curve must be a Curve_DG, and algorithm passes through as
            // a raw integer.
            if (curve == null) { throw new ArgumentNullException(nameof(curve)); }
            return (CurveVsSurfaceLocation_DG)(int)DgPi.DgPi_Int_Int1Dbl1Ptr1_107("IUVSurface_DG", m_iNative, "GetCurveLocation",
                algorithm, tolerance, (curve as Curve_DG).Handle());
        }

        /// <summary>
        /// Native argument order is algorithm, tolerance, surface.
        /// </summary>
        public SurfaceVsSurfaceLocation_DG GetSurfaceLocation(IUVSurface_DG surface, double tolerance, int algorithm)
        {
            // Has the same call shape as GetCurveLocation, with a surface handle in place of the
            // curve, on one native int, double and pointer signature.
            if (surface == null) { throw new ArgumentNullException(nameof(surface)); }
            return (SurfaceVsSurfaceLocation_DG)(int)DgPi.DgPi_Int_Int1Dbl1Ptr1_107("IUVSurface_DG", m_iNative, "GetSurfaceLocation",
                algorithm, tolerance, (surface as UVSurface_DG).Handle());
        }

        #endregion
    }
}
