/*
 * Asks native code to build standard primitives (cylinders, disks, spheres, boxes, tori,
 * triangles, rectangles, polygons, lines, circles, arcs and ellipses), each time passing the
 * handle of an entity that the caller supplies. Each method rejects a null target and takes its
 * handle with Handle(). It passes sizes as doubles and points or vectors as SerialiserDouble
 * buffers, then replaces the caller's reference with a new Entity_DG around that handle.
 * StdShape_DG offers the same shapes as factories that return the entity instead.
 */
using System;

namespace ELBEZO
{
    internal class StdShapeRef_DG : UnkPi, IStdShapeRef_DG, IUnk
    {
        #region Constructors

        public StdShapeRef_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region IStdShapeRef_DG

        public void Cylinder(double baseRadius, double topRadius, double height, ref IEntity_DG cylinder)
        {
            // The target must be non-null and an Entity_DG; any other IEntity_DG makes the as-cast
            // null and throws on Handle().
            if (cylinder == null) { throw new ArgumentNullException(nameof(cylinder)); }
            var pCylinder = (cylinder as Entity_DG).Handle();
            DgPi.DgPi_Voi_Dbl3Ptr1_100("IStdShapeRef_DG", m_iNative, "Cylinder", baseRadius,
                topRadius, height, pCylinder);
            // pCylinder is a local passed by value, so this test sees the handle read before the
            // call. A zero handle sets the caller's variable to null, and any other handle gives a
            // new Entity_DG around that same handle.
            cylinder = pCylinder == IntPtr.Zero ? null : new Entity_DG(pCylinder);
        }

        public void Disk(double innerRadius, double outerRadius, ref IEntity_DG disk)
        {
            if (disk == null) { throw new ArgumentNullException(nameof(disk)); }
            var pDisk = (disk as Entity_DG).Handle();
            DgPi.DgPi_Voi_Dbl2Ptr1_128("IStdShapeRef_DG", m_iNative, "Disk", innerRadius,
                outerRadius, pDisk);
            disk = pDisk == IntPtr.Zero ? null : new Entity_DG(pDisk);
        }

        public void Sphere(double radius, ref IEntity_DG sphere)
        {
            if (sphere == null) { throw new ArgumentNullException(nameof(sphere)); }
            var pSphere = (sphere as Entity_DG).Handle();
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IStdShapeRef_DG", m_iNative, "Sphere", radius, pSphere);
            sphere = pSphere == IntPtr.Zero ? null : new Entity_DG(pSphere);
        }

        public void Box(double width, double height, double length, ref IEntity_DG box)
        {
            if (box == null) { throw new ArgumentNullException(nameof(box)); }
            var pBox = (box as Entity_DG).Handle();
            DgPi.DgPi_Voi_Dbl3Ptr1_100("IStdShapeRef_DG", m_iNative, "Box", width, height,
                length, pBox);
            box = pBox == IntPtr.Zero ? null : new Entity_DG(pBox);
        }

        public void Torus(double radius, double radiusTube, ref IEntity_DG torus)
        {
            if (torus == null) { throw new ArgumentNullException(nameof(torus)); }
            var pTorus = (torus as Entity_DG).Handle();
            DgPi.DgPi_Voi_Dbl2Ptr1_128("IStdShapeRef_DG", m_iNative, "Torus", radius,
                radiusTube, pTorus);
            // As in every method here, the replacement wrapper is a new object even when the
            // handle is unchanged, so a reference comparison with the caller's old object is
            // false.
            torus = pTorus == IntPtr.Zero ? null : new Entity_DG(pTorus);
        }

        public void Triangle(PointDg pt0, PointDg pt1, PointDg pt2, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            // Each point is serialised into its own buffer; the three buffers and then the target
            // handle go to native code in that order.
            DgPi.DgPi_Voi_Ptr4_136("IStdShapeRef_DG", m_iNative, "Triangle",
                SerialiserDouble.Serialise(pt0), SerialiserDouble.Serialise(pt1),
                SerialiserDouble.Serialise(pt2), pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void Rectangle(double width, double height, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            // Rectangle takes only width and height; no origin is passed from here.
            DgPi.DgPi_Voi_Dbl2Ptr1_128("IStdShapeRef_DG", m_iNative, "Rectangle", width,
                height, pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void Polygon(PointDg pt0, PointDg pt1, PointDg pt2, PointDg pt3, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            // Exactly four points are taken, each serialised in order from pt0 to pt3.
            DgPi.DgPi_Voi_Ptr5_140("IStdShapeRef_DG", m_iNative, "Polygon", SerialiserDouble.Serialise(pt0),
                SerialiserDouble.Serialise(pt1), SerialiserDouble.Serialise(pt2),
                SerialiserDouble.Serialise(pt3), pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void Line(PointDg pt0, PointDg pt1, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            DgPi.DgPi_Voi_Ptr3_43("IStdShapeRef_DG", m_iNative, "Line", SerialiserDouble.Serialise(pt0),
                SerialiserDouble.Serialise(pt1), pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void LineInf(PointDg origin, VectDg direction, bool ray, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            // The ray flag goes first as 0 or 1, ahead of the origin and direction buffers and the
            // target handle, which differs from the parameter order.
            DgPi.DgPi_Voi_Int1Ptr3_111("IStdShapeRef_DG", m_iNative, "LineInf", Convert.ToInt32(ray),
                SerialiserDouble.Serialise(origin), SerialiserDouble.Serialise(direction), pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void Circle(double radius, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            // Circle shares the one-double call shape with Sphere; only the member name string
            // tells native code which primitive to build.
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IStdShapeRef_DG", m_iNative, "Circle", radius, pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void Arc(double radius, double angle, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            // Radius and angle pass straight through, with no unit conversion on the managed side.
            DgPi.DgPi_Voi_Dbl2Ptr1_128("IStdShapeRef_DG", m_iNative, "Arc", radius,
                angle, pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        public void Ellipse(double a, double b, ref IEntity_DG obj)
        {
            if (obj == null) { throw new ArgumentNullException(nameof(obj)); }
            var pObj = (obj as Entity_DG).Handle();
            DgPi.DgPi_Voi_Dbl2Ptr1_128("IStdShapeRef_DG", m_iNative, "Ellipse", a, b, pObj);
            obj = pObj == IntPtr.Zero ? null : new Entity_DG(pObj);
        }

        #endregion
    }
}
