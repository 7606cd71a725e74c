/*
 * Wraps a native 2D B-spline curve handle. Callers build the curve from poles, knots and
 * multiplicities (optionally with weights), fit or interpolate it through point arrays, edit
 * knots, poles and weights, and evaluate points and derivatives at a parameter. Each member
 * forwards to a DgPi entry point with the interface name, m_iNative and a method name string.
 * Overloads use distinct strings such as Init1 or Interpolate2, because nameof gives every
 * overload the same name. Arrays travel as handles of the concrete array wrappers and single
 * points as serialised T2DDg buffers. Out values are read back from buffers that were serialised
 * before the call.
 */
namespace ELBEZO {
    internal class BSplineCurve2d_DG(nint iNative) : UnkPi(iNative), IBSplineCurve2d_DG {
        public int Degree {
            get => (int)DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, "GetDegree");
            set => DgPi.DgPi_Voi_Int1_14("IBSplineCurve2d_DG", m_iNative, "SetDegree", value);
        }
        public void Init(I2DPointArray_DG poles, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic) {
            _ = poles ?? throw new ArgumentNullException(nameof(poles));
            _ = knots ?? throw new ArgumentNullException(nameof(knots));
            _ = multiplicities ?? throw new ArgumentNullException(nameof(multiplicities));
            // In every DgPi call of this class the values are grouped as integers, then doubles,
            // then pointers, so degree and the periodic flag come before the three handles. poles,
            // knots and multiplicities must be _2DPointArray_DG, ArrayDouble_DG and ArrayInt_DG,
            // or Handle() throws on the null from the as-cast.
            DgPi.DgPi_Voi_Int2Ptr3_75("IBSplineCurve2d_DG", m_iNative, nameof(Init), degree, periodic ? 1 : 0, (poles as _2DPointArray_DG)!.Handle(), (knots as ArrayDouble_DG)!.Handle(), (multiplicities as ArrayInt_DG)!.Handle());
        }
        public void Init(I2DPointArray_DG poles, IArrayDouble_DG weights, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic) {
            _ = poles ?? throw new ArgumentNullException(nameof(poles));
            _ = weights ?? throw new ArgumentNullException(nameof(weights));
            _ = knots ?? throw new ArgumentNullException(nameof(knots));
            _ = multiplicities ?? throw new ArgumentNullException(nameof(multiplicities));
            // Same layout as Init, with the weights handle inserted right after the poles handle.
            DgPi.DgPi_Voi_Int2Ptr4_118("IBSplineCurve2d_DG", m_iNative, "Init1", degree, periodic ? 1 : 0, (poles as _2DPointArray_DG)!.Handle(), (weights as ArrayDouble_DG)!.Handle(), (knots as ArrayDouble_DG)!.Handle(), (multiplicities as ArrayInt_DG)!.Handle());
        }
        public void InitFromPoints(I2DPointArray_DG points, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            // continuity is sent as its integer value alongside degreeMin and degreeMax, ahead of
            // tolerance, which is the only double here.
            DgPi.DgPi_Voi_Int3Dbl1Ptr1_76("IBSplineCurve2d_DG", m_iNative, nameof(InitFromPoints), degreeMin, degreeMax, (int)continuity, tolerance, (points as _2DPointArray_DG)!.Handle());
        }
        public void InitFromPoints(I2DPointArray_DG points, IArrayDouble_DG parameters, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            _ = parameters ?? throw new ArgumentNullException(nameof(parameters));
            DgPi.DgPi_Voi_Int3Dbl1Ptr2_77("IBSplineCurve2d_DG", m_iNative, "InitFromPoints1", degreeMin, degreeMax, (int)continuity, tolerance, (points as _2DPointArray_DG)!.Handle(), (parameters as ArrayDouble_DG)!.Handle());
        }
        public void InitFromPoints(I2DPointArray_DG points, double smoothingWeight0, double smoothingWeight1, double smoothingWeight2, int degreeMax, Continuity_DG continuity, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            // Only degreeMax is sent here, with no minimum degree. The three smoothing weights go
            // before tolerance, giving four doubles in the order weight0, weight1, weight2,
            // tolerance.
            DgPi.DgPi_Voi_Int2Dbl4Ptr1_78("IBSplineCurve2d_DG", m_iNative, "InitFromPoints2", degreeMax, (int)continuity, smoothingWeight0, smoothingWeight1, smoothingWeight2, tolerance, (points as _2DPointArray_DG)!.Handle());
        }
        public void Interpolate(I2DPointArray_DG points, bool periodic, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            DgPi.DgPi_Voi_Int1Dbl1Ptr1_79("IBSplineCurve2d_DG", m_iNative, nameof(Interpolate), periodic ? 1 : 0, tolerance, (points as _2DPointArray_DG)!.Handle());
        }
        public void Interpolate(I2DPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            _ = parameters ?? throw new ArgumentNullException(nameof(parameters));
            DgPi.DgPi_Voi_Int1Dbl1Ptr2_80("IBSplineCurve2d_DG", m_iNative, "Interpolate1", periodic ? 1 : 0, tolerance, (points as _2DPointArray_DG)!.Handle(), (parameters as ArrayDouble_DG)!.Handle());
        }
        public void Interpolate(I2DPointArray_DG points, T2DDg tangentStart, T2DDg tangentEnd, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            // The two end tangents are serialised as single T2DDg buffers rather than arrays. When
            // paramsOrNull is null, IntPtr.Zero is passed in its slot instead of a handle, so that
            // is the only optional argument.
            DgPi.DgPi_Voi_Int1Dbl1Ptr4_117("IBSplineCurve2d_DG", m_iNative, "Interpolate2", periodic ? 1 : 0, tolerance, (points as _2DPointArray_DG)!.Handle(), SerialiserDouble.Serialise(tangentStart), SerialiserDouble.Serialise(tangentEnd), paramsOrNull == null ? IntPtr.Zero : (paramsOrNull as ArrayDouble_DG)!.Handle());
        }
        public void Interpolate(I2DPointArray_DG points, I2DPointArray_DG tangents, IArrayBool_DG tangentFlags, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            _ = tangents ?? throw new ArgumentNullException(nameof(tangents));
            _ = tangentFlags ?? throw new ArgumentNullException(nameof(tangentFlags));
            // Unlike Interpolate2, the tangents come as a whole point array with an ArrayBool_DG
            // of flags beside it. Both overloads use the same DgPi entry point and are told apart
            // only by the name string.
            DgPi.DgPi_Voi_Int1Dbl1Ptr4_117("IBSplineCurve2d_DG", m_iNative, "Interpolate3", periodic ? 1 : 0, tolerance, (points as _2DPointArray_DG)!.Handle(), (tangents as _2DPointArray_DG)!.Handle(), (tangentFlags as ArrayBool_DG)!.Handle(), paramsOrNull == null ? IntPtr.Zero : (paramsOrNull as ArrayDouble_DG)!.Handle());
        }
        public int GetKnotCount() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, "GetKnotCount");
        }
        public double GetKnot(int index) {
            return DgPi.DgPi_Dbl_Int1_47("IBSplineCurve2d_DG", m_iNative, nameof(GetKnot), index);
        }
        public IArrayDouble_DG? GetKnots() {
            // A zero pointer becomes null; otherwise the result is a new ArrayDouble_DG over the
            // returned handle. GetMultiplicities, GetPoles, GetWeights and GetKnotSequence follow
            // the same pattern.
            var res = DgPi.DgPi_Ptr_Voi1_0("IBSplineCurve2d_DG", m_iNative, nameof(GetKnots));
            if (res == IntPtr.Zero)
                return null;
            return new ArrayDouble_DG(res);
        }
        public void SetKnot(int index, double knot) {
            DgPi.DgPi_Voi_Int1Dbl1_48("IBSplineCurve2d_DG", m_iNative, "SetKnot", index, knot);
        }
        public void SetKnot(int index, double knot, int multiplicity) {
            // The call sends index, multiplicity, then knot, so the last two are swapped relative
            // to the C# parameter order.
            DgPi.DgPi_Voi_Int2Dbl1_82("IBSplineCurve2d_DG", m_iNative, "SetKnot1", index, multiplicity, knot);
        }
        public void SetKnots(IArrayDouble_DG knots) {
            _ = knots ?? throw new ArgumentNullException(nameof(knots));
            DgPi.DgPi_Voi_Ptr1_32("IBSplineCurve2d_DG", m_iNative, nameof(SetKnots), (knots as ArrayDouble_DG)!.Handle());
        }
        public int GetMultiplicity(int indexKnot) {
            return (int)DgPi.DgPi_Int_Int1_11("IBSplineCurve2d_DG", m_iNative, nameof(GetMultiplicity), indexKnot);
        }
        public IArrayInt_DG? GetMultiplicities() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBSplineCurve2d_DG", m_iNative, nameof(GetMultiplicities));
            if (res == IntPtr.Zero)
                return null;
            return new ArrayInt_DG(res);
        }
        public void SetMultiplicity(int indexKnot, int multiplicity) {
            DgPi.DgPi_Voi_Int2_33("IBSplineCurve2d_DG", m_iNative, "SetMultiplicity", indexKnot, multiplicity);
        }
        public void SetMultiplicity(int indexKnot0, int indexKnot1, int multiplicity) {
            DgPi.DgPi_Voi_Int3_83("IBSplineCurve2d_DG", m_iNative, "SetMultiplicity1", indexKnot0, indexKnot1, multiplicity);
        }
        public int GetPoleCount() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, nameof(GetPoleCount));
        }
        public T2DDg? GetPole(int index) {
            // Unlike GetPoles, which wraps a native array handle, a single pole comes back through
            // SerialiserDouble as a nullable T2DDg.
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Int1_34("IBSplineCurve2d_DG", m_iNative, nameof(GetPole), index), true);
        }
        public I2DPointArray_DG? GetPoles() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBSplineCurve2d_DG", m_iNative, nameof(GetPoles));
            if (res == IntPtr.Zero)
                return null;
            return new _2DPointArray_DG(res);
        }
        public void SetPole(int index, T2DDg pt) {
            DgPi.DgPi_Voi_Int1Ptr1_35("IBSplineCurve2d_DG", m_iNative, "SetPole", index, SerialiserDouble.Serialise(pt));
        }
        public void SetPole(int index, T2DDg pt, double weight) {
            // The weight is the only double and is sent ahead of the serialised point.
            DgPi.DgPi_Voi_Int1Dbl1Ptr1_79("IBSplineCurve2d_DG", m_iNative, "SetPole1", index, weight, SerialiserDouble.Serialise(pt));
        }
        public double GetWeight(int indexPole) {
            return DgPi.DgPi_Dbl_Int1_47("IBSplineCurve2d_DG", m_iNative, nameof(GetWeight), indexPole);
        }
        public void SetWeight(int indexPole, double weight) {
            DgPi.DgPi_Voi_Int1Dbl1_48("IBSplineCurve2d_DG", m_iNative, "SetWeight", indexPole, weight);
        }
        public IArrayDouble_DG? GetWeights() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBSplineCurve2d_DG", m_iNative, nameof(GetWeights));
            if (res == IntPtr.Zero)
                return null;
            return new ArrayDouble_DG(res);
        }
        public bool IsClosed() {
            // Any non-zero native result reads as true, and IsPeriodic and IsRational convert the
            // same way.
            return DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, nameof(IsClosed)) != 0;
        }
        public bool IsPeriodic() {
            return DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, nameof(IsPeriodic)) != 0;
        }
        public void SetPeriodic(bool periodic) {
            DgPi.DgPi_Voi_Int1_14("IBSplineCurve2d_DG", m_iNative, "SetPeriodic", periodic ? 1 : 0);
        }
        public bool IsRational() {
            return DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, nameof(IsRational)) != 0;
        }
        public T2DDg? GetPoint(double u) {
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59("IBSplineCurve2d_DG", m_iNative, nameof(GetPoint), u), true);
        }
        public void GetJet1(double u, out T2DDg? pt, out T2DDg? v1) {
            // Two default T2DDg values are serialised to give the native call buffers for pt and
            // v1. Both are deserialised into the out parameters after the call.
            var pSer0 = SerialiserDouble.Serialise(new T2DDg());
            var pSer1 = SerialiserDouble.Serialise(new T2DDg());
            DgPi.DgPi_Voi_Dbl1Ptr2_73("IBSplineCurve2d_DG", m_iNative, nameof(GetJet1), u, pSer0, pSer1);
            pt = SerialiserDouble.DeSerialiseT2DDg(pSer0, true);
            v1 = SerialiserDouble.DeSerialiseT2DDg(pSer1, true);
        }
        public void GetJet2(double u, out T2DDg? pt, out T2DDg? v1, out T2DDg? v2) {
            // As in GetJet1, empty out-buffers for the point and the derivatives are read back
            // after the call.
            var pSer0 = SerialiserDouble.Serialise(new T2DDg());
            var pSer1 = SerialiserDouble.Serialise(new T2DDg());
            var pSer2 = SerialiserDouble.Serialise(new T2DDg());
            DgPi.DgPi_Voi_Dbl1Ptr3_84("IBSplineCurve2d_DG", m_iNative, nameof(GetJet2), u, pSer0, pSer1, pSer2);
            pt = SerialiserDouble.DeSerialiseT2DDg(pSer0, true);
            v1 = SerialiserDouble.DeSerialiseT2DDg(pSer1, true);
            v2 = SerialiserDouble.DeSerialiseT2DDg(pSer2, true);
        }
        public T2DDg? GetJetN(double u, int n) {
            // n is sent before u because integers are listed first. The result is a single
            // deserialised T2DDg, not the set of outputs that GetJet1 and GetJet2 return.
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Int1Dbl1_85("IBSplineCurve2d_DG", m_iNative, nameof(GetJetN), n, u), true);
        }
        public Continuity_DG GetContinuity() {
            // The native integer is cast straight to Continuity_DG, matching how InitFromPoints
            // sends continuity as (int)continuity.
            return (Continuity_DG)(int)DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, nameof(GetContinuity));
        }
        public double GetEndParameter(bool first) {
            // first is sent as 1, otherwise 0, and GetEndPoint and GetEndKnotIndex encode it the
            // same way.
            return DgPi.DgPi_Dbl_Int1_47("IBSplineCurve2d_DG", m_iNative, nameof(GetEndParameter), first ? 1 : 0);
        }
        public T2DDg? GetEndPoint(bool first) {
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Int1_34("IBSplineCurve2d_DG", m_iNative, nameof(GetEndPoint), first ? 1 : 0), true);
        }
        public void InsertKnot(double u, int multiplicity, double tolerance) {
            // multiplicity goes first as the only integer, followed by u and tolerance as doubles.
            DgPi.DgPi_Voi_Int1Dbl2_72("IBSplineCurve2d_DG", m_iNative, nameof(InsertKnot), multiplicity, u, tolerance);
        }
        public void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add) {
            _ = knots ?? throw new ArgumentNullException(nameof(knots));
            _ = multiplicities ?? throw new ArgumentNullException(nameof(multiplicities));
            // add is sent as 1 or 0, ahead of tolerance and the two array handles.
            DgPi.DgPi_Voi_Int1Dbl1Ptr2_80("IBSplineCurve2d_DG", m_iNative, nameof(InsertKnots), add ? 1 : 0, tolerance, (knots as ArrayDouble_DG)!.Handle(), (multiplicities as ArrayInt_DG)!.Handle());
        }
        public void RemoveKnot(int index, int multiplicity) {
            DgPi.DgPi_Voi_Int2_33("IBSplineCurve2d_DG", m_iNative, nameof(RemoveKnot), index, multiplicity);
        }
        public void Reverse() {
            DgPi.DgPi_Voi_Voi1_15("IBSplineCurve2d_DG", m_iNative, nameof(Reverse));
        }
        public void SetRange(double min, double max) {
            DgPi.DgPi_Voi_Dbl2_58("IBSplineCurve2d_DG", m_iNative, nameof(SetRange), min, max);
        }
        public void NormalizePeriodic(ref double u) {
            // u is copied into a one-element double buffer, passed by pointer, and element 0 is
            // read back into u afterwards. For example, with u = 7.5 the buffer starts as [7.5],
            // and u ends as whatever the buffer holds after the call.
            var uSer = SerialiserDouble.Serialise<double>(new double[] { u });
            DgPi.DgPi_Voi_Ptr1_32("IBSplineCurve2d_DG", m_iNative, nameof(NormalizePeriodic), uSer);
            u = SerialiserDouble.DeSerialiseIntPtr<double>(uSer, 1, true)![0];
        }
        public void SetOrigin(int indexKnot) {
            DgPi.DgPi_Voi_Int1_14("IBSplineCurve2d_DG", m_iNative, nameof(SetOrigin), indexKnot);
        }
        public void ModifyPoint(double u, T2DDg pt, int indexPoleFrom, int indexPoleTo, out int firstModifiedPole, out int lastModifiedPole) {
            // A two-int buffer receives firstModifiedPole and lastModifiedPole in that order. The
            // serialised pt follows it in the pointer group.
            var modPolesSer = SerialiserDouble.Serialise<int>(new int[2]);
            DgPi.DgPi_Voi_Int2Dbl1Ptr2_119("IBSplineCurve2d_DG", m_iNative, nameof(ModifyPoint), indexPoleFrom, indexPoleTo, u, modPolesSer, SerialiserDouble.Serialise(pt));
            (firstModifiedPole, lastModifiedPole) = SerialiserDouble.DeSerialiseIntPtr<int>(modPolesSer, 2, true)!;
        }
        public int ModifyPointAndTangent(double u, T2DDg pt, T2DDg? tangent, double tolerance, int startingCondition, int endingCondition) {
            // startingCondition and endingCondition go ahead of u and tolerance. The nullable
            // tangent is serialised as given, and the native integer result is returned as an int.
            return (int)DgPi.DgPi_Int_Int2Dbl2Ptr2_88("IBSplineCurve2d_DG", m_iNative, nameof(ModifyPointAndTangent), startingCondition, endingCondition, u, tolerance, SerialiserDouble.Serialise(pt), SerialiserDouble.Serialise(tangent));
        }
        public int GetEndKnotIndex(bool first) {
            return (int)DgPi.DgPi_Int_Int1_11("IBSplineCurve2d_DG", m_iNative, nameof(GetEndKnotIndex), first ? 1 : 0);
        }
        public IArrayDouble_DG? GetKnotSequence() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBSplineCurve2d_DG", m_iNative, nameof(GetKnotSequence));
            if (res == IntPtr.Zero)
                return null;
            return new ArrayDouble_DG(res);
        }
        public int GetKnotDistributionType() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBSplineCurve2d_DG", m_iNative, nameof(GetKnotDistributionType));
        }
        public void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition) {
            // Two ints are read back into i0 and i1 in that order. withKnotRepetition is sent as 1
            // or 0, ahead of u and tolerance.
            var indexSer = SerialiserDouble.Serialise<int>(new int[2]);
            DgPi.DgPi_Voi_Int1Dbl2Ptr1_120("IBSplineCurve2d_DG", m_iNative, nameof(FindParameter), withKnotRepetition ? 1 : 0, u, tolerance, indexSer);
            (i0, i1) = SerialiserDouble.DeSerialiseIntPtr<int>(indexSer, 2, true)!;
        }
    }
}
