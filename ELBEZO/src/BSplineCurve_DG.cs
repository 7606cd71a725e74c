/*
 * Exposes a native B-spline curve through the UnkPi handle m_iNative. Every member forwards to a
 * DgPi helper, naming the interface and a native method, and converts the result back. Bools go
 * out as 1 or 0, native integer results are narrowed to int, and any nonzero integer reads as
 * true. Arrays cross as handles of the concrete array wrappers, while points and vectors are
 * serialised into buffers and read back with SerialiserDouble. A curve is set up through an Init,
 * InitFromPoints or Interpolate overload and can then have its knots, multiplicities, poles and
 * weights queried, edited or evaluated. Same-named overloads reach native code under suffixed
 * names such as Init1 or Interpolate2.
 */
using System;

namespace ELBEZO
{
    internal class BSplineCurve_DG : UnkPi, IBSplineCurve_DG
    {
        public BSplineCurve_DG(IntPtr iNative) : base(iNative)       {      }

        public int Degree
        {
            // The native integer result is narrowed with a plain cast, so in the default unchecked
            // context a value beyond int range wraps instead of throwing.
            get { return (int)DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG), m_iNative, "GetDegree");}
            set { DgPi.DgPi_Voi_Int1_14(nameof(IBSplineCurve_DG), m_iNative, "SetDegree", value); }
        }

        public bool Periodic
        {
            // Any nonzero native value counts as periodic, not just 1.
            get { return DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG), m_iNative, "IsPeriodic") != 0L; }
            set { DgPi.DgPi_Voi_Int1_14(nameof(IBSplineCurve_DG), m_iNative, "SetPeriodic", value ? 1 : 0); }
        }

        public void Init(IPointArray_DG poles, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic)
        {
            if (poles is null)
                throw new ArgumentNullException(nameof(poles));
            if (knots is null)
                throw new ArgumentNullException(nameof(knots));
            if (multiplicities is null)
                throw new ArgumentNullException(nameof(multiplicities));
            // The helper takes its integer group before its pointers, so degree and the periodic
            // flag come first, followed by the poles, knots and multiplicities handles in that
            // order. Each array must be the concrete wrapper type, or the as cast yields null and
            // Handle() throws.
            DgPi.DgPi_Voi_Int2Ptr3_75(nameof(IBSplineCurve_DG), m_iNative, nameof(Init),
            degree, periodic ? 1 : 0,
            (poles as PointArray_DG).Handle(),
             (knots as ArrayDouble_DG).Handle(),
             (multiplicities as ArrayInt_DG).Handle());
        }

        public void Init(IPointArray_DG poles, IArrayDouble_DG weights, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic, bool checkRational)
        {
            if (poles is null)
                throw new ArgumentNullException(nameof(poles));
            if (weights is null)
                throw new ArgumentNullException(nameof(weights));
            if (knots is null)
                throw new ArgumentNullException(nameof(knots));
            if (multiplicities is null)
                throw new ArgumentNullException(nameof(multiplicities));
            // checkRational travels as a third integer flag, and the weights handle sits right
            // after poles, ahead of knots and multiplicities.
            DgPi.DgPi_Voi_Int3Ptr4_74(nameof(IBSplineCurve_DG), m_iNative, "Init1",
            degree, periodic ? 1 : 0, checkRational ? 1 : 0,
            (poles as PointArray_DG).Handle(),
             (weights as ArrayDouble_DG).Handle(),
             (knots as ArrayDouble_DG).Handle(),
             (multiplicities as ArrayInt_DG).Handle());
        }

        public void InitFromPoints(IPointArray_DG points, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance )
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            // continuity is passed as its underlying integer, so the enum values must line up with
            // what native code expects. degreeMin and degreeMax go through exactly as given.
            DgPi.DgPi_Voi_Int3Dbl1Ptr1_76(nameof(IBSplineCurve_DG), m_iNative, 
            nameof(InitFromPoints), degreeMin, degreeMax, (int)continuity, tolerance,
            (points as PointArray_DG).Handle());
        }

        public void InitFromPoints(IPointArray_DG points, IArrayDouble_DG parameters, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance )
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            if (parameters is null)
                throw new ArgumentNullException(nameof(parameters));
            DgPi.DgPi_Voi_Int3Dbl1Ptr2_77(nameof(IBSplineCurve_DG), m_iNative,
            "InitFromPoints1", degreeMin, degreeMax, (int)continuity, tolerance,
            (points as PointArray_DG).Handle(),
            (parameters as ArrayDouble_DG).Handle());
        }

        public void InitFromPoints(IPointArray_DG points, double smoothingWeight0, double smoothingWeight1, double smoothingWeight2, int degreeMax, Continuity_DG continuity, double tolerance)
        { 
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            // Arguments follow the helper's order of ints, then doubles, then the pointer:
            // degreeMax and continuity first, then the three smoothing weights, then tolerance.
            DgPi.DgPi_Voi_Int2Dbl4Ptr1_78(nameof(IBSplineCurve_DG),
           m_iNative, "InitFromPoints2",
           degreeMax, (int)continuity, smoothingWeight0, smoothingWeight1, smoothingWeight2, tolerance,
           (points as PointArray_DG).Handle());
        }

        public void Interpolate(IPointArray_DG points, bool periodic, double tolerance) 
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            // This uses the same native signature as the interpolator's Init and differs only in
            // the interface and method names sent.
            DgPi.DgPi_Voi_Int1Dbl1Ptr1_79(nameof(IBSplineCurve_DG),
               m_iNative, nameof(Interpolate),
               periodic ? 1 : 0, tolerance, (points as PointArray_DG).Handle());
        }

        public void Interpolate(IPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance)
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            if (parameters is null)
                throw new ArgumentNullException(nameof(parameters));
            // Interpolate1 adds the parameters handle directly after the points handle.
            DgPi.DgPi_Voi_Int1Dbl1Ptr2_80(nameof(IBSplineCurve_DG),
                m_iNative, "Interpolate1",
                periodic ? 1 : 0, tolerance,
                (points as PointArray_DG).Handle(),
                (parameters as ArrayDouble_DG).Handle());
        }

        public void Interpolate(IPointArray_DG points, VectDg tangentStart, VectDg tangentEnd, bool scale, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance) 
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            // The tangents are serialised into buffers because the helper accepts them only as
            // pointers.
            IntPtr tangentStartSer = SerialiserDouble.Serialise(tangentStart);
            IntPtr tangentEndSer = SerialiserDouble.Serialise(tangentEnd);
            // A null paramsOrNull is sent as IntPtr.Zero, the only argument here allowed to be
            // null. The four pointers go in the order points, start tangent, end tangent,
            // parameters.
            DgPi.DgPi_Voi_Int2Dbl1Ptr4_81(nameof(IBSplineCurve_DG),
                m_iNative, "Interpolate2",
                scale ? 1 : 0, periodic ? 1 : 0, tolerance,
                 (points as PointArray_DG).Handle(),
                 tangentStartSer, tangentEndSer, paramsOrNull is not null ? (paramsOrNull as ArrayDouble_DG).Handle() : IntPtr.Zero);
        }
        public void Interpolate(IPointArray_DG points, IPointArray_DG tangents, IArrayBool_DG tangentFlags, bool scale, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance) 
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            if (tangents is null)
                throw new ArgumentNullException(nameof(tangents));
            if (tangentFlags is null)
                throw new ArgumentNullException(nameof(tangentFlags));
            // This shares the Interpolate2 helper signature, but the two tangent buffers are
            // replaced by handles for the tangent array and the flag array, so tangentFlags must
            // be an ArrayBool_DG.
            DgPi.DgPi_Voi_Int2Dbl1Ptr4_81(nameof(IBSplineCurve_DG),
            m_iNative, "Interpolate3",
            scale ? 1 : 0, periodic ? 1 : 0, tolerance,
            (points as PointArray_DG).Handle(),
            (tangents as PointArray_DG).Handle(),
            (tangentFlags as ArrayBool_DG).Handle(),
            paramsOrNull is not null ? (paramsOrNull as ArrayDouble_DG).Handle() : IntPtr.Zero);
        }

        public int GetKnotCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG),
               m_iNative, nameof(GetKnotCount));
        }
        public double GetKnot(int index)
        {
            // No range check is made on index here; the value is passed straight to native code.
            return DgPi.DgPi_Dbl_Int1_47(nameof(IBSplineCurve_DG),
                m_iNative, nameof(GetKnot), index);
        }
        public IArrayDouble_DG GetKnots()
        {
            // A zero pointer gives null; otherwise a new ArrayDouble_DG wraps the native handle.
            // GetMultiplicities, GetPoles, GetWeights and GetKnotSequence follow the same pattern.
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineCurve_DG), m_iNative, nameof(GetKnots));
            if (p == IntPtr.Zero)
                return null;
            return new ArrayDouble_DG(p);
        }

        public void SetKnot(int index, double knot) 
        {
            DgPi.DgPi_Voi_Int1Dbl1_48(nameof(IBSplineCurve_DG),
              m_iNative, nameof(SetKnot), index, knot);
        }
        public void SetKnot(int index, double knot, int multiplicity)
        {
            // The helper's order puts ints before the double, so multiplicity is passed ahead of
            // knot even though the C# signature lists knot first.
            DgPi.DgPi_Voi_Int2Dbl1_82(nameof(IBSplineCurve_DG), m_iNative, "SetKnot1",
                index, multiplicity, knot);
        }
        public void SetKnots(IArrayDouble_DG knots) 
        {
            if (knots is null)
                throw new ArgumentNullException(nameof(knots));
            DgPi.DgPi_Voi_Ptr1_32(nameof(IBSplineCurve_DG),
                m_iNative, nameof(SetKnots),
                (knots as ArrayDouble_DG).Handle());
        }

        public int GetMultiplicity(int indexKnot)
        {
            return (int)DgPi.DgPi_Int_Int1_11(nameof(IBSplineCurve_DG),
               m_iNative, nameof(GetMultiplicity), indexKnot);
        }
        public IArrayInt_DG GetMultiplicities()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineCurve_DG), m_iNative, nameof(GetMultiplicities));
            if (p == IntPtr.Zero)
                return null;
            return new ArrayInt_DG(p);
        }
        public void SetMultiplicity(int indexKnot, int multiplicity)
        {
            // This uses the same two-int helper as RemoveKnot; only the method name sent tells
            // them apart.
            DgPi.DgPi_Voi_Int2_33(nameof(IBSplineCurve_DG),
             m_iNative,nameof(SetMultiplicity),indexKnot,multiplicity);
        }
        public void SetMultiplicity(int indexKnot0, int indexKnot1, int multiplicity)
        {
            // The three-int variant is sent as SetMultiplicity1, with both knot indices ahead of
            // multiplicity.
            DgPi.DgPi_Voi_Int3_83(nameof(IBSplineCurve_DG), m_iNative, "SetMultiplicity1",
                indexKnot0, indexKnot1, multiplicity);
        }

        public int GetPoleCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG),
                m_iNative, nameof(GetPoleCount));
        }
        public PointDg GetPole(int index)
        {
            // The returned pointer is turned into a PointDg by SerialiserDouble with no zero
            // check, unlike the array getters.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int1_34(nameof(IBSplineCurve_DG), m_iNative, nameof(GetPole), index), true);
        }
        public IPointArray_DG GetPoles()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineCurve_DG), m_iNative, nameof(GetPoles));
            if (p == IntPtr.Zero)
                return null;
            return new PointArray_DG(p);
        }
        public void SetPole(int index, PointDg pt)
        {
            // The point is serialised into a buffer, and its pointer goes after the index.
            IntPtr p = SerialiserDouble.Serialise(pt);
            DgPi.DgPi_Voi_Int1Ptr1_35(nameof(IBSplineCurve_DG),
                m_iNative,
                nameof(SetPole),
                index, p);
        }
        public void SetPole(int index, PointDg pt, double weight)
        {
            IntPtr p = SerialiserDouble.Serialise(pt);
            // This reuses the int, double, pointer helper, so weight sits between index and the
            // point buffer.
            DgPi.DgPi_Voi_Int1Dbl1Ptr1_79(nameof(IBSplineCurve_DG),
                m_iNative, "SetPole1",
                index, weight, p);          
        }

        public double GetWeight(int indexPole)
        {
            return DgPi.DgPi_Dbl_Int1_47(nameof(IBSplineCurve_DG),
              m_iNative,nameof(GetWeight), indexPole);
        }
        public void SetWeight(int indexPole, double weight)
        {
            DgPi.DgPi_Voi_Int1Dbl1_48(nameof(IBSplineCurve_DG), 
                m_iNative, nameof(SetWeight),
                indexPole, weight);
        }
        public IArrayDouble_DG GetWeights()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineCurve_DG),
                m_iNative, nameof(GetWeights));
            if (p == IntPtr.Zero)
                return null;
            return new ArrayDouble_DG(p);
        }

        public bool IsClosed()
        {
            return DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG), 
                m_iNative, nameof(IsClosed)) != 0L;
        }
        public bool IsRational()
        {
            return DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG),
               m_iNative, nameof(IsRational)) != 0L;
        }

        public PointDg GetPoint(double u)
        {
            // No range check is made on u here. The buffer native code returns is read back as a
            // PointDg.
            IntPtr p = DgPi.DgPi_Ptr_Dbl1_59(nameof(IBSplineCurve_DG),
              m_iNative,nameof(GetPoint), u);
            return SerialiserDouble.DeSerialisePointDg(p, true);
        }

        public void GetJet1(double u, out PointDg pt, out VectDg v1) 
        {
            // Zeroed PointDg and VectDg buffers are serialised first so native code has memory to
            // write into. The deserialise calls must come after the native call, since only then
            // do the buffers hold results.
            IntPtr ptSer = SerialiserDouble.Serialise(new PointDg());
            IntPtr v1Ser = SerialiserDouble.Serialise(new VectDg());
            DgPi.DgPi_Voi_Dbl1Ptr2_73(nameof(IBSplineCurve_DG), 
                m_iNative, nameof(GetJet1),
                u, ptSer, v1Ser);
            pt = SerialiserDouble.DeSerialisePointDg(ptSer, true);
            v1 = SerialiserDouble.DeSerialiseVectDg(v1Ser, true);
        }

        public void GetJet2(double u, out PointDg pt, out VectDg v1, out VectDg v2)
        {
            IntPtr ptSer = SerialiserDouble.Serialise(new PointDg());
            IntPtr v1Ser = SerialiserDouble.Serialise(new VectDg());
            IntPtr v2Ser = SerialiserDouble.Serialise(new VectDg());
            // After u, the buffers must follow the native order: point, first derivative, second
            // derivative.
            DgPi.DgPi_Voi_Dbl1Ptr3_84(nameof(IBSplineCurve_DG),
             m_iNative,nameof(GetJet2),
             u, ptSer, v1Ser, v2Ser);
            pt = SerialiserDouble.DeSerialisePointDg(ptSer, true);
            v1 = SerialiserDouble.DeSerialiseVectDg(v1Ser, true);
            v2 = SerialiserDouble.DeSerialiseVectDg(v2Ser, true);
        }

        public VectDg GetJetN(double u, int n)
        {
            // The helper takes the int before the double, so n goes ahead of u, the reverse of
            // this method's parameter order.
            IntPtr p = DgPi.DgPi_Ptr_Int1Dbl1_85(nameof(IBSplineCurve_DG),
                    m_iNative,nameof(GetJetN), n, u);
            return SerialiserDouble.DeSerialiseVectDg(p, true);
        }

        public Continuity_DG GetContinuity()
        {
            // The integer is cast straight to Continuity_DG. C# allows values that match no named
            // member, and nothing here validates it.
            return (Continuity_DG)DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG), 
                m_iNative,nameof(GetContinuity));            
        }

        public double GetEndParameter(bool first)
        {
            // first is sent as 1 for true and 0 for false. GetEndPoint and GetEndKnotIndex encode
            // it the same way.
            return DgPi.DgPi_Dbl_Int1_47(nameof(IBSplineCurve_DG), 
               m_iNative, nameof(GetEndParameter), first ? 1 : 0);
        }
        public PointDg GetEndPoint(bool first)
        {
            IntPtr p = DgPi.DgPi_Ptr_Int1_34(nameof(IBSplineCurve_DG),
               m_iNative, nameof(GetEndPoint), first ? 1 : 0);
            return SerialiserDouble.DeSerialisePointDg(p, true);
        }
        public void InsertKnot(double u, int multiplicity, double tolerance, bool add)
        {
            // add and multiplicity form the int group ahead of u and tolerance, in that order.
            DgPi.DgPi_Voi_Int2Dbl2_86(nameof(IBSplineCurve_DG),
                m_iNative, nameof(InsertKnot), add ? 1 : 0, multiplicity, u, tolerance);
        }
        public void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add)
        {
            if (knots is null)
                throw new ArgumentNullException(nameof(knots));
            if (multiplicities is null)
                throw new ArgumentNullException(nameof(multiplicities));
            // This reuses the Interpolate1 helper signature: add flag, tolerance, then the knots
            // and multiplicities handles.
            DgPi.DgPi_Voi_Int1Dbl1Ptr2_80(nameof(IBSplineCurve_DG),
                m_iNative, nameof(InsertKnots),
                add ? 1 : 0, tolerance, (knots as ArrayDouble_DG).Handle(), (multiplicities as ArrayInt_DG).Handle());
        }
        public void RemoveKnot(int index, int multiplicity)
        {
            DgPi.DgPi_Voi_Int2_33(nameof(IBSplineCurve_DG),
                m_iNative, nameof(RemoveKnot), index, multiplicity);
        }

        public void Reverse()
        {
            // Acts on the native curve in place and returns nothing.
            DgPi.DgPi_Voi_Voi1_15(nameof(IBSplineCurve_DG),
                m_iNative, nameof(Reverse));
        }

        public void SetRange(double min, double max)
        {
            // min and max go through as given, in that order.
            DgPi.DgPi_Voi_Dbl2_58(nameof(IBSplineCurve_DG),
                m_iNative, nameof(SetRange), min, max);
        }

        public void NormalizePeriodic(ref double u)
        {
            // u travels through a one-element double buffer that native code may overwrite, and
            // reading one element back updates the ref argument. For u = 2.5 the buffer holds
            // [2.5], and u stays 2.5 if native code leaves the buffer untouched.
            IntPtr p = SerialiserDouble.Serialise<double>(new double[]{ u });
            DgPi.DgPi_Voi_Ptr1_32(nameof(IBSplineCurve_DG), 
                m_iNative, nameof(NormalizePeriodic),
                p);
            u = SerialiserDouble.DeSerialiseIntPtr<double>(p, 1, true)[0];
        }

        public void SetOrigin(int indexKnot)
        {
            // The knot-index overload and the parameter overload are told apart as SetOrigin and
            // SetOrigin1.
            DgPi.DgPi_Voi_Int1_14(nameof(IBSplineCurve_DG),
             m_iNative, nameof(SetOrigin), indexKnot);
        }

        public void SetOrigin(double u, double tolerance)
        {
            DgPi.DgPi_Voi_Dbl2_58(nameof(IBSplineCurve_DG),
               m_iNative, "SetOrigin1", u, tolerance);
        }

        public void ModifyPoint(double u, PointDg pt, int indexPoleFrom, int indexPoleTo,
          out int firstModifiedPole, out int lastModifiedPole)
        {
            // A two-int buffer starting at {0, 0} receives the first and last modified pole
            // indices. indexPoleFrom and indexPoleTo travel as the ints, u as the double, and the
            // point and result buffers as pointers. If native code writes nothing, both outs come
            // back as 0.
            IntPtr p = SerialiserDouble.Serialise<int>(new int[]{ 0, 0 });
            DgPi.DgPi_Voi_Int2Dbl1Ptr2_119(nameof(IBSplineCurve_DG), m_iNative, nameof(ModifyPoint),
                   indexPoleFrom, indexPoleTo, u, SerialiserDouble.Serialise(pt), p);
            ArrayExtensions.Deconstruct<int>(SerialiserDouble.DeSerialiseIntPtr<int>(p, 2, true), out firstModifiedPole, out lastModifiedPole);
        }
      
        /// <summary>
        /// The integer result is returned as given; it is not interpreted here.
        /// </summary>
        public int ModifyPointAndTangent(double u, PointDg pt, VectDg tangent, double tolerance,
            int startingCondition, int endingCondition)
        {
            IntPtr ptSer = SerialiserDouble.Serialise(pt);
            IntPtr tangentSer = SerialiserDouble.Serialise(tangent);
            // startingCondition and endingCondition form the int group, followed by u and
            // tolerance, then the point and tangent buffers.
            return (int)DgPi.DgPi_Int_Int2Dbl2Ptr2_88(nameof(IBSplineCurve_DG),
                m_iNative,nameof(ModifyPointAndTangent),
                startingCondition, endingCondition,
                u, tolerance, ptSer, tangentSer);
        }

        public int GetEndKnotIndex(bool first)
        {
            return (int)DgPi.DgPi_Int_Int1_11(nameof(IBSplineCurve_DG),
               m_iNative, nameof(GetEndKnotIndex), first ? 1 : 0);
        }
        public IArrayDouble_DG GetKnotSequence()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineCurve_DG), m_iNative, nameof(GetKnotSequence));
            if (p == IntPtr.Zero)
                return null;
            return new ArrayDouble_DG(p);
        }
        public int GetKnotDistributionType()
        {
            // The distribution type is returned as a raw int with no enum mapping.
            return (int)DgPi.DgPi_Int_Voi1_31(nameof(IBSplineCurve_DG),
               m_iNative, nameof(GetKnotDistributionType));
        }

        public void FindParameter(double u, double tolerance, 
           out int i0, out int i1, bool withKnotRepetition)
        {
            // As in ModifyPoint, a two-int buffer starting at zero collects i0 and i1, and
            // withKnotRepetition goes as 1 or 0 ahead of u and tolerance. If native code writes
            // nothing, i0 and i1 are both 0.
            IntPtr p = SerialiserDouble.Serialise<int>(new int[]{ 0, 0 });
            DgPi.DgPi_Voi_Int1Dbl2Ptr1_120(nameof(IBSplineCurve_DG), 
                m_iNative, nameof(FindParameter),
                withKnotRepetition ? 1 : 0, u, tolerance, p);
            ArrayExtensions.Deconstruct<int>(SerialiserDouble.DeSerialiseIntPtr<int>(p, 2, true), out i0, out i1);
        }   

    }//BSplineCurve_DG

}
