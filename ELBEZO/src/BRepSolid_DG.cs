/*
 * Wraps native solid, vertex and wire handles the same way as the shell wrapper. Each member
 * forwards to a DgPi entry point with the interface name, m_iNative and a method name string, and
 * turns non-zero pointers into new wrapper objects while a zero pointer becomes null. A solid
 * exposes one outer shell and an indexed list of inner shells. A wire exposes indexed vertices and
 * edges, can grow edge by edge or vertex by vertex, and can be closed or rebuilt from a point
 * array. BRepSolidEnum and BRepWireEnum step an index from -1 and re-read the count and the item
 * from their owner on every move.
 */
using System.Collections;

namespace ELBEZO {
    internal class BRepSolid_DG(nint iNative) : UnkPi(iNative), IBRepSolid_DG {
        public IBRepShell_DG? GetOuterShell(bool create) {
            // create is sent as 1 or 0. If the native call returns a zero pointer the method
            // returns null, so callers passing false must be ready for null.
            var res = DgPi.DgPi_Ptr_Int1_34("IBRepSolid_DG", m_iNative, nameof(GetOuterShell), create ? 1 : 0);
            if (res == IntPtr.Zero)
                return null;
            return new BRepShell_DG(res);
        }
        public void SetOuterShell(IBRepShell_DG shell) {
            _ = shell ?? throw new ArgumentNullException(nameof(shell));
            DgPi.DgPi_Voi_Ptr1_32("IBRepSolid_DG", m_iNative, nameof(SetOuterShell), (shell as BRepShell_DG)!.Handle());
        }
        public int GetInnerShellCount() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBRepSolid_DG", m_iNative, nameof(GetInnerShellCount));
        }
        public IBRepShell_DG? GetInnerShell(int index) {
            var res = DgPi.DgPi_Ptr_Int1_34("IBRepSolid_DG", m_iNative, nameof(GetInnerShell), index);
            if (res == IntPtr.Zero)
                return null;
            return new BRepShell_DG(res);
        }
        public void AddInnerShell(IBRepShell_DG shell) {
            _ = shell ?? throw new ArgumentNullException(nameof(shell));
            DgPi.DgPi_Voi_Ptr1_32("IBRepSolid_DG", m_iNative, nameof(AddInnerShell), (shell as BRepShell_DG)!.Handle());
        }
        public IBRepShell_DG? AddNewInnerShell() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBRepSolid_DG", m_iNative, nameof(AddNewInnerShell));
            if (res == IntPtr.Zero)
                return null;
            return new BRepShell_DG(res);
        }
        public void RemoveShell(IBRepShell_DG shell) {
            _ = shell ?? throw new ArgumentNullException(nameof(shell));
            DgPi.DgPi_Voi_Ptr1_32("IBRepSolid_DG", m_iNative, nameof(RemoveShell), (shell as BRepShell_DG)!.Handle());
        }
        public IEnumerator GetEnumerator() {
            return new BRepSolidEnum(this);
        }
    }
    internal class BRepSolidEnum(BRepSolid_DG o) : IEnumerator {
        public bool MoveNext() {
            ++m_ind;
            return m_ind < m_o.GetInnerShellCount();
        }
        public void Reset() {
            m_ind = -1;
        }
        /// <summary>
        /// Only inner shells are enumerated, so the outer shell from GetOuterShell is not part of
        /// this sequence. Each read of Current makes a fresh BRepShell_DG, and the ! only silences
        /// the compiler, so a zero pointer from GetInnerShell still gives null.
        /// </summary>
        object IEnumerator.Current => m_o.GetInnerShell(m_ind)!;
        private BRepSolid_DG m_o = o;
        private int m_ind = -1;
    }
    internal class BRepVertex_DG(nint iNative) : UnkPi(iNative), IBRepVertex_DG {
        public PointDg Position {
            // The property uses the native names GetPosition1 and SetPosition1, which are separate
            // from the GetPosition and SetPosition methods below. It moves the point as one
            // serialised PointDg rather than three doubles.
            get => SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("IBRepVertex_DG", m_iNative, "GetPosition1"), true)!;
            set => DgPi.DgPi_Voi_Ptr1_32("IBRepVertex_DG", m_iNative, "SetPosition1", SerialiserDouble.Serialise(value));
        }
        public void GetPosition(out double x, out double y, out double z) {
            // A three-double buffer is serialised first so the native call has somewhere to write.
            // Its contents are then read back and split into x, y and z in that order.
            var pPosition = SerialiserDouble.Serialise<double>(new double[3]);
            DgPi.DgPi_Voi_Ptr1_32("IBRepVertex_DG", m_iNative, nameof(GetPosition), pPosition);
            (x, y, z) = SerialiserDouble.DeSerialiseIntPtr<double>(pPosition, 3, true);
        }
        public void SetPosition(double x, double y, double z) {
            DgPi.DgPi_Voi_Dbl3_42("IBRepVertex_DG", m_iNative, nameof(SetPosition), x, y, z);
        }
    }
    internal class BRepWire_DG(nint iNative) : UnkPi(iNative), IBRepWire_DG {
        public int GetVertexCount() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBRepWire_DG", m_iNative, nameof(GetVertexCount));
        }
        public IBRepVertex_DG? GetVertex(int index) {
            var res = DgPi.DgPi_Ptr_Int1_34("IBRepWire_DG", m_iNative, nameof(GetVertex), index);
            if (res == IntPtr.Zero)
                return null;
            return new BRepVertex_DG(res);
        }
        public int GetEdgeCount() {
            return (int)DgPi.DgPi_Int_Voi1_31("IBRepWire_DG", m_iNative, nameof(GetEdgeCount));
        }
        public IBRepEdge_DG? GetEdge(int index) {
            var res = DgPi.DgPi_Ptr_Int1_34("IBRepWire_DG", m_iNative, nameof(GetEdge), index);
            if (res == IntPtr.Zero)
                return null;
            return new BRepEdge_DG(res);
        }
        public IBRepEdge_DG? AddNewEdge(bool tail) {
            // tail is sent as 1 or 0, and a non-zero returned pointer is wrapped as the new edge.
            var res = DgPi.DgPi_Ptr_Int1_34("IBRepWire_DG", m_iNative, nameof(AddNewEdge), tail ? 1 : 0);
            if (res == IntPtr.Zero)
                return null;
            return new BRepEdge_DG(res);
        }
        public bool AddEdge(IBRepEdge_DG edge) {
            _ = edge ?? throw new ArgumentNullException(nameof(edge));
            // The result is false only when the native call returns zero; any other value reads as
            // true.
            return DgPi.DgPi_Int_Ptr1_39("IBRepWire_DG", m_iNative, nameof(AddEdge), (edge as BRepEdge_DG)!.Handle()) != 0;
        }
        public IBRepEdge_DG? AddVertex(IBRepVertex_DG vertex) {
            _ = vertex ?? throw new ArgumentNullException(nameof(vertex));
            var res = DgPi.DgPi_Ptr_Ptr1_36("IBRepWire_DG", m_iNative, nameof(AddVertex), (vertex as BRepVertex_DG)!.Handle());
            if (res == IntPtr.Zero)
                return null;
            return new BRepEdge_DG(res);
        }
        public bool IsClosed() {
            return DgPi.DgPi_Int_Voi1_31("IBRepWire_DG", m_iNative, nameof(IsClosed)) != 0;
        }
        public IBRepEdge_DG? CloseWire() {
            var res = DgPi.DgPi_Ptr_Voi1_0("IBRepWire_DG", m_iNative, nameof(CloseWire));
            if (res == IntPtr.Zero)
                return null;
            return new BRepEdge_DG(res);
        }
        public void InitFromPoints(IPointArray_DG points, bool closed) {
            _ = points ?? throw new ArgumentNullException(nameof(points));
            // The closed flag is passed ahead of the array handle because this call lists integers
            // before pointers. points must be a PointArray_DG, or Handle() throws on the null from
            // the as-cast.
            DgPi.DgPi_Voi_Int1Ptr1_35("IBRepWire_DG", m_iNative, nameof(InitFromPoints), closed ? 1 : 0, (points as PointArray_DG)!.Handle());
        }
        public ThreeState_DG IsEdgeReversed(int index) {
            // The native integer is cast straight to ThreeState_DG, so the answer has three
            // possible values instead of a bool. Integers outside the enum's members pass through
            // the cast unchanged.
            return (ThreeState_DG)(int)DgPi.DgPi_Int_Int1_11("IBRepWire_DG", m_iNative, nameof(IsEdgeReversed), index);
        }
        public int FindVertex(IBRepVertex_DG vertex) {
            _ = vertex ?? throw new ArgumentNullException(nameof(vertex));
            return (int)DgPi.DgPi_Int_Ptr1_39("IBRepWire_DG", m_iNative, nameof(FindVertex), (vertex as BRepVertex_DG)!.Handle());
        }
        public int FindEdge(IBRepEdge_DG edge) {
            _ = edge ?? throw new ArgumentNullException(nameof(edge));
            return (int)DgPi.DgPi_Int_Ptr1_39("IBRepWire_DG", m_iNative, nameof(FindEdge), (edge as BRepEdge_DG)!.Handle());
        }
        public IEnumerator GetEnumerator() {
            return new BRepWireEnum(this);
        }
    }
    internal class BRepWireEnum(BRepWire_DG o) : IEnumerator {
        public bool MoveNext() {
            ++m_ind;
            return m_ind < m_o.GetEdgeCount();
        }
        public void Reset() {
            m_ind = -1;
        }
        object IEnumerator.Current => m_o.GetEdge(m_ind)!;
        private BRepWire_DG m_o = o;
        private int m_ind = -1;
    }
}
