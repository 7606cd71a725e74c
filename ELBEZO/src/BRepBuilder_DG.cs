/*
 * Wraps a native boundary-representation builder. Each method makes exactly one DgPi call, passing
 * the interface name, the inherited native handle m_iNative, a routine name that differs per
 * overload, and the arguments. Object arguments travel as their Handle() values, and point, range
 * and UV values as SerialiserDouble.Serialise output. Booleans become 1 or 0. Create methods wrap
 * a non-zero returned pointer in a fresh managed wrapper and return null for zero. Add, Remove and
 * the Modify methods return nothing and act on shapes the caller already holds, such as those the
 * Create methods return.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// Declares no fields of its own; every method goes through m_iNative from UnkPi, so two
    /// instances built over one pointer drive the same native builder.
    /// </summary>
    class BRepBuilder_DG : UnkPi, IBRepBuilder_DG
    {
        /// <summary>
        /// Hands the given native pointer to the UnkPi base; no native object is created here.
        /// </summary>
        public BRepBuilder_DG(System.IntPtr iNative)
            : base(iNative)
        {
        }

        /// <summary>
        /// The parameterless creators send only the routine name. A zero pointer comes back as
        /// null, so callers must check the result before using it.
        /// </summary>
        public IBRepVertex_DG CreateVertex()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateVertex");
            // The ternary keeps a zero pointer from being wrapped. Any non-zero pointer is wrapped
            // as a vertex with no further checks, and a new wrapper is built on every call.
            return p == System.IntPtr.Zero ? null : new BRepVertex_DG(p);
        }

        /// <summary>
        /// Only interface-typed arguments are null-checked in this class. The position goes
        /// straight to SerialiserDouble.Serialise and is passed where other overloads pass handles.
        /// </summary>
        public IBRepVertex_DG CreateVertex(PointDg position)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateVertex1", SerialiserDouble.Serialise(position));
            return p == System.IntPtr.Zero ? null : new BRepVertex_DG(p);
        }

        public IBRepEdge_DG CreateEdge()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateEdge");
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// Each end is serialised separately and sent in parameter order, end0 then end1, to
        /// routine 'CreateEdge1'. The native side receives arguments only by position.
        /// </summary>
        public IBRepEdge_DG CreateEdge(PointDg end0, PointDg end1)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Ptr2_123("IBRepBuilder_DG", m_iNative, "CreateEdge1", SerialiserDouble.Serialise(end0), SerialiserDouble.Serialise(end1));
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        public IBRepEdge_DG CreateEdge(ILine_DG line)
        {
            // Checked before the cast, so a null line reports ArgumentNullException naming 'line'
            // rather than failing inside Handle().
            if (line == null)
                throw new ArgumentNullException("line");

            // The cast assumes the argument is this library's Line_DG; any other implementation of
            // the interface gives null here and the following Handle() call throws
            // NullReferenceException instead of ArgumentNullException.
            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateEdge2", (line as Line_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// The null checks run in parameter order, so when several arguments are null the exception
        /// names the first of line, vertex0 and vertex1.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ILine_DG line, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1)
        {
            if (line == null)
                throw new ArgumentNullException("line");

            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            // The three handles go in parameter order to 'CreateEdge3'. The circle and curve
            // overloads below use the same DgPi entry with 'CreateEdge5' and 'CreateEdge7'.
            System.IntPtr p = DgPi.DgPi_Ptr_Ptr3_124("IBRepBuilder_DG", m_iNative, "CreateEdge3", (line as Line_DG).Handle(), (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// A circle gets its own routine, 'CreateEdge4', separate from the line and curve versions,
        /// with the circle's handle as the only argument.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICircle_DG circle)
        {
            if (circle == null)
                throw new ArgumentNullException("circle");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateEdge4", (circle as Circle_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        public IBRepEdge_DG CreateEdge(ICircle_DG circle, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1)
        {
            if (circle == null)
                throw new ArgumentNullException("circle");

            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr3_124("IBRepBuilder_DG", m_iNative, "CreateEdge5", (circle as Circle_DG).Handle(), (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// Overload resolution uses the argument's compile-time type, so anything typed as
        /// ICurve_DG reaches 'CreateEdge6' and is cast to Curve_DG, whatever its runtime type.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve_DG curve)
        {
            if (curve == null)
                throw new ArgumentNullException("curve");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateEdge6", (curve as Curve_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        public IBRepEdge_DG CreateEdge(ICurve_DG curve, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1)
        {
            if (curve == null)
                throw new ArgumentNullException("curve");

            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr3_124("IBRepBuilder_DG", m_iNative, "CreateEdge7", (curve as Curve_DG).Handle(), (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// The curveUV family, 'CreateEdge8' to 'CreateEdge13', always sends curveUV's handle first
        /// and the surface's second. Any ends, vertices and range follow in that order.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface)
        {
            if (curveUV == null)
                throw new ArgumentNullException("curveUV");

            if (surface == null)
                throw new ArgumentNullException("surface");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr2_123("IBRepBuilder_DG", m_iNative, "CreateEdge8", (curveUV as Curve2d_DG).Handle(), (surface as UVSurface_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// rangeCurveUVParam is serialised and appended after the two handles. It takes the slot
        /// that the vertex overloads use for a third handle.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, RangeDg rangeCurveUVParam)
        {
            if (curveUV == null)
                throw new ArgumentNullException("curveUV");

            if (surface == null)
                throw new ArgumentNullException("surface");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr3_124("IBRepBuilder_DG", m_iNative, "CreateEdge9", (curveUV as Curve2d_DG).Handle(), (surface as UVSurface_DG).Handle(), SerialiserDouble.Serialise(rangeCurveUVParam));
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// end0 and end1 are serialised without a null check. Only curveUV and surface are
        /// validated before routine 'CreateEdge10' is called.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, PointDg end0, PointDg end1)
        {
            if (curveUV == null)
                throw new ArgumentNullException("curveUV");

            if (surface == null)
                throw new ArgumentNullException("surface");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr4_125("IBRepBuilder_DG", m_iNative, "CreateEdge10", (curveUV as Curve2d_DG).Handle(), (surface as UVSurface_DG).Handle(), SerialiserDouble.Serialise(end0), SerialiserDouble.Serialise(end1));
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// The same as the ends overload, but with two vertex handles in the slots where serialised
        /// points go, sent to 'CreateEdge11'.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1)
        {
            if (curveUV == null)
                throw new ArgumentNullException("curveUV");

            if (surface == null)
                throw new ArgumentNullException("surface");

            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr4_125("IBRepBuilder_DG", m_iNative, "CreateEdge11", (curveUV as Curve2d_DG).Handle(), (surface as UVSurface_DG).Handle(), (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// The range goes after both ends, matching the parameter list. Moving it would shift every
        /// later argument by one position on the native side.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, PointDg end0, PointDg end1, RangeDg rangeCurveUVParam)
        {
            if (curveUV == null)
                throw new ArgumentNullException("curveUV");

            if (surface == null)
                throw new ArgumentNullException("surface");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr5_134("IBRepBuilder_DG", m_iNative, "CreateEdge12", (curveUV as Curve2d_DG).Handle(), (surface as UVSurface_DG).Handle(), SerialiserDouble.Serialise(end0), SerialiserDouble.Serialise(end1), SerialiserDouble.Serialise(rangeCurveUVParam));
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// Four null checks cover the handle arguments. The range is a serialised value and is
        /// passed unchecked as the last argument.
        /// </summary>
        public IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1, RangeDg rangeCurveUVParam)
        {
            if (curveUV == null)
                throw new ArgumentNullException("curveUV");

            if (surface == null)
                throw new ArgumentNullException("surface");

            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr5_134("IBRepBuilder_DG", m_iNative, "CreateEdge13", (curveUV as Curve2d_DG).Handle(), (surface as UVSurface_DG).Handle(), (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle(), SerialiserDouble.Serialise(rangeCurveUVParam));
            return p == System.IntPtr.Zero ? null : new BRepEdge_DG(p);
        }

        /// <summary>
        /// An empty wire is requested with no arguments. Points or vertices can only be supplied
        /// through the other overloads.
        /// </summary>
        public IBRepWire_DG CreateWire()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateWire");
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        public IBRepWire_DG CreateWire(PointDg end0, PointDg end1)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Ptr2_123("IBRepBuilder_DG", m_iNative, "CreateWire1", SerialiserDouble.Serialise(end0), SerialiserDouble.Serialise(end1));
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        /// <summary>
        /// closed is converted to 1 or 0 and sent first, although it is the last C# parameter. For
        /// example, closed = true with points A, B, C sends 1, A, B, C to 'CreateWire2'.
        /// </summary>
        public IBRepWire_DG CreateWire(PointDg point0, PointDg point1, PointDg point2, bool closed)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Int1Ptr3_135("IBRepBuilder_DG", m_iNative, "CreateWire2", closed ? 1 : 0, SerialiserDouble.Serialise(point0), SerialiserDouble.Serialise(point1), SerialiserDouble.Serialise(point2));
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        /// <summary>
        /// The array's handle follows the closed flag. Neither the number of points nor their
        /// values are checked here.
        /// </summary>
        public IBRepWire_DG CreateWire(IPointArray_DG points, bool closed)
        {
            if (points == null)
                throw new ArgumentNullException("points");

            System.IntPtr p = DgPi.DgPi_Ptr_Int1Ptr1_101("IBRepBuilder_DG", m_iNative, "CreateWire3", closed ? 1 : 0, (points as PointArray_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        /// <summary>
        /// Mirrors the two-point overload, but sends vertex handles instead of serialised points,
        /// under routine 'CreateWire4'.
        /// </summary>
        public IBRepWire_DG CreateWire(IBRepVertex_DG vertex0, IBRepVertex_DG vertex1)
        {
            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr2_123("IBRepBuilder_DG", m_iNative, "CreateWire4", (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        /// <summary>
        /// Uses the same DgPi entry as the three-point overload: the closed flag first, then three
        /// vertex handles, under 'CreateWire5'.
        /// </summary>
        public IBRepWire_DG CreateWire(IBRepVertex_DG vertex0, IBRepVertex_DG vertex1, IBRepVertex_DG vertex2, bool closed)
        {
            if (vertex0 == null)
                throw new ArgumentNullException("vertex0");

            if (vertex1 == null)
                throw new ArgumentNullException("vertex1");

            if (vertex2 == null)
                throw new ArgumentNullException("vertex2");

            System.IntPtr p = DgPi.DgPi_Ptr_Int1Ptr3_135("IBRepBuilder_DG", m_iNative, "CreateWire5", closed ? 1 : 0, (vertex0 as BRepVertex_DG).Handle(), (vertex1 as BRepVertex_DG).Handle(), (vertex2 as BRepVertex_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        /// <summary>
        /// Despite the parameter name, the argument is an IShapeArray_DG cast to ShapeArray_DG. Its
        /// elements are not inspected before 'CreateWire6' is called.
        /// </summary>
        public IBRepWire_DG CreateWire(IShapeArray_DG vertices, bool closed)
        {
            if (vertices == null)
                throw new ArgumentNullException("vertices");

            System.IntPtr p = DgPi.DgPi_Ptr_Int1Ptr1_101("IBRepBuilder_DG", m_iNative, "CreateWire6", closed ? 1 : 0, (vertices as ShapeArray_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepWire_DG(p);
        }

        public IBRepFace_DG CreateFace()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateFace");
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        /// <summary>
        /// Each surface kind has its own routine name, 'CreateFace1' for plane through
        /// 'CreateFace6' for a general UV surface, with that surface's handle as the only argument.
        /// </summary>
        public IBRepFace_DG CreateFace(IPlane_DG plane)
        {
            if (plane == null)
                throw new ArgumentNullException("plane");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace1", (plane as Plane_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        public IBRepFace_DG CreateFace(ICylinder_DG cylinder)
        {
            if (cylinder == null)
                throw new ArgumentNullException("cylinder");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace2", (cylinder as Cylinder_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        public IBRepFace_DG CreateFace(ICone_DG cone)
        {
            if (cone == null)
                throw new ArgumentNullException("cone");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace3", (cone as Cone_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        public IBRepFace_DG CreateFace(ISphere_DG sphere)
        {
            if (sphere == null)
                throw new ArgumentNullException("sphere");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace4", (sphere as Sphere_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        public IBRepFace_DG CreateFace(ITorus_DG torus)
        {
            if (torus == null)
                throw new ArgumentNullException("torus");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace5", (torus as Torus_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        public IBRepFace_DG CreateFace(IUVSurface_DG surface)
        {
            if (surface == null)
                throw new ArgumentNullException("surface");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace6", (surface as UVSurface_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        /// <summary>
        /// A face from a wire alone uses 'CreateFace7'. Only the wire's handle is sent, with no
        /// surface.
        /// </summary>
        public IBRepFace_DG CreateFace(IBRepWire_DG wire)
        {
            if (wire == null)
                throw new ArgumentNullException("wire");

            System.IntPtr p = DgPi.DgPi_Ptr_Ptr1_36("IBRepBuilder_DG", m_iNative, "CreateFace7", (wire as BRepWire_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        /// <summary>
        /// inside becomes 1 or 0 and is sent ahead of the sphere and wire handles. The torus
        /// overload below does the same with 'CreateFace9'.
        /// </summary>
        public IBRepFace_DG CreateFace(ISphere_DG sphere, IBRepWire_DG wire, bool inside)
        {
            if (sphere == null)
                throw new ArgumentNullException("sphere");

            if (wire == null)
                throw new ArgumentNullException("wire");

            System.IntPtr p = DgPi.DgPi_Ptr_Int1Ptr2_126("IBRepBuilder_DG", m_iNative, "CreateFace8", inside ? 1 : 0, (sphere as Sphere_DG).Handle(), (wire as BRepWire_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        public IBRepFace_DG CreateFace(ITorus_DG torus, IBRepWire_DG wire, bool inside)
        {
            if (torus == null)
                throw new ArgumentNullException("torus");

            if (wire == null)
                throw new ArgumentNullException("wire");

            System.IntPtr p = DgPi.DgPi_Ptr_Int1Ptr2_126("IBRepBuilder_DG", m_iNative, "CreateFace9", inside ? 1 : 0, (torus as Torus_DG).Handle(), (wire as BRepWire_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepFace_DG(p);
        }

        /// <summary>
        /// Shell, solid, composite solid and compound creation all share the no-argument DgPi entry
        /// and differ only in the routine name and the wrapper type built.
        /// </summary>
        public IBRepShell_DG CreateShell()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateShell");
            return p == System.IntPtr.Zero ? null : new BRepShell_DG(p);
        }

        public IBRepSolid_DG CreateSolid()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateSolid");
            return p == System.IntPtr.Zero ? null : new BRepSolid_DG(p);
        }

        public IBRepCompositeSolid_DG CreateCompositeSolid()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateCompositeSolid");
            return p == System.IntPtr.Zero ? null : new BRepCompositeSolid_DG(p);
        }

        public IBRepCompound_DG CreateCompound()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepBuilder_DG", m_iNative, "CreateCompound");
            return p == System.IntPtr.Zero ? null : new BRepCompound_DG(p);
        }

        /// <summary>
        /// The enum value is cast to int and sent unchanged. Whatever type is requested, the result
        /// is wrapped as the general BRepShape_DG, not a type-specific wrapper.
        /// </summary>
        public IBRepShape_DG CreateShape(ShapeType_DG type)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Int1_34("IBRepBuilder_DG", m_iNative, "CreateShape", (int)type);
            return p == System.IntPtr.Zero ? null : new BRepShape_DG(p);
        }

        /// <summary>
        /// The container's handle goes first and the shape being added second. Remove below uses
        /// the same entry and order with routine 'Remove'.
        /// </summary>
        public void Add(IBRepShape_DG shapeTo, IBRepShape_DG shapeBeingAdded)
        {
            if (shapeTo == null)
                throw new ArgumentNullException("shapeTo");

            if (shapeBeingAdded == null)
                throw new ArgumentNullException("shapeBeingAdded");

            DgPi.DgPi_Voi_Ptr2_50("IBRepBuilder_DG", m_iNative, "Add", (shapeTo as BRepShape_DG).Handle(), (shapeBeingAdded as BRepShape_DG).Handle());
        }

        public void Remove(IBRepShape_DG shapeFrom, IBRepShape_DG shapeToRemove)
        {
            if (shapeFrom == null)
                throw new ArgumentNullException("shapeFrom");

            if (shapeToRemove == null)
                throw new ArgumentNullException("shapeToRemove");

            DgPi.DgPi_Voi_Ptr2_50("IBRepBuilder_DG", m_iNative, "Remove", (shapeFrom as BRepShape_DG).Handle(), (shapeToRemove as BRepShape_DG).Handle());
        }

        /// <summary>
        /// The vertex handle is sent first, then the serialised position, to routine
        /// 'ModifyVertex'.
        /// </summary>
        public void ModifyVertex(IBRepVertex_DG vertex, PointDg position)
        {
            if (vertex == null)
                throw new ArgumentNullException("vertex");

            DgPi.DgPi_Voi_Ptr2_50("IBRepBuilder_DG", m_iNative, "ModifyVertex", (vertex as BRepVertex_DG).Handle(), SerialiserDouble.Serialise(position));
        }

        /// <summary>
        /// The double is passed ahead of both handles, unlike its place in the parameter list. For
        /// example, (vertex, 0.5, edge) is sent as 0.5, vertex, edge.
        /// </summary>
        public void ModifyVertex(IBRepVertex_DG vertex, double position, IBRepEdge_DG edge)
        {
            if (vertex == null)
                throw new ArgumentNullException("vertex");

            if (edge == null)
                throw new ArgumentNullException("edge");

            DgPi.DgPi_Voi_Dbl1Ptr2_73("IBRepBuilder_DG", m_iNative, "ModifyVertex1", position, (vertex as BRepVertex_DG).Handle(), (edge as BRepEdge_DG).Handle());
        }

        /// <summary>
        /// As the overload above, with the face handle appended after the edge. The position still
        /// leads the argument list.
        /// </summary>
        public void ModifyVertex(IBRepVertex_DG vertex, double position, IBRepEdge_DG edge, IBRepFace_DG face)
        {
            if (vertex == null)
                throw new ArgumentNullException("vertex");

            if (edge == null)
                throw new ArgumentNullException("edge");

            if (face == null)
                throw new ArgumentNullException("face");

            DgPi.DgPi_Voi_Dbl1Ptr3_84("IBRepBuilder_DG", m_iNative, "ModifyVertex2", position, (vertex as BRepVertex_DG).Handle(), (edge as BRepEdge_DG).Handle(), (face as BRepFace_DG).Handle());
        }

        /// <summary>
        /// uv is serialised and sent between the vertex and face handles, in parameter order, to
        /// 'ModifyVertex3'.
        /// </summary>
        public void ModifyVertex(IBRepVertex_DG vertex, T2DDg uv, IBRepFace_DG face)
        {
            if (vertex == null)
                throw new ArgumentNullException("vertex");

            if (face == null)
                throw new ArgumentNullException("face");

            DgPi.DgPi_Voi_Ptr3_43("IBRepBuilder_DG", m_iNative, "ModifyVertex3", (vertex as BRepVertex_DG).Handle(), SerialiserDouble.Serialise(uv), (face as BRepFace_DG).Handle());
        }

        /// <summary>
        /// The three handles go in parameter order, edge, curve, face, to routine 'ModifyEdge'.
        /// </summary>
        public void ModifyEdge(IBRepEdge_DG edge, ICurve2d_DG curve, IBRepFace_DG face)
        {
            if (edge == null)
                throw new ArgumentNullException("edge");

            if (curve == null)
                throw new ArgumentNullException("curve");

            if (face == null)
                throw new ArgumentNullException("face");

            DgPi.DgPi_Voi_Ptr3_43("IBRepBuilder_DG", m_iNative, "ModifyEdge", (edge as BRepEdge_DG).Handle(), (curve as Curve2d_DG).Handle(), (face as BRepFace_DG).Handle());
        }

        /// <summary>
        /// Two 2D curves for one edge on one face are sent curve1 before curve2, so their order as
        /// given is kept.
        /// </summary>
        public void ModifyEdge(IBRepEdge_DG edge, ICurve2d_DG curve1, ICurve2d_DG curve2, IBRepFace_DG face)
        {
            if (edge == null)
                throw new ArgumentNullException("edge");

            if (curve1 == null)
                throw new ArgumentNullException("curve1");

            if (curve2 == null)
                throw new ArgumentNullException("curve2");

            if (face == null)
                throw new ArgumentNullException("face");

            DgPi.DgPi_Voi_Ptr4_136("IBRepBuilder_DG", m_iNative, "ModifyEdge1", (edge as BRepEdge_DG).Handle(), (curve1 as Curve2d_DG).Handle(), (curve2 as Curve2d_DG).Handle(), (face as BRepFace_DG).Handle());
        }

        /// <summary>
        /// naturalBounds becomes 1 or 0 and is sent before the face and surface handles.
        /// </summary>
        public void ModifyFace(IBRepFace_DG face, IUVSurface_DG surface, bool naturalBounds)
        {
            if (face == null)
                throw new ArgumentNullException("face");

            if (surface == null)
                throw new ArgumentNullException("surface");

            DgPi.DgPi_Voi_Int1Ptr2_71("IBRepBuilder_DG", m_iNative, "ModifyFace", naturalBounds ? 1 : 0, (face as BRepFace_DG).Handle(), (surface as UVSurface_DG).Handle());
        }

        /// <summary>
        /// The two serialised ranges follow the handles as rangeU then rangeV. Swapping them here
        /// would send the V bounds where the U bounds are expected.
        /// </summary>
        public void ModifyFace(IBRepFace_DG face, IUVSurface_DG surface, RangeDg rangeU, RangeDg rangeV)
        {
            if (face == null)
                throw new ArgumentNullException("face");

            if (surface == null)
                throw new ArgumentNullException("surface");

            DgPi.DgPi_Voi_Ptr4_136("IBRepBuilder_DG", m_iNative, "ModifyFace1", (face as BRepFace_DG).Handle(), (surface as UVSurface_DG).Handle(), SerialiserDouble.Serialise(rangeU), SerialiserDouble.Serialise(rangeV));
        }
    }
}
