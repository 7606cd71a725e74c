/*
 * Wraps a native Bezier surface behind IBezierSurface_DG, forwarding calls through DgPi with the
 * interface name, the handle m_iNative and a method name. Interface objects such as pole matrices,
 * weight matrices and frames cross as the handles of their wrapper classes. Value types such as
 * PointDg, VectDg and T2DDg cross as buffers made by SerialiserDouble.Serialise and are read back
 * by its DeSerialise methods. Returned native objects are wrapped in new wrapper instances, and a
 * zero pointer becomes null.
 */
using System;
using TELTALIA;

namespace ELBEZO
{
    class BezierSurface_DG : UnkPi, IBezierSurface_DG
    {
        public BezierSurface_DG(IntPtr iNative) : base(iNative) { }

        #region IBezierSurface_DG Members

        /// <summary>
        /// Initialises from poles alone; the overload below also takes weights and is sent under
        /// the method name Init1.
        /// </summary>
        public void Init(IPointMatrix_DG poles)
        {
            if (poles == null)
                throw new ArgumentNullException("poles");
            DgPi.DgPi_Voi_Ptr1_32("IBezierSurface_DG", m_iNative, "Init", (poles as PointMatrix_DG).Handle());
        }
        public void Init(IPointMatrix_DG poles, IMatrix_DG weights)
        {
            if (poles == null)
                throw new ArgumentNullException("poles");
            if (weights == null)
                throw new ArgumentNullException("weights");
            // Both arguments must be the concrete PointMatrix_DG and Matrix_DG wrappers, because
            // their handles are what the native call receives.
            DgPi.DgPi_Voi_Ptr2_50("IBezierSurface_DG", m_iNative, "Init1", (poles as PointMatrix_DG).Handle(), (weights as Matrix_DG).Handle());
        }
        public IPartialBezierProps_DG GetAxialProps(bool u)
        {
            // The bool is sent as 1 for true and 0 for false.
            IntPtr ptr=DgPi.DgPi_Ptr_Int1_34("IBezierSurface_DG", m_iNative, "GetAxialProps", Convert.ToInt32(u));
            if (ptr == IntPtr.Zero)
                return null;
            return new PartialBezierProps_DG(ptr);
        }
        public PairIntDg GetPoleMatrixSize()
        {
            // The native call returns a buffer of two ints, read in order as u then v and packed
            // into a PairIntDg.
            var (u, v) = SerialiserDouble.DeSerialiseIntPtr<int>(DgPi.DgPi_Ptr_Voi1_0("IBezierSurface_DG", m_iNative, "GetPoleMatrixSize"), 2, true);
            return new PairIntDg(u, v);
        }
        public PointDg GetPole(int indexU, int indexV)
        {
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int2_109("IBezierSurface_DG", m_iNative, "GetPole", indexU, indexV), true);
        }
        public void SetPole(int indexU, int indexV, PointDg point)
        {
            DgPi.DgPi_Voi_Int2Ptr1_55("IBezierSurface_DG", m_iNative, "SetPole", indexU, indexV, SerialiserDouble.Serialise(point));
        }
        public void SetPole(int indexU, int indexV, PointDg point, double weight)
        {
            // The weight is passed before the serialised point, the reverse of this method's
            // parameter order, and the call goes under the name SetPole1.
            DgPi.DgPi_Voi_Int2Dbl1Ptr1_130("IBezierSurface_DG", m_iNative, "SetPole1", indexU, indexV, weight, SerialiserDouble.Serialise(point));
        }
        public IPointMatrix_DG GetPoles()
        {
            IntPtr ptr=DgPi.DgPi_Ptr_Voi1_0("IBezierSurface_DG", m_iNative, "GetPoles");
            if (ptr == IntPtr.Zero)
                return null;
            return new PointMatrix_DG(ptr);
        }
        public double GetWeight(int indexU, int indexV)
        {
            return DgPi.DgPi_Dbl_Int2_110("IBezierSurface_DG", m_iNative, "GetWeight", indexU, indexV);
        }
        public void SetWeight(int indexU, int indexV, double weight)
        {
            DgPi.DgPi_Voi_Int2Dbl1_82("IBezierSurface_DG", m_iNative, "SetWeight", indexU, indexV, weight);
        }
        public IMatrix_DG GetWeights()
        {
            IntPtr ptr = DgPi.DgPi_Ptr_Voi1_0("IBezierSurface_DG", m_iNative, "GetWeights");
            if (ptr == IntPtr.Zero)
                return null;
            return new Matrix_DG(ptr);
        }
        public PointDg GetPoint(T2DDg uv)
        {
            // uv is serialised into a buffer for the call, and the returned buffer is read back as
            // a PointDg.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IBezierSurface_DG", m_iNative, "GetPoint", SerialiserDouble.Serialise(uv)), true);
        }
        public VectDg GetNormal(T2DDg uv)
        {
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("IBezierSurface_DG", m_iNative, "GetNormal", SerialiserDouble.Serialise(uv)), true);
        }
        public void GetJet(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v)
        {
            // Each output gets a buffer serialised from a default value; after the native GetJet1
            // call, results are read back from those same buffers in the order point, d1u, d1v.
            IntPtr ptrUv = SerialiserDouble.Serialise(uv);
            IntPtr ptrPoint = SerialiserDouble.Serialise(new PointDg());
            IntPtr ptrD1u = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD1v = SerialiserDouble.Serialise(new VectDg());
            DgPi.DgPi_Voi_Ptr4_136("IBezierSurface_DG", m_iNative, "GetJet1", ptrUv, ptrPoint, ptrD1u, ptrD1v);
            point = SerialiserDouble.DeSerialisePointDg(ptrPoint, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(ptrD1u, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(ptrD1v, true);
        }
        public void GetJet(
            T2DDg uv,
            out PointDg point, out VectDg d1u, out VectDg d1v, out VectDg d2u, out VectDg d2v, out VectDg d2uv)
        {
            // This follows the three-output form, with extra buffers for d2u, d2v and d2uv, and is
            // sent as GetJet2; the buffer order in the call must match the order in which they are
            // read back.
            IntPtr ptrUv = SerialiserDouble.Serialise(uv);
            IntPtr ptrPoint = SerialiserDouble.Serialise(new PointDg());
            IntPtr ptrD1u = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD1v = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD2u = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD2v = SerialiserDouble.Serialise(new VectDg());
            IntPtr ptrD2uv = SerialiserDouble.Serialise(new VectDg());
            DgPi.DgPi_Voi_Ptr7_149(
                "IBezierSurface_DG", m_iNative, "GetJet2",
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
            // The derivative orders Nu and Nv go first and the serialised uv last; the result is
            // read back as a single VectDg.
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int2Ptr1_104("IBezierSurface_DG", m_iNative, "GetJetN", Nu, Nv, SerialiserDouble.Serialise(uv)), true);
        }
        public ICurve_DG GetIsoCurve(bool u, double paramAt)
        {
            // The direction flag is sent as 1 or 0 together with paramAt; a zero pointer gives
            // null, otherwise a new Curve_DG.
            IntPtr ptr=DgPi.DgPi_Ptr_Int1Dbl1_85("IBezierSurface_DG", m_iNative, "GetIsoCurve", Convert.ToInt32(u), paramAt);
            if (ptr == IntPtr.Zero)
                return null;
            return new Curve_DG(ptr);
        }
        public void SwapUV()
        {
            DgPi.DgPi_Voi_Voi1_15("IBezierSurface_DG", m_iNative, "SwapUV");
        }
        public void Transform(IFrame_DG transform)
        {
            if (transform == null)
                throw new ArgumentNullException("transform");
            // transform must be a Frame_DG, whose handle is passed; nothing is returned.
            DgPi.DgPi_Voi_Ptr1_32("IBezierSurface_DG", m_iNative, "Transform", (transform as Frame_DG).Handle());
        }
        public IBezierSurface_DG Clone()
        {
            // Returns a separate BezierSurface_DG wrapper around the pointer the native call
            // returns, or null for a zero pointer.
            IntPtr ptr=DgPi.DgPi_Ptr_Voi1_0("IBezierSurface_DG", m_iNative, "Clone");
            if (ptr == IntPtr.Zero)
                return null;
            return new BezierSurface_DG(ptr);
        }
        #endregion
    }
}
