/*
 * Wraps a native prism feature. Init supplies the workpiece geometry, a base shape, the sketch
 * face, an offset vector and whether to fuse. Add attaches edge-and-face pairs. The Perform
 * methods then run the operation to a length, up to a shape, between two shapes, to the end, from
 * the end or through all.
 */
namespace ELBEZO;

internal class BRepFeaturePrism_DG : UnkPi, IBRepFeaturePrism_DG
{
    public BRepFeaturePrism_DG(IntPtr iNative) : base(iNative)
    { }

    public void Init(IBRepGeometry_DG workpiece, IBRepShape_DG shapeBase, IBRepFace_DG sketchFace, VectDg offset, Boolean fuse)
    {
        if (workpiece == null) throw new ArgumentNullException("workpiece");
        if (shapeBase == null) throw new ArgumentNullException("shapeBase");
        if (sketchFace == null) throw new ArgumentNullException("sketchFace");
        // The fuse flag is sent first as 1 or 0, ahead of the three handles and the serialised
        // offset, matching the Int1Ptr4 call form; workpiece must be a BRepGeometry_DG, not a
        // shape.
        DgPi.DgPi_Voi_Int1Ptr4_148("IBRepFeaturePrism_DG",
        m_iNative, "Init", fuse ? 1 : 0, (workpiece as BRepGeometry_DG).Handle(),
        (shapeBase as BRepShape_DG).Handle(), (sketchFace as BRepFace_DG).Handle(), SerialiserDouble.Serialise(offset));
    }

    public void Add(IBRepEdge_DG edge, IBRepFace_DG faceAlong)
    {
        if (edge == null) throw new ArgumentNullException("edge");
        if (faceAlong == null) throw new ArgumentNullException("faceAlong");
        DgPi.DgPi_Voi_Ptr2_50("IBRepFeaturePrism_DG",
        m_iNative, "Add", (edge as BRepEdge_DG).Handle(), (faceAlong as BRepFace_DG).Handle());
    }

    public void Perform(Double length)
    {
        DgPi.DgPi_Voi_Dbl1_44("IBRepFeaturePrism_DG", m_iNative, "Perform", length);
    }

    /// <summary>
    /// The Perform overloads reach the native methods "Perform", "Perform1" and "Perform2", chosen
    /// by the name string each one passes.
    /// </summary>
    public void Perform(IBRepShape_DG shapeUntil)
    {
        if (shapeUntil == null) throw new ArgumentNullException("shapeUntil");
        DgPi.DgPi_Voi_Ptr1_32("IBRepFeaturePrism_DG", m_iNative, "Perform1", (shapeUntil as BRepShape_DG).Handle());
    }

    public void Perform(IBRepShape_DG shapeFrom, IBRepShape_DG shapeUntil)
    {
        if (shapeFrom == null) throw new ArgumentNullException("shapeFrom");
        if (shapeUntil == null) throw new ArgumentNullException("shapeUntil");
        DgPi.DgPi_Voi_Ptr2_50("IBRepFeaturePrism_DG",
        m_iNative, "Perform2", (shapeFrom as BRepShape_DG).Handle(), (shapeUntil as BRepShape_DG).Handle());
    }

    public void PerformUntilEnd()
    {
        DgPi.DgPi_Voi_Voi1_15("IBRepFeaturePrism_DG", m_iNative, "PerformUntilEnd");
    }

    /// <summary>
    /// faceUntil is typed as a shape, so its handle is taken through a BRepShape_DG cast.
    /// </summary>
    public void PerformFromEnd(IBRepShape_DG faceUntil)
    {
        if (faceUntil == null) throw new ArgumentNullException("faceUntil");
        DgPi.DgPi_Voi_Ptr1_32("IBRepFeaturePrism_DG", m_iNative, "PerformFromEnd", (faceUntil as BRepShape_DG).Handle());
    }

    public void PerformThruAll()
    {
        DgPi.DgPi_Voi_Voi1_15("IBRepFeaturePrism_DG", m_iNative, "PerformThruAll");
    }

    public void PerformUntilHeight(IBRepShape_DG shapeUntil, Double length)
    {
        if (shapeUntil == null) throw new ArgumentNullException("shapeUntil");
        // length is passed before the shape handle, since the Dbl1Ptr1 call form puts doubles
        // first.
        DgPi.DgPi_Voi_Dbl1Ptr1_51("IBRepFeaturePrism_DG",
        m_iNative, "PerformUntilHeight", length, (shapeUntil as BRepShape_DG).Handle());
    }
}
