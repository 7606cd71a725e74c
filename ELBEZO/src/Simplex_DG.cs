/*
 * Wraps a native simplex and reads its corners, normals, edges and neighbouring simplices through
 * DgPi calls. Normals come back either as a VectDg that SerialiserDouble builds from a returned
 * pointer, or as three out doubles filled through a buffer that this code allocates. Edges and
 * neighbours are wrapped in new VertexSegment_DG and Simplex_DG objects, or null for a zero
 * handle.
 */
using System;

namespace ELBEZO
{
    internal class Simplex_DG : UnkPi, ISimplex_DG, IUnk
    {
        #region Constructors

        public Simplex_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ISimplex_DG

        /// <summary>
        /// The native integer result is turned into UInt64 by a plain cast.
        /// </summary>
        public UInt64 GetVertexPosition(int corner) =>
            (UInt64)DgPi.DgPi_Int_Int1_11("ISimplex_DG", m_iNative, "GetVertexPosition", corner);

        public VectDg GetFaceNormal()
        {
            var pFaceNormal = DgPi.DgPi_Ptr_Voi1_0("ISimplex_DG", m_iNative, "GetFaceNormal");
            return SerialiserDouble.DeSerialiseVectDg(pFaceNormal, true);
        }

        public void GetFaceNormal(out double vx, out double vy, out double vz)
        {
            // A three-double buffer is serialised first so that native code has a place to write
            // x, y and z. The same pointer is then read back into the out parameters.
            var pr = SerialiserDouble.Serialise(new double[3]);
            DgPi.DgPi_Voi_Ptr1_32("ISimplex_DG", m_iNative, "GetFaceNormal1", pr);
            (vx, vy, vz) = SerialiserDouble.DeSerialiseIntPtr<double>(pr, 3, true);
        }

        public VectDg GetNormal(int corner)
        {
            var pNormal = DgPi.DgPi_Ptr_Int1_34("ISimplex_DG", m_iNative, "GetNormal", corner);
            return SerialiserDouble.DeSerialiseVectDg(pNormal, true);
        }

        public void GetNormal(int corner, out double vx, out double vy, out double vz)
        {
            var pr = SerialiserDouble.Serialise(new double[3]);
            // Uses the same buffer pattern as the face-normal overload, with the corner passed
            // before the buffer pointer.
            DgPi.DgPi_Voi_Int1Ptr1_35("ISimplex_DG", m_iNative, "GetNormal1", corner, pr);
            (vx, vy, vz) = SerialiserDouble.DeSerialiseIntPtr<double>(pr, 3, true);
        }

        public int GetNormalIndex(int corner) =>
            (int)DgPi.DgPi_Int_Int1_11("ISimplex_DG", m_iNative, "GetNormalIndex", corner);

        public void SetNormalIndex(int corner, int index)
        {
            DgPi.DgPi_Voi_Int2_33("ISimplex_DG", m_iNative, "SetNormalIndex", corner, index);
        }

        public IVertexSegment_DG GetEdge(int side)
        {
            var pEdge = DgPi.DgPi_Ptr_Int1_34("ISimplex_DG", m_iNative, "GetEdge", side);
            if (pEdge == IntPtr.Zero)
            {
                return null;
            }

            return new VertexSegment_DG(pEdge);
        }

        public ISimplex_DG GetAdjacentSimplex(int side)
        {
            var pAdjacentSimplex =
                DgPi.DgPi_Ptr_Int1_34("ISimplex_DG", m_iNative, "GetAdjacentSimplex", side);
            if (pAdjacentSimplex == IntPtr.Zero)
            {
                return null;
            }

            return new Simplex_DG(pAdjacentSimplex);
        }

        public bool IsInteriorSimplex() =>
            DgPi.DgPi_Int_Voi1_31("ISimplex_DG", m_iNative, "IsInteriorSimplex") != 0;

        #endregion
    }
}
