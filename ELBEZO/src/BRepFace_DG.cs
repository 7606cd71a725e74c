/*
 * Wraps a native B-rep face: calls go through DgPi with the name "IBRepFace_DG", this face's
 * native handle and the handles of any arguments. Returned pointers become new wrapper objects, or
 * null when zero. The face carries a UV surface reachable through Surface, a set of wires that can
 * be added, created, removed and searched, and evaluators that take UV parameters or ratios and
 * return points, normals or UV pairs. Value types such as T2DDg, PointDg and VectDg are serialised
 * into buffers on the way in and deserialised from returned pointers on the way out.
 */
namespace ELBEZO;

internal class BRepFace_DG : UnkPi, IBRepFace_DG
{
    /// <summary>
    /// Surface is a pass-through property: every get asks the native side again and returns a new
    /// UVSurface_DG wrapper, and every set goes straight to the native SetSurface.
    /// </summary>
    public IUVSurface_DG? Surface { get => SurfaceGet(); set => SurfaceSet(value); }

    public BRepFace_DG(IntPtr iNative) : base(iNative)
    { }

    private IUVSurface_DG? SurfaceGet()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepFace_DG", m_iNative, "GetSurface");
        return _res == IntPtr.Zero ? null : new UVSurface_DG(_res);
    }

    private void SurfaceSet(IUVSurface_DG? value)
    {
        // Setting Surface to null, or to a non-UVSurface_DG, throws on the Handle() call, although the
        // property type allows null.
        DgPi.DgPi_Voi_Ptr1_32("IBRepFace_DG", m_iNative, "SetSurface", (value as UVSurface_DG).Handle());
    }

    public Boolean IsSurfaceReversed()
    {
        // Any nonzero native result counts as true.
        return DgPi.DgPi_Int_Voi1_31("IBRepFace_DG", m_iNative, "IsSurfaceReversed") != 0;
    }

    public void SwapExternalSide()
    {
        DgPi.DgPi_Voi_Voi1_15("IBRepFace_DG", m_iNative, "SwapExternalSide");
    }

    public Int32 GetWireCount()
    {
        return (Int32)DgPi.DgPi_Int_Voi1_31("IBRepFace_DG", m_iNative, "GetWireCount");
    }

    public IBRepWire_DG? GetWire(Int32 index)
    {
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepFace_DG", m_iNative, "GetWire", index);
        return _res == IntPtr.Zero ? null : new BRepWire_DG(_res);
    }

    public void AddWire(IBRepWire_DG wire)
    {
        if (wire == null) throw new ArgumentNullException("wire");
        DgPi.DgPi_Voi_Ptr1_32("IBRepFace_DG", m_iNative, "AddWire", (wire as BRepWire_DG).Handle());
    }

    /// <summary>
    /// Builds a wire from a loop of UV points and returns it; it calls the native "AddWire1", since
    /// the overload taking a wire already uses "AddWire".
    /// </summary>
    public IBRepWire_DG? AddWire(I2DPointArray_DG uvLoop)
    {
        if (uvLoop == null) throw new ArgumentNullException("uvLoop");
        IntPtr _res = DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "AddWire1", (uvLoop as _2DPointArray_DG).Handle());
        return _res == IntPtr.Zero ? null : new BRepWire_DG(_res);
    }

    /// <summary>
    /// Creates a new wire on the native side and returns its wrapper, or null if the native pointer
    /// is zero.
    /// </summary>
    public IBRepWire_DG? AddNewWire()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepFace_DG", m_iNative, "AddNewWire");
        return _res == IntPtr.Zero ? null : new BRepWire_DG(_res);
    }

    public void RemoveWire(IBRepWire_DG wire)
    {
        if (wire == null) throw new ArgumentNullException("wire");
        DgPi.DgPi_Voi_Ptr1_32("IBRepFace_DG", m_iNative, "RemoveWire", (wire as BRepWire_DG).Handle());
    }

    /// <summary>
    /// GetWires, GetEdges and GetVertices each wrap the returned native array in a new
    /// ShapeArray_DG, or return null on a zero pointer.
    /// </summary>
    public IShapeArray_DG? GetWires()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepFace_DG", m_iNative, "GetWires");
        return _res == IntPtr.Zero ? null : new ShapeArray_DG(_res);
    }

    public IShapeArray_DG? GetEdges()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepFace_DG", m_iNative, "GetEdges");
        return _res == IntPtr.Zero ? null : new ShapeArray_DG(_res);
    }

    public IShapeArray_DG? GetVertices()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepFace_DG", m_iNative, "GetVertices");
        return _res == IntPtr.Zero ? null : new ShapeArray_DG(_res);
    }

    public Boolean IsTrimmed()
    {
        return DgPi.DgPi_Int_Voi1_31("IBRepFace_DG", m_iNative, "IsTrimmed") != 0;
    }

    /// <summary>
    /// The Boolean u is sent as 1 for true and 0 for false; the native call fills a two-double
    /// buffer, read back as min then max.
    /// </summary>
    public void GetParameterRange(Boolean u, out Double min, out Double max)
    {
        IntPtr rangeBuffer = SerialiserDouble.Serialise(new Double[2]);
        DgPi.DgPi_Voi_Int1Ptr1_35("IBRepFace_DG", m_iNative, "GetParameterRange", u ? 1 : 0, rangeBuffer);
        (min, max) = SerialiserDouble.DeSerialiseIntPtr<Double>(rangeBuffer,2,true);
    }

    /// <summary>
    /// Returns both parameter ranges at once, deserialised from the native result as a RectangleDg.
    /// </summary>
    public RectangleDg GetRanges()
    {
        return SerialiserDouble.DeSerialiseRectangleDg(DgPi.DgPi_Ptr_Voi1_0("IBRepFace_DG", m_iNative, "GetRanges"), true);
    }

    public PointDg GetPoint(T2DDg uv)
    {
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetPoint", SerialiserDouble.Serialise(uv)), true);
    }

    public VectDg GetNormal(T2DDg uv)
    {
        return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetNormal", SerialiserDouble.Serialise(uv)), true);
    }

    /// <summary>
    /// The native "GetRatiosAt" and "GetParametersAtRatios" methods both take a serialised T2DDg
    /// and return one; the ratio-based point and normal evaluators below follow the same pattern.
    /// </summary>
    public T2DDg GetRatiosAt(T2DDg uv)
    {
        return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetRatiosAt", SerialiserDouble.Serialise(uv)), true);
    }

    public T2DDg GetParametersAtRatios(T2DDg ratios)
    {
        return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetParametersAtRatios", SerialiserDouble.Serialise(ratios)), true);
    }

    public PointDg GetPointAtRatios(T2DDg ratios)
    {
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetPointAtRatios", SerialiserDouble.Serialise(ratios)), true);
    }

    public VectDg GetNormalAtRatios(T2DDg ratios)
    {
        return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetNormalAtRatios", SerialiserDouble.Serialise(ratios)), true);
    }

    public T2DDg GetVertexUV(IBRepVertex_DG vertex)
    {
        if (vertex == null) throw new ArgumentNullException("vertex");
        return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Ptr1_36("IBRepFace_DG",
        m_iNative, "GetVertexUV", (vertex as BRepVertex_DG).Handle()), true);
    }

    /// <summary>
    /// ratioAlongEdge comes before the edge handle, matching the Dbl1Ptr1 call form; the result is
    /// deserialised as a UV pair on this face.
    /// </summary>
    public T2DDg GetEdgeUV(IBRepEdge_DG edge, Double ratioAlongEdge)
    {
        if (edge == null) throw new ArgumentNullException("edge");
        return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1Ptr1_131("IBRepFace_DG",
        m_iNative, "GetEdgeUV", ratioAlongEdge, (edge as BRepEdge_DG).Handle()), true);
    }

    public Int32 FindWire(IBRepWire_DG wire)
    {
        if (wire == null) throw new ArgumentNullException("wire");
        return (Int32)DgPi.DgPi_Int_Ptr1_39("IBRepFace_DG", m_iNative, "FindWire", (wire as BRepWire_DG).Handle());
    }

    /// <summary>
    /// The native call returns one index as its result and writes a second, the edge's index within
    /// its wire, into a one-element Int32 buffer that is read back afterwards. The out value is
    /// filled before the result is narrowed from Int64 to Int32.
    /// </summary>
    public Int32 FindEdge(IBRepEdge_DG edge, out Int32 idxEdgeInWire)
    {
        if (edge == null) throw new ArgumentNullException("edge");
        IntPtr indexBuffer = SerialiserDouble.Serialise(new Int32[1]);
        Int64 _res = DgPi.DgPi_Int_Ptr2_45("IBRepFace_DG", m_iNative, "FindEdge", (edge as BRepEdge_DG).Handle(), indexBuffer);
        idxEdgeInWire = SerialiserDouble.DeSerialiseIntPtr<Int32>(indexBuffer,1,true).ElementAt(0);
        return (Int32)_res;
    }

    /// <summary>
    /// Works like FindEdge, calling the native "FindVertex" and reporting the vertex's index within
    /// its wire through the buffer.
    /// </summary>
    public Int32 FindVertex(IBRepVertex_DG vertex, out Int32 idxVertexInWire)
    {
        if (vertex == null) throw new ArgumentNullException("vertex");
        IntPtr indexBuffer = SerialiserDouble.Serialise(new Int32[1]);
        Int64 _res = DgPi.DgPi_Int_Ptr2_45("IBRepFace_DG", m_iNative, "FindVertex", (vertex as BRepVertex_DG).Handle(), indexBuffer);
        idxVertexInWire = SerialiserDouble.DeSerialiseIntPtr<Int32>(indexBuffer,1,true).ElementAt(0);
        return (Int32)_res;
    }
}
