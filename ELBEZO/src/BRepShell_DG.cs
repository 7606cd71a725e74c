/*
 * Wraps a native shell handle so callers can create vertices and edges, list, add and remove
 * faces, ask whether a face is reversed, flip the shell's external side, and walk its faces with
 * foreach. Each member forwards to a DgPi entry point with the interface name, the handle in
 * m_iNative and a method name string. Any non-zero pointer that comes back is wrapped in a new
 * BRepVertex_DG, BRepEdge_DG, BRepFace_DG or ShapeArray_DG. BRepShellEnum steps through faces by
 * index using GetFaceCount and GetFace on the shell it was built from.
 */
using System.Collections;

namespace ELBEZO {
    internal class BRepShell_DG(nint iNative) : UnkPi(iNative), IBRepShell_DG {
        public IBRepVertex_DG? CreateVertex(double x, double y, double z) {
            var res = DgPi.DgPi_Ptr_Dbl3_121("IBRepShell_DG", m_iNative, nameof(CreateVertex), x, y, z);
            // A zero pointer from the native call is reported as null rather than as a wrapper
            // around an empty handle, and the other factory methods here follow the same rule.
            if (res == IntPtr.Zero)
                return null;
            return new BRepVertex_DG(res);
        }
        public IBRepEdge_DG? CreateEdge(IBRepVertex_DG vertex0, IBRepVertex_DG vertex1) {
            _ = vertex0 ?? throw new ArgumentNullException(nameof(vertex0));
            _ = vertex1 ?? throw new ArgumentNullException(nameof(vertex1));
            // Both vertices must be concrete BRepVertex_DG wrappers. For any other IBRepVertex_DG,
            // the as-cast yields null and Handle() throws NullReferenceException, even though the
            // explicit null checks above have passed.
            var res = DgPi.DgPi_Ptr_Ptr2_123("IBRepShell_DG", m_iNative, nameof(CreateEdge), (vertex0 as BRepVertex_DG)!.Handle(), (vertex1 as BRepVertex_DG)!.Handle());
            if (res == IntPtr.Zero)
                return null;
            return new BRepEdge_DG(res);
        }
        public int GetFaceCount() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBRepShell_DG", m_iNative, nameof(GetFaceCount));
        }
        public IBRepFace_DG? GetFace(int index) {
            var res = DgPi.DgPi_Ptr_Int1_34("IBRepShell_DG", m_iNative, nameof(GetFace), index);
            if (res == IntPtr.Zero)
                return null;
            return new BRepFace_DG(res);
        }
        public void AddFace(IBRepFace_DG face) {
            _ = face ?? throw new ArgumentNullException(nameof(face));
            DgPi.DgPi_Voi_Ptr1_32("IBRepShell_DG", m_iNative, nameof(AddFace), (face as BRepFace_DG)!.Handle());
        }
        public IBRepFace_DG? AddNewFace() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBRepShell_DG", m_iNative, nameof(AddNewFace));
            if (res == IntPtr.Zero)
                return null;
            return new BRepFace_DG(res);
        }
        public void RemoveFace(IBRepFace_DG face) {
            _ = face ?? throw new ArgumentNullException(nameof(face));
            DgPi.DgPi_Voi_Ptr1_32("IBRepShell_DG", m_iNative, nameof(RemoveFace), (face as BRepFace_DG)!.Handle());
        }
        public IShapeArray_DG? GetFaces() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBRepShell_DG", m_iNative, nameof(GetFaces));
            if (res == IntPtr.Zero)
                return null;
            return new ShapeArray_DG(res);
        }
        public bool IsFaceReversed(int indexFace) {
            // Any non-zero native result counts as reversed, and indexFace is passed through
            // without a range check.
            return DgPi.DgPi_Int_Int1_11("IBRepShell_DG", m_iNative, nameof(IsFaceReversed), indexFace) != 0;
        }
        public void SwapExternalSide() {
            DgPi.DgPi_Voi_Voi1_15("IBRepShell_DG", m_iNative, nameof(SwapExternalSide));
        }
        public IShapeArray_DG? GetEdges() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBRepShell_DG", m_iNative, nameof(GetEdges));
            if (res == IntPtr.Zero)
                return null;
            return new ShapeArray_DG(res);
        }
        public IShapeArray_DG? GetVertices() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBRepShell_DG", m_iNative, nameof(GetVertices));
            if (res == IntPtr.Zero)
                return null;
            return new ShapeArray_DG(res);
        }
        public IEnumerator GetEnumerator() {
            return new BRepShellEnum(this);
        }
    }
    internal class BRepShellEnum(BRepShell_DG o) : IEnumerator {
        /// <summary>
        /// The index starts at -1, so the first call moves to 0. The count is asked for again on
        /// each step, so a shell with zero faces makes the first call return false.
        /// </summary>
        public bool MoveNext() {
            ++m_ind;
            return m_ind < m_o.GetFaceCount();
        }
        public void Reset() {
            m_ind = -1;
        }
        object IEnumerator.Current => m_o.GetFace(m_ind)!;
        private BRepShell_DG m_o = o;
        private int m_ind = -1;
    }
}
