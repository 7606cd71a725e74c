using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native mesh segment joining two vertices; ends and adjacent simplices come back as
    /// new proxies, or null when the native side returns none.
    /// </summary>
    internal class VertexSegment_DG : UnkPi, IVertexSegment_DG, IUnk
    {
        #region Constructors

        public VertexSegment_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region IVertexSegment_DG

        public IVertex_DG GetEnd(int end)
        {
            IntPtr p = DgPi.DgPi_Ptr_Int1_34("IVertexSegment_DG", m_iNative, "GetEnd", end);
            return p == IntPtr.Zero ? null : new Vertex_DG(p);
        }

        public ISimplex_DG GetAdjacentSimplex(int side)
        {
            IntPtr p = DgPi.DgPi_Ptr_Int1_34("IVertexSegment_DG", m_iNative, "GetAdjacentSimplex", side);
            return p == IntPtr.Zero ? null : new Simplex_DG(p);
        }

        public bool IsInterior() =>
            DgPi.DgPi_Int_Voi1_31("IVertexSegment_DG", m_iNative, "IsInterior") != 0;

        #endregion
    }
}
