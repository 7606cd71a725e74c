/*
 * Exposes the edges of a native boundary through IBoundary_DG: an edge count, and for each edge
 * index a cover flag, a position and a Strip_DG wrapper. The wrapper is null when the native side
 * returns a zero pointer.
 */
using System;

namespace ELBEZO
{
    class Boundary_DG : UnkPi, IBoundary_DG
    {
        public Boundary_DG(IntPtr iNative) : base(iNative) { }

        #region IBoundary_DG Members

        public void CoverEdge(int nEdge, bool bCover)
        {
            // The cover flag is sent as 1 or 0, and GetCoverEdgeFlag treats any nonzero result as
            // true.
            DgPi.DgPi_Voi_Int2_33("IBoundary_DG", m_iNative, "CoverEdge", nEdge, Convert.ToInt32(bCover));
        }
        public bool GetCoverEdgeFlag(int nEdge)
        {
            return DgPi.DgPi_Int_Int1_11("IBoundary_DG", m_iNative, "GetCoverEdgeFlag", nEdge) != 0;
        }
        public int GetEdgeCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IBoundary_DG", m_iNative, "GetEdgeCount");
        }
        public double GetEdgePosition(int nEdge)
        {
            return DgPi.DgPi_Dbl_Int1_47("IBoundary_DG", m_iNative, "GetEdgePosition", nEdge);
        }
        public IStrip_DG GetEdge(int nEdge)
        {
            IntPtr ptr=DgPi.DgPi_Ptr_Int1_34("IBoundary_DG", m_iNative, "GetEdge", nEdge);
            if (ptr == IntPtr.Zero)
                return null;
            return new Strip_DG(ptr);
        }
        #endregion
    }
}
