using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native point lying on a model surface, with the entity and topological element
    /// it lies on. Elements are returned as plain handles; Query them for a specific interface.
    /// </summary>
    internal class SurfacePoint_DG : UnkPi, ISurfacePoint_DG, IUnk
    {
        #region Constructors

        public SurfacePoint_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ISurfacePoint_DG

        public PointDg GetLocation() =>
            SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("ISurfacePoint_DG", m_iNative, "GetLocation"), true);

        public IEntity_DG GetEntity()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ISurfacePoint_DG", m_iNative, "GetEntity");
            return p == IntPtr.Zero ? null : new Entity_DG(p);
        }

        public IUnk GetElement()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ISurfacePoint_DG", m_iNative, "GetElement");
            return p == IntPtr.Zero ? null : new UnkPi(p);
        }

        public EDim_DG GetElementDimension() =>
            (EDim_DG)(int)DgPi.DgPi_Int_Voi1_31("ISurfacePoint_DG", m_iNative, "GetElementDimension");

        public string GetElementType() =>
            DgPi.DgPi_Str_Voi1_13("ISurfacePoint_DG", m_iNative, "GetElementType");

        /// <summary>
        /// The overload taking a dimension goes to the native entry "GetElementType1".
        /// </summary>
        public string GetElementType(EDim_DG dim) =>
            DgPi.DgPi_Str_Int1_28("ISurfacePoint_DG", m_iNative, "GetElementType1", (int)dim);

        public IUnk GetParentElement(EDim_DG dim)
        {
            IntPtr p = DgPi.DgPi_Ptr_Int1_34("ISurfacePoint_DG", m_iNative, "GetParentElement", (int)dim);
            return p == IntPtr.Zero ? null : new UnkPi(p);
        }

        public int GetParentElementCount(EDim_DG dim) =>
            (int)DgPi.DgPi_Int_Int1_11("ISurfacePoint_DG", m_iNative, "GetParentElementCount", (int)dim);

        public int GetNormalCount() =>
            (int)DgPi.DgPi_Int_Voi1_31("ISurfacePoint_DG", m_iNative, "GetNormalCount");

        public VectDg GetNormal(int i) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int1_34("ISurfacePoint_DG", m_iNative, "GetNormal", i), true);

        /// <summary>
        /// The native side writes u, v into a two-double buffer and returns the dimension of the
        /// element the parameters refer to.
        /// </summary>
        public EDim_DG GetParameter(out T2DDg uv)
        {
            IntPtr pUv = SerialiserDouble.Serialise(new double[2]);
            long dim = DgPi.DgPi_Int_Ptr1_39("ISurfacePoint_DG", m_iNative, "GetParameter", pUv);
            uv = SerialiserDouble.DeSerialiseT2DDg(pUv, true);
            return (EDim_DG)(int)dim;
        }

        #endregion
    }
}
