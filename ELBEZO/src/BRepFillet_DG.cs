/*
 * Wraps a native fillet operation. BuildAll takes a shape and one radius and returns a result
 * shape in a single call. The stepwise route is Init with the shape, then SetContinuity, then Add
 * for each edge with a constant radius, two radii or a point array, then Build. Both routes return
 * null when the native pointer is zero.
 */
namespace ELBEZO;

internal class BRepFillet_DG : UnkPi, IBRepFillet_DG
{
    public BRepFillet_DG(IntPtr iNative) : base(iNative)
    { }

    public IBRepShape_DG? BuildAll(IBRepShape_DG shape, Double radius, Int32 Rational0_Angular1_Polinomial2)
    {
        if (shape == null) throw new ArgumentNullException("shape");
        // The integer Rational0_Angular1_Polinomial2 is passed through without validation, first
        // in the argument list, then the radius, then the shape handle.
        IntPtr _res = DgPi.DgPi_Ptr_Int1Dbl1Ptr1_139("IBRepFillet_DG", m_iNative,
        "BuildAll", Rational0_Angular1_Polinomial2, radius, (shape as BRepShape_DG).Handle());
        return _res == IntPtr.Zero ? null : new BRepShape_DG(_res);
    }

    public void Init(IBRepShape_DG shape, Int32 Rational0_Angular1_Polinomial2)
    {
        if (shape == null) throw new ArgumentNullException("shape");
        DgPi.DgPi_Voi_Int1Ptr1_35("IBRepFillet_DG",
        m_iNative, "Init", Rational0_Angular1_Polinomial2, (shape as BRepShape_DG).Handle());
    }

    public void SetContinuity(Continuity_DG internalContinuity, Double toleranceAngular)
    {
        // The continuity enum is sent as its Int32 value.
        DgPi.DgPi_Voi_Int1Dbl1_48("IBRepFillet_DG", m_iNative, "SetContinuity", (Int32)internalContinuity, toleranceAngular);
    }

    public void Add(Double radius, IBRepEdge_DG edge)
    {
        if (edge == null) throw new ArgumentNullException("edge");
        DgPi.DgPi_Voi_Dbl1Ptr1_51("IBRepFillet_DG", m_iNative, "Add", radius, (edge as BRepEdge_DG).Handle());
    }

    /// <summary>
    /// All three Add overloads pass the same native name "Add"; they differ only in the DgPi call
    /// form, with doubles or an array handle placed before the edge handle.
    /// </summary>
    public void Add(Double radius0, Double radius1, IBRepEdge_DG edge)
    {
        if (edge == null) throw new ArgumentNullException("edge");
        DgPi.DgPi_Voi_Dbl2Ptr1_128("IBRepFillet_DG", m_iNative, "Add", radius0, radius1, (edge as BRepEdge_DG).Handle());
    }

    public void Add(I2DPointArray_DG UandR, IBRepEdge_DG edge)
    {
        if (UandR == null) throw new ArgumentNullException("UandR");
        if (edge == null) throw new ArgumentNullException("edge");
        DgPi.DgPi_Voi_Ptr2_50("IBRepFillet_DG",
        m_iNative, "Add", (UandR as _2DPointArray_DG).Handle(), (edge as BRepEdge_DG).Handle());
    }

    public IBRepShape_DG? Build()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepFillet_DG", m_iNative, "Build");
        return _res == IntPtr.Zero ? null : new BRepShape_DG(_res);
    }
}
