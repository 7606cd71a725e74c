/*
 * Wraps a native B-spline surface handle m_iNative the way the curve wrapper does, but addresses
 * poles and weights by a U and V index pair and evaluates at a T2DDg parameter serialised into a
 * buffer. Init sends the degrees and periodic flags for both directions together with handles for
 * the pole matrix, the optional weight matrix, and the knot and multiplicity arrays. Getters wrap
 * native pointers in PointMatrix_DG, Matrix_DG, PartialSplineProps_DG or Curve_DG, returning null
 * for a zero pointer. Evaluation methods read returned or filled buffers back into points and
 * vectors.
 */
using System;
using TELTALIA;

namespace ELBEZO
{
    internal class BSplineSurface_DG : UnkPi, IBSplineSurface_DG
    {
        public BSplineSurface_DG(IntPtr iNative) : base(iNative)       {      }

        public void Init(IPointMatrix_DG poles, IArrayDouble_DG knotsU, IArrayDouble_DG knotsV, 
              IArrayInt_DG multiplicitiesU, IArrayInt_DG multiplicitiesV, 
              int degreeU, int degreeV, bool periodicU, bool periodicV)
        {
            if (poles is null)
                throw new ArgumentNullException(nameof(poles));
            if (knotsU is null)
                throw new ArgumentNullException(nameof(knotsU));
            if (knotsV is null)
                throw new ArgumentNullException(nameof(knotsV));
            if (multiplicitiesU is null)
                throw new ArgumentNullException(nameof(multiplicitiesU));
            if (multiplicitiesV is null)
                throw new ArgumentNullException(nameof(multiplicitiesV));
            // The handles go in the order poles, knotsU, knotsV, multiplicitiesU, multiplicitiesV,
            // after the four ints degreeU, degreeV, periodicU, periodicV. poles must be a
            // PointMatrix_DG, or the as cast yields null and Handle() throws.
            DgPi.DgPi_Voi_Int4Ptr5_132(nameof(IBSplineSurface_DG), m_iNative, nameof(Init),
            degreeU, degreeV, periodicU ? 1 : 0, periodicV ? 1 : 0,   
            (poles as PointMatrix_DG).Handle(),   
            (knotsU as ArrayDouble_DG).Handle(),
            (knotsV as ArrayDouble_DG).Handle(),
            (multiplicitiesU as ArrayInt_DG).Handle(),
            (multiplicitiesV as ArrayInt_DG).Handle());
        }

        public void Init(IPointMatrix_DG poles, IMatrix_DG weights,  IArrayDouble_DG knotsU, IArrayDouble_DG knotsV, 
             IArrayInt_DG multiplicitiesU, IArrayInt_DG multiplicitiesV, 
             int degreeU, int degreeV, bool periodicU, bool periodicV)
        {
            if (poles is null)
                throw new ArgumentNullException(nameof(poles));
            if (weights is null)
                throw new ArgumentNullException(nameof(weights));
            if (knotsU is null)
                throw new ArgumentNullException(nameof(knotsU));
            if (knotsV is null)
                throw new ArgumentNullException(nameof(knotsV));
            if (multiplicitiesU is null)
                throw new ArgumentNullException(nameof(multiplicitiesU));
            if (multiplicitiesV is null)
                throw new ArgumentNullException(nameof(multiplicitiesV));
            // The weights handle sits between poles and knotsU and must come from a Matrix_DG.
            DgPi.DgPi_Voi_Int4Ptr6_133(nameof(IBSplineSurface_DG), m_iNative, "Init1",
            degreeU, degreeV, periodicU ? 1 : 0, periodicV ? 1 : 0,
            (poles as PointMatrix_DG).Handle(),
            (weights as Matrix_DG).Handle(),
            (knotsU as ArrayDouble_DG).Handle(),
            (knotsV as ArrayDouble_DG).Handle(),
            (multiplicitiesU as ArrayInt_DG).Handle(),
            (multiplicitiesV as ArrayInt_DG).Handle());
        }

        public IPartialSplineProps_DG GetAxialSplineProps(bool u)
        {
            // u is sent as 1 for true and 0 for false to pick which direction's properties are
            // fetched.
            IntPtr p = DgPi.DgPi_Ptr_Int1_34(nameof(IBSplineSurface_DG),
               m_iNative, nameof(GetAxialSplineProps), u ? 1 : 0);
            if (p == IntPtr.Zero)
                return null;
            return new PartialSplineProps_DG(p);
        }
        public PairIntDg GetPoleMatrixSize()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineSurface_DG), m_iNative, nameof(GetPoleMatrixSize));
            // The size pair is read straight from the returned buffer, with no zero-pointer check
            // before deserialising.
            return SerialiserDouble.DeSerialisePairIntDg(p, true);
        }
        public PointDg GetPole(int indexU, int indexV)
        {
            // indexU and indexV go as the two ints, and the pole comes back as a buffer read into
            // a PointDg.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int2_109(nameof(IBSplineSurface_DG), m_iNative, nameof(GetPole), indexU, indexV), true);
        }
        public void SetPole(int indexU, int indexV, PointDg point)
        {
            DgPi.DgPi_Voi_Int2Ptr1_55(nameof(IBSplineSurface_DG), m_iNative, nameof(SetPole),
                indexU, indexV, SerialiserDouble.Serialise(point));
        }
        public void SetPole(int indexU, int indexV, PointDg point, double weight)
        {
            // SetPole1 passes the weight as the single double, between the two indices and the
            // point buffer.
            DgPi.DgPi_Voi_Int2Dbl1Ptr1_130(nameof(IBSplineSurface_DG), m_iNative, "SetPole1",
                indexU, indexV, weight, SerialiserDouble.Serialise(point));
        }
        public IPointMatrix_DG GetPoles()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineSurface_DG), m_iNative, nameof(GetPoles));
            if (p == IntPtr.Zero)
                return null;
            return new PointMatrix_DG(p);
        }
        public double GetWeight(int indexU, int indexV)
        {
            return DgPi.DgPi_Dbl_Int2_110(nameof(IBSplineSurface_DG),
                m_iNative,nameof(GetWeight),
                indexU, indexV);
        }
        public void SetWeight(int indexU, int indexV, double weight)
        {
            DgPi.DgPi_Voi_Int2Dbl1_82(nameof(IBSplineSurface_DG),
              m_iNative, nameof(SetWeight),
              indexU,indexV, weight);
        }
        public IMatrix_DG GetWeights()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineSurface_DG), m_iNative, nameof(GetWeights));
            if (p == IntPtr.Zero)
                return null;
            return new Matrix_DG(p);
        }

        public PointDg GetPoint(T2DDg uv)
        {
            // The uv pair is serialised into its own buffer because the helper takes only
            // pointers; GetNormal follows the same pattern.
            IntPtr p = SerialiserDouble.Serialise(uv);
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36(
                nameof(IBSplineSurface_DG), m_iNative, nameof(GetPoint),p), true);
        }
        public VectDg GetNormal(T2DDg uv)
        {
            IntPtr p = SerialiserDouble.Serialise(uv);
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36(
                nameof(IBSplineSurface_DG), m_iNative, nameof(GetNormal), p), true);
        }

        /// <summary>
        /// Each out value gets its own zeroed buffer. The buffers after uv must match the native
        /// order: point, d1u, d1v.
        /// </summary>
        public void GetJet1(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v)
        {
            IntPtr ptrUv = SerialiserDouble.Serialise(uv);
            IntPtr ptrPoint = SerialiserDouble.Serialise(new PointDg());
            IntPtr ptrD1u = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD1v = SerialiserDouble.Serialise(new VectDg());
            DgPi.DgPi_Voi_Ptr4_136(nameof(IBSplineSurface_DG), m_iNative, nameof(GetJet1),
                ptrUv, ptrPoint, ptrD1u, ptrD1v);
            point = SerialiserDouble.DeSerialisePointDg(ptrPoint, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(ptrD1u, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(ptrD1v, true);
        }
        public void GetJet2(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v, 
            out VectDg d2u, out VectDg d2v, out VectDg d2uv) 
        {
            IntPtr ptrUv = SerialiserDouble.Serialise(uv);
            // Six zeroed output buffers follow uv in the order point, d1u, d1v, d2u, d2v, d2uv.
            // Each is read back only after the native call has filled it.
            IntPtr ptrPoint = SerialiserDouble.Serialise(new PointDg());
            IntPtr ptrD1u = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD1v = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD2u = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD2v = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD2uv = SerialiserDouble.Serialise(new VectDg());
            DgPi.DgPi_Voi_Ptr7_149(nameof(IBSplineSurface_DG), m_iNative, nameof(GetJet2),
              ptrUv, ptrPoint, ptrD1u, ptrD1v, ptrD2u, ptrD2v, ptrD2uv);
            point = SerialiserDouble.DeSerialisePointDg(ptrPoint, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(ptrD1u, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(ptrD1v, true);
            d2u = SerialiserDouble.DeSerialiseVectDg(ptrD2u, true);
            d2v = SerialiserDouble.DeSerialiseVectDg(ptrD2v, true);
            d2uv = SerialiserDouble.DeSerialiseVectDg(ptrD2uv, true);
        }
        public VectDg GetJetN(T2DDg uv, int Nu, int Nv)
        {
            IntPtr ptrUv = SerialiserDouble.Serialise(uv);
            // Nu and Nv form the int group ahead of the uv buffer.
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int2Ptr1_104(nameof(IBSplineSurface_DG), m_iNative, nameof(GetJetN), 
                Nu, Nv, ptrUv), true);
        }

        public ICurve_DG GetIsoCurve(bool u, double paramAt)
        {
            // u is sent as 1 or 0, and paramAt gives where the iso curve is taken. A zero pointer
            // gives null; otherwise the result is a general Curve_DG wrapper.
            IntPtr p = DgPi.DgPi_Ptr_Int1Dbl1_85(nameof(IBSplineSurface_DG), m_iNative, nameof(GetIsoCurve),
                u ? 1 : 0, paramAt);
            if (p == IntPtr.Zero)
                return null;            
            return new Curve_DG(p);
        }
        public void ModifyPoint(T2DDg uv, PointDg point, 
         ref int firstIndexU, ref int lastIndexU, ref int firstIndexV, ref int lastIndexV)
        {
            // Unlike the curve version, the buffer starts with the caller's four index values, so
            // native code receives them as input. After the call all four refs are overwritten
            // from the buffer in the order firstIndexU, lastIndexU, firstIndexV, lastIndexV. If
            // native code leaves the buffer alone, refs of 1, 3, 0, 2 stay 1, 3, 0, 2.
            IntPtr p = SerialiserDouble.Serialise<int>(new int[]{ firstIndexU, lastIndexU, firstIndexV, lastIndexV });
            DgPi.DgPi_Voi_Ptr3_43(nameof(IBSplineSurface_DG), m_iNative, nameof(ModifyPoint),
                SerialiserDouble.Serialise(uv), SerialiserDouble.Serialise(point), p);
            ArrayExtensions.Deconstruct<int>(SerialiserDouble.DeSerialiseIntPtr<int>(p, 4, true),
                out firstIndexU, out lastIndexU, out firstIndexV, out lastIndexV);
        }

        public void SwapUV()
        {
            // Swaps the surface's parameter directions in place on the native side and returns
            // nothing.
            DgPi.DgPi_Voi_Voi1_15(nameof(IBSplineSurface_DG), m_iNative, nameof(SwapUV));
        }

    }//BSplineSurface_DG

}
