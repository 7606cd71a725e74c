/*
 * Wraps a native B-rep edge: each method forwards to a DgPi call keyed by "IBRepEdge_DG" and a
 * method name, passing this edge's native handle and the handles of any wrapped arguments.
 * Returned native pointers become new Curve_DG, Curve2d_DG, BRepVertex_DG or BRepFace_DG objects,
 * and a zero pointer becomes null. Points, ranges and UV pairs cross the boundary as buffers that
 * SerialiserDouble writes and reads. Arguments must be the concrete wrapper classes, because their
 * handles are taken after an as-cast.
 */
namespace ELBEZO;

internal class BRepEdge_DG : UnkPi, IBRepEdge_DG
{
    public BRepEdge_DG(IntPtr iNative) : base(iNative)
    { }

    public ICurve_DG? GetCurve()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepEdge_DG", m_iNative, "GetCurve");
        return _res == IntPtr.Zero ? null : new Curve_DG(_res);
    }

    /// <summary>
    /// The three SetCurve overloads reach distinct native methods, "SetCurve", "SetCurve1" and
    /// "SetCurve2", because each passes its own method name string.
    /// </summary>
    public void SetCurve(ICurve_DG curve)
    {
        if (curve == null) throw new ArgumentNullException("curve");
        DgPi.DgPi_Voi_Ptr1_32("IBRepEdge_DG", m_iNative, "SetCurve", (curve as Curve_DG).Handle());
    }

    /// <summary>
    /// Binds the curve between two end points; both points are serialised into buffers before the
    /// call.
    /// </summary>
    public void SetCurve(ICurve_DG curve, PointDg endFirst, PointDg endLast)
    {
        if (curve == null) throw new ArgumentNullException("curve");
        DgPi.DgPi_Voi_Ptr3_43("IBRepEdge_DG", m_iNative, "SetCurve1",
        (curve as Curve_DG).Handle(), SerialiserDouble.Serialise(endFirst), SerialiserDouble.Serialise(endLast));
    }

    /// <summary>
    /// Binds the curve over the parameter interval uFirst to uLast; the two doubles precede the
    /// curve handle, matching the Dbl2Ptr1 call form.
    /// </summary>
    public void SetCurve(ICurve_DG curve, Double uFirst, Double uLast)
    {
        if (curve == null) throw new ArgumentNullException("curve");
        DgPi.DgPi_Voi_Dbl2Ptr1_128("IBRepEdge_DG", m_iNative, "SetCurve2", uFirst, uLast, (curve as Curve_DG).Handle());
    }

    public IBRepVertex_DG? GetEndVertex(Int32 end)
    {
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepEdge_DG", m_iNative, "GetEndVertex", end);
        return _res == IntPtr.Zero ? null : new BRepVertex_DG(_res);
    }

    public void SetEndVertex(Int32 end, IBRepVertex_DG vertex)
    {
        if (vertex == null) throw new ArgumentNullException("vertex");
        DgPi.DgPi_Voi_Int1Ptr1_35("IBRepEdge_DG", m_iNative, "SetEndVertex", end, (vertex as BRepVertex_DG).Handle());
    }

    /// <summary>
    /// A zeroed two-double buffer is handed to the native call, which writes the parameter range
    /// into it, and the buffer is read back as min then max. The out values are set even when the
    /// curve pointer is zero and null is returned.
    /// </summary>
    public ICurve2d_DG? GetPCurve(Int32 side, out Double outMinParam, out Double outMaxParam)
    {
        IntPtr rangeBuffer = SerialiserDouble.Serialise(new Double[2]);
        IntPtr _res = DgPi.DgPi_Ptr_Int1Ptr1_101("IBRepEdge_DG", m_iNative, "GetPCurve", side, rangeBuffer);
        (outMinParam, outMaxParam) = SerialiserDouble.DeSerialiseIntPtr<Double>(rangeBuffer,2,true);
        return _res == IntPtr.Zero ? null : new Curve2d_DG(_res);
    }

    public void SetPCurve(Int32 side, ICurve2d_DG curveUV)
    {
        if (curveUV == null) throw new ArgumentNullException("curveUV");
        DgPi.DgPi_Voi_Int1Ptr1_35("IBRepEdge_DG", m_iNative, "SetPCurve", side, (curveUV as Curve2d_DG).Handle());
    }

    public void SetPCurve(Int32 side, ICurve2d_DG curveUV, T2DDg endFirst, T2DDg endLast)
    {
        if (curveUV == null) throw new ArgumentNullException("curveUV");
        DgPi.DgPi_Voi_Int1Ptr3_111("IBRepEdge_DG", m_iNative, "SetPCurve1",
        side, (curveUV as Curve2d_DG).Handle(), SerialiserDouble.Serialise(endFirst), SerialiserDouble.Serialise(endLast));
    }

    public RangeDg GetRange()
    {
        // The native call returns a pointer to serialised range data, which DeSerialiseRangeDg
        // turns into a RangeDg value.
        return SerialiserDouble.DeSerialiseRangeDg(DgPi.DgPi_Ptr_Voi1_0("IBRepEdge_DG", m_iNative, "GetRange"), true);
    }

    public Boolean SetRange(Double minParam, Double maxParam)
    {
        return DgPi.DgPi_Int_Dbl2_49("IBRepEdge_DG", m_iNative, "SetRange", minParam, maxParam) != 0;
    }

    public PointDg GetPoint(Double u)
    {
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59("IBRepEdge_DG", m_iNative, "GetPoint", u), true);
    }

    /// <summary>
    /// Same call form as GetPoint, but the value goes to the native "GetPointRatio" method as a
    /// ratio instead of a raw parameter.
    /// </summary>
    public PointDg GetPointRatio(Double ratio)
    {
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59("IBRepEdge_DG", m_iNative, "GetPointRatio", ratio), true);
    }

    public Int32 FindEnd(IBRepVertex_DG vertex)
    {
        if (vertex == null) throw new ArgumentNullException("vertex");
        // The native 64-bit result is narrowed to Int32 by a cast.
        return (Int32)DgPi.DgPi_Int_Ptr1_39("IBRepEdge_DG", m_iNative, "FindEnd", (vertex as BRepVertex_DG).Handle());
    }

    /// <summary>
    /// Returns the vertex at the end opposite the given one, or null when the native call returns a
    /// zero pointer.
    /// </summary>
    public IBRepVertex_DG? GetOtherEnd(IBRepVertex_DG vertex)
    {
        if (vertex == null) throw new ArgumentNullException("vertex");
        IntPtr _res = DgPi.DgPi_Ptr_Ptr1_36("IBRepEdge_DG", m_iNative, "GetOtherEnd", (vertex as BRepVertex_DG).Handle());
        return _res == IntPtr.Zero ? null : new BRepVertex_DG(_res);
    }

    /// <summary>
    /// GetFace and GetOtherFace wrap the returned pointer in a fresh BRepFace_DG on every call, so
    /// two calls give distinct wrapper objects even for the same native face.
    /// </summary>
    public IBRepFace_DG? GetFace(Int32 side)
    {
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepEdge_DG", m_iNative, "GetFace", side);
        return _res == IntPtr.Zero ? null : new BRepFace_DG(_res);
    }

    public IBRepFace_DG? GetOtherFace(IBRepFace_DG face)
    {
        if (face == null) throw new ArgumentNullException("face");
        IntPtr _res = DgPi.DgPi_Ptr_Ptr1_36("IBRepEdge_DG", m_iNative, "GetOtherFace", (face as BRepFace_DG).Handle());
        return _res == IntPtr.Zero ? null : new BRepFace_DG(_res);
    }

    public Int32 FindFace(IBRepFace_DG face)
    {
        if (face == null) throw new ArgumentNullException("face");
        return (Int32)DgPi.DgPi_Int_Ptr1_39("IBRepEdge_DG", m_iNative, "FindFace", (face as BRepFace_DG).Handle());
    }

    /// <summary>
    /// Takes the handle of a UVSurface_DG and returns the native integer result narrowed to Int32.
    /// </summary>
    public Int32 FindSurface(IUVSurface_DG surface)
    {
        if (surface == null) throw new ArgumentNullException("surface");
        return (Int32)DgPi.DgPi_Int_Ptr1_39("IBRepEdge_DG", m_iNative, "FindSurface", (surface as UVSurface_DG).Handle());
    }
}
