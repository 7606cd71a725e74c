/*
 * Wraps native mesh objects: a mesh-building algorithm, mesh geometry, mesh points, mesh textures,
 * the mesh itself, and an enumerator over its simplices. Each method forwards to a DgPi call with
 * the interface name, the native handle from the base class and a method-name string. Overloads
 * are told apart by a "1" or "2" suffix on that string. Output values come back in two ways:
 * through a pointer the call returns, or through a buffer that SerialiserDouble allocates and the
 * native side fills, which is then read back in order. A null native pointer becomes a null
 * wrapper rather than an exception.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ELBEZO;

internal class MeshAlgor_DG : UnkPi, IMeshAlgor_DG
{
    public MeshAlgor_DG(IntPtr iNative) : base(iNative) { }
    
    public ulong AddVertex(PointDg pt)
    {
        // Components 0, 1 and 2 of the point are used as x, y and z.
        return AddVertex(pt[0], pt[1], pt[2]);
    }

    public ulong AddVertex(double x, double y, double z)
    {
        // The native integer result is cast to ulong and serves as the new vertex id.
        return (ulong)DgPi.DgPi_Int_Dbl3_113("IMeshAlgor_DG", m_iNative, "AddVertex", x, y, z);
    }

    public void BuildMesh(float Radius, float minDist, float creaseDegrees)
    {
        // Values are passed in the order radius, minimum distance, crease angle.
        DgPi.DgPi_Voi_Dbl3_42("IMeshAlgor_DG", m_iNative, "BuildMesh", Radius, minDist, creaseDegrees);
    }

    public void GetDefaults(out float Radius, out float minDist, out float creaseDegrees)
    {
        // A three-float buffer is given to the native side to fill. It is read back in the same
        // order BuildMesh takes its arguments: radius, minDist, creaseDegrees.
        IntPtr pDefaults = SerialiserDouble.Serialise<float>(new float[3]);
        DgPi.DgPi_Voi_Ptr1_32("IMeshAlgor_DG", m_iNative, "GetDefaults", pDefaults);
        (Radius, minDist, creaseDegrees) = SerialiserDouble.DeSerialiseIntPtr<float>(pDefaults, 3, true);
    }
}

internal class MeshGeometry_DG : UnkPi, IMeshGeometry_DG
{
    public MeshGeometry_DG(IntPtr iNative) : base(iNative) { }
    
    public IMesh_DG Mesh
    {
        get
        {
            IntPtr m = DgPi.DgPi_Ptr_Voi1_0("IMeshGeometry_DG", m_iNative, "GetMesh");
            // A null mesh pointer gives null rather than a wrapper.
            if (m == IntPtr.Zero) return null;
            return new Mesh_DG(m);
        }
        // The value must be a Mesh_DG, because its Handle() is what the native setter receives.
        set => DgPi.DgPi_Voi_Ptr1_32("IMeshGeometry_DG", m_iNative, "SetMesh", (value as Mesh_DG)!.Handle());
    }
}

internal class MeshPoint_DG : UnkPi, IMeshPoint_DG
{
    public MeshPoint_DG(IntPtr iNative) : base(iNative) { }
    
    public PointDg GetPoint()
    {
        // The point is read from the pointer the native call returns.
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("IMeshPoint_DG", m_iNative, "GetPoint"), true);
    }

    public PointVsSimplexLocation_DG GetLocation()
    {
        // The native int is cast straight to the enum, so a value the enum does not define passes
        // through unchanged.
        return (PointVsSimplexLocation_DG)(int)DgPi.DgPi_Int_Voi1_31("IMeshPoint_DG", m_iNative, "GetLocation");
    }

    public int GetEdge() => (int)DgPi.DgPi_Int_Voi1_31("IMeshPoint_DG", m_iNative, "GetEdge");

    public ulong GetSimplexListPosition()
    {
        // The native integer is returned as a ulong position in the simplex list.
        return (ulong)DgPi.DgPi_Int_Voi1_31("IMeshPoint_DG", m_iNative, "GetSimplexListPosition");
    }
}

internal class MeshTexture_DG : UnkPi, IMeshTexture_DG
{
    public MeshTexture_DG(IntPtr iNative) : base(iNative) { }
    
    public ITexture_DG GetTexture()
    {
        IntPtr t = DgPi.DgPi_Ptr_Voi1_0("IMeshTexture_DG", m_iNative, "GetTexture");
        if (t == IntPtr.Zero) return null;
        return new Texture_DG(t);
    }

    public void AttachTexture(ITexture_DG texture)
    {
        // Null is rejected before any native call. The argument must be a Texture_DG so its handle
        // can be passed.
        if (texture == null) throw new ArgumentNullException(nameof(texture));
        DgPi.DgPi_Voi_Ptr1_32("IMeshTexture_DG", m_iNative, "AttachTexture", (texture as Texture_DG)!.Handle());
    }

    public void LoadTexture(string imageFilePath)
    {
        DgPi.DgPi_Voi_Str1_12("IMeshTexture_DG", m_iNative, "LoadTexture", imageFilePath);
    }

    public void LoadTexelArray(IArrayFloat_DG texCoordinatePairs)
    {
        if (texCoordinatePairs == null) throw new ArgumentNullException(nameof(texCoordinatePairs));
        DgPi.DgPi_Voi_Ptr1_32("IMeshTexture_DG", m_iNative, "LoadTexelArray", (texCoordinatePairs as ArrayFloat_DG)!.Handle());
    }

    public bool IsTextureMapped()
    {
        // Any nonzero native result counts as true, as in every other boolean query here.
        return DgPi.DgPi_Int_Voi1_31("IMeshTexture_DG", m_iNative, "IsTextureMapped") != 0;
    }

    public void GetTextureCoordinates(int idVertex, out float textureCoordX, out float textureCoordY)
    {
        // A two-float buffer is filled for the vertex and read back as x then y.
        IntPtr pCoords = SerialiserDouble.Serialise<float>(new float[2]);
        DgPi.DgPi_Voi_Int1Ptr1_35("IMeshTexture_DG", m_iNative, "GetTextureCoordinates", idVertex, pCoords);
        (textureCoordX, textureCoordY) = SerialiserDouble.DeSerialiseIntPtr<float>(pCoords, 2, true);
    }

    public void Copy(IMeshTexture_DG texture)
    {
        if (texture == null) throw new ArgumentNullException(nameof(texture));
        // The argument must be a MeshTexture_DG, whose handle is what the native call receives.
        DgPi.DgPi_Voi_Ptr1_32("IMeshTexture_DG", m_iNative, "Copy", (texture as MeshTexture_DG)!.Handle());
    }

    public void Clear() => DgPi.DgPi_Voi_Voi1_15("IMeshTexture_DG", m_iNative, "Clear");
}

internal class Mesh_DG : UnkPi, IMesh_DG
{
    public Mesh_DG(IntPtr iNative) : base(iNative) { }
    
    public IList_DG GetVertexList()
    {
        IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IMesh_DG", m_iNative, "GetVertexList");
        // A null list pointer gives null; GetSimplexList does the same.
        if (p == IntPtr.Zero) return null;
        return new List_DG(p);
    }

    public IList_DG GetSimplexList()
    {
        IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IMesh_DG", m_iNative, "GetSimplexList");
        if (p == IntPtr.Zero) return null;
        return new List_DG(p);
    }

    public PointDg GetVertexPosition(ulong vertex)
    {
        // The ulong id is cast to long for the native call, as with every vertex and simplex id in
        // this class. Ids above long.MaxValue therefore arrive negative.
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int1_34("IMesh_DG", m_iNative, "GetVertexPosition", (long)vertex), true);
    }

    public void GetVertexPosition(ulong vertex, out double x, out double y, out double z)
    {
        IntPtr pPosition = SerialiserDouble.Serialise<double>(new double[3]);
        // "GetVertexPosition1" selects the out-parameter form on the native side. The three
        // doubles come back as x, y, z.
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "GetVertexPosition1", (long)vertex, pPosition);
        (x, y, z) = SerialiserDouble.DeSerialiseIntPtr<double>(pPosition, 3, true);
    }

    public VectDg GetNormal(ulong vertex)
    {
        return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int1_34("IMesh_DG", m_iNative, "GetNormal", (long)vertex), true);
    }

    public void GetNormal(ulong vertex, out double vx, out double vy, out double vz)
    {
        IntPtr pNormal = SerialiserDouble.Serialise<double>(new double[3]);
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "GetNormal1", (long)vertex, pNormal);
        (vx, vy, vz) = SerialiserDouble.DeSerialiseIntPtr<double>(pNormal, 3, true);
    }

    public void GetSimplexVertices(ulong simplex, out ulong vert0, out ulong vert1, out ulong vert2)
    {
        IntPtr pVertices = SerialiserDouble.Serialise<ulong>(new ulong[3]);
        // The simplex's three vertex ids come back through a three-ulong buffer in order.
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "GetSimplexVertices", (long)simplex, pVertices);
        (vert0, vert1, vert2) = SerialiserDouble.DeSerialiseIntPtr<ulong>(pVertices, 3, true);
    }

    public bool IsValid()
    {
        return DgPi.DgPi_Int_Voi1_31("IMesh_DG", m_iNative, "IsValid") != 0;
    }

    public void SetVertexPosition(ulong vertex, PointDg pt)
    {
        // The point is serialised into a buffer and released with FreeCoTaskMem once the native
        // call returns. The native side cannot use that pointer after this method ends; SetNormal
        // and SetVertexColor follow the same pattern.
        IntPtr iPt = SerialiserDouble.Serialise(pt);
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "SetVertexPosition", (long)vertex, iPt);
        Marshal.FreeCoTaskMem(iPt);
    }

    public void SetVertexPosition(ulong vertex, double x, double y, double z)
    {
        DgPi.DgPi_Voi_Int1Dbl3_70("IMesh_DG", m_iNative, "SetVertexPosition1", (long)vertex, x, y, z);
    }

    public void SetNormal(ulong vertex, VectDg normal)
    {
        IntPtr iNormal = SerialiserDouble.Serialise(normal);
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "SetNormal", (long)vertex, iNormal);
        Marshal.FreeCoTaskMem(iNormal);
    }

    public void SetNormal(ulong vertex, double vx, double vy, double vz)
    {
        DgPi.DgPi_Voi_Int1Dbl3_70("IMesh_DG", m_iNative, "SetNormal1", (long)vertex, vx, vy, vz);
    }

    public void FixupNormals(double creaseDegrees, double tolerDegrees)
    {
        // Both angles are forwarded unchanged, crease first and tolerance second.
        DgPi.DgPi_Voi_Dbl2_58("IMesh_DG", m_iNative, "FixupNormals", creaseDegrees, tolerDegrees);
    }

    public void Offset(double dist)
    {
        DgPi.DgPi_Voi_Dbl1_44("IMesh_DG", m_iNative, "Offset", dist);
    }

    public void Clear()
    {
        DgPi.DgPi_Voi_Voi1_15("IMesh_DG", m_iNative, "Clear");
    }

    public void ClearList(MeshElementType_DG dim)
    {
        // The element type is passed as its integer value.
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "ClearList", (int)dim);
    }

    public void Begin()
    {
        DgPi.DgPi_Voi_Voi1_15("IMesh_DG", m_iNative, "Begin");
    }

    public void End(MeshModsAction action)
    {
        // The action is passed as its integer value. Begin above takes no arguments.
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "End", (int)action);
    }

    public void SwapSide()
    {
        DgPi.DgPi_Voi_Voi1_15("IMesh_DG", m_iNative, "SwapSide");
    }

    public void ToLocal(IFrame_DG frame)
    {
        if (frame == null) throw new ArgumentNullException(nameof(frame));
        DgPi.DgPi_Voi_Ptr1_32("IMesh_DG", m_iNative, "ToLocal", (frame as Frame_DG)!.Handle());
    }

    public void ToGlobal(IFrame_DG frame)
    {
        if (frame == null) throw new ArgumentNullException(nameof(frame));
        DgPi.DgPi_Voi_Ptr1_32("IMesh_DG", m_iNative, "ToGlobal", (frame as Frame_DG)!.Handle());
    }

    public void EnableShading(bool enable)
    {
        // The flag is passed as 1 or 0.
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "EnableShading", enable ? 1 : 0);
    }

    public bool IsShadingEnabled()
    {
        return DgPi.DgPi_Int_Voi1_31("IMesh_DG", m_iNative, "IsShadingEnabled") != 0;
    }

    public Color GetVertexColor(ulong vertex)
    {
        IntPtr pColor = SerialiserDouble.Serialise<float>(new float[4]);
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "GetVertexColor", (long)vertex, pColor);
        (float r, float g, float b, float a) = SerialiserDouble.DeSerialiseIntPtr<float>(pColor, 4, true);
        // Native colour channels are floats in the order r, g, b, a, while Color.FromArgb takes
        // alpha first. Each channel is scaled by 255 and truncated: a=0.5 gives 127 and r=1.0
        // gives 255.
        return Color.FromArgb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255));
    }

    public void SetVertexColor(ulong vertex, Color color)
    {
        // This is the reverse of GetVertexColor: each byte channel is divided by 255, so 255
        // becomes 1.0f and 0 becomes 0f, and the channels are packed r, g, b, a.
        IntPtr pColor = SerialiserDouble.Serialise(new float[]{color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f});
        DgPi.DgPi_Voi_Int1Ptr1_35("IMesh_DG", m_iNative, "SetVertexColor", (long)vertex, pColor);
        Marshal.FreeCoTaskMem(pColor);
    }

    public bool IsShaderInitOK()
    {
        return DgPi.DgPi_Int_Voi1_31("IMesh_DG", m_iNative, "IsShaderInitOK") != 0;
    }

    public void DeleteShader()
    {
        DgPi.DgPi_Voi_Voi1_15("IMesh_DG", m_iNative, "DeleteShader");
    }

    public IVertex_DG GetVertex(ulong vertex)
    {
        IntPtr v = DgPi.DgPi_Ptr_Int1_34("IMesh_DG", m_iNative, "GetVertex", (long)vertex);
        // A null vertex pointer gives null; GetSimplex does the same.
        if (v == IntPtr.Zero) return null;
        return new Vertex_DG(v);
    }

    public ISimplex_DG GetSimplex(ulong simplex)
    {
        IntPtr s = DgPi.DgPi_Ptr_Int1_34("IMesh_DG", m_iNative, "GetSimplex", (long)simplex);
        if (s == IntPtr.Zero) return null;
        return new Simplex_DG(s);
    }

    public ulong GetVertexListPosition(IVertex_DG iVertex)
    {
        if (iVertex == null) throw new ArgumentNullException(nameof(iVertex));
        // Null is rejected first. The argument must be a Vertex_DG so its handle can be passed,
        // and the resulting position is returned as ulong.
        return (ulong)DgPi.DgPi_Int_Ptr1_39("IMesh_DG", m_iNative, "GetVertexListPosition", (iVertex as Vertex_DG)!.Handle());
    }

    public ulong GetSimplexListPosition(ISimplex_DG iSimplex)
    {
        if (iSimplex == null) throw new ArgumentNullException(nameof(iSimplex));
        return (ulong)DgPi.DgPi_Int_Ptr1_39("IMesh_DG", m_iNative, "GetSimplexListPosition", (iSimplex as Simplex_DG)!.Handle());
    }

    public void Upgrade()
    {
        DgPi.DgPi_Voi_Voi1_15("IMesh_DG", m_iNative, "Upgrade");
    }

    public bool IsUpgraded()
    {
        return DgPi.DgPi_Int_Voi1_31("IMesh_DG", m_iNative, "IsUpgraded") != 0;
    }

    public void Downgrade()
    {
        DgPi.DgPi_Voi_Voi1_15("IMesh_DG", m_iNative, "Downgrade");
    }

    public bool IsClosedSurface()
    {
        return DgPi.DgPi_Int_Voi1_31("IMesh_DG", m_iNative, "IsClosedSurface") != 0;
    }

    public IMesh_DG Extract(IObject_DG proximity, int elements, bool move, bool clone)
    {
        if (proximity == null) throw new ArgumentNullException(nameof(proximity));
        // The int arguments go in the order elements, move, clone, with both flags as 1 or 0. The
        // proximity object's handle goes last and must come from an Object_DG.
        IntPtr m = DgPi.DgPi_Ptr_Int3Ptr1_141("IMesh_DG", m_iNative, "Extract", elements, move ? 1 : 0, clone ? 1 : 0, (proximity as Object_DG)!.Handle());
        if (m == IntPtr.Zero) return null;
        return new Mesh_DG(m);
    }

    public IMesh_DG Extract(IFrame_DG frameOfThis, IObject_DG proximity, int elements, bool move, bool clone)
    {
        if (frameOfThis == null) throw new ArgumentNullException(nameof(frameOfThis));
        if (proximity == null) throw new ArgumentNullException(nameof(proximity));
        // Same as the other Extract, with the frame handle placed before the proximity handle.
        // Both objects must be the concrete wrapper types.
        IntPtr m = DgPi.DgPi_Ptr_Int3Ptr2_138("IMesh_DG", m_iNative, "Extract2", elements, move ? 1 : 0, clone ? 1 : 0, (frameOfThis as Frame_DG)!.Handle(), (proximity as Object_DG)!.Handle());
        if (m == IntPtr.Zero) return null;
        return new Mesh_DG(m);
    }

    public void Merge(IMesh_DG mesh, int elements, bool move, bool clone)
    {
        if (mesh == null) throw new ArgumentNullException(nameof(mesh));
        // The argument order matches Extract. The merged mesh must be a Mesh_DG.
        DgPi.DgPi_Voi_Int3Ptr1_142("IMesh_DG", m_iNative, "Merge", elements, move ? 1 : 0, clone ? 1 : 0, (mesh as Mesh_DG)!.Handle());
    }

    public IArray_DG SplitLinkedComponents(out IMapUint64_DG map)
    {
        // A one-slot pointer buffer receives the map pointer from the native side. The map is
        // assigned before the array result is checked, so the caller gets the map even when the
        // array pointer is null.
        IntPtr pMap = SerialiserDouble.Serialise(new IntPtr[1]);
        IntPtr a = DgPi.DgPi_Ptr_Ptr1_36("IMesh_DG", m_iNative, "SplitLinkedComponents", pMap);
        var result = SerialiserDouble.DeSerialiseIntPtr<IntPtr>(pMap, 1, true);
        map = result[0] == IntPtr.Zero ? null : new MapUint64_DG(result[0]);
        if (a == IntPtr.Zero) return null;
        return new Array_DG(a);
    }

    public void Refine(MeshRefineType_DG type)
    {
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "Refine", (int)type);
    }

    public void SmoothLaplacian(int steps)
    {
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "SmoothLaplacian", steps);
    }

    public ulong AddVertex()
    {
        // Adds a vertex with no coordinates and returns its id.
        return (ulong)DgPi.DgPi_Int_Voi1_31("IMesh_DG", m_iNative, "AddVertex");
    }

    public void RemoveVertex(ulong vertex)
    {
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "RemoveVertex", (long)vertex);
    }

    public ulong AddSimplex(ulong vert0, ulong vert1, ulong vert2, double creaseAngle)
    {
        // The three vertex ids are cast to long and followed by the crease angle. The new simplex
        // id is returned as ulong.
        return (ulong)DgPi.DgPi_Int_Int3Dbl1_143("IMesh_DG", m_iNative, "AddSimplex", (long)vert0, (long)vert1, (long)vert2, creaseAngle);
    }

    public void RemoveSimplex(ulong simplex)
    {
        DgPi.DgPi_Voi_Int1_14("IMesh_DG", m_iNative, "RemoveSimplex", (long)simplex);
    }

    public IMeshTexture_DG GetTexture(bool create)
    {
        // With create set to 1 the native side is asked to make the texture. A null pointer still
        // yields null.
        IntPtr t = DgPi.DgPi_Ptr_Int1_34("IMesh_DG", m_iNative, "GetTexture", create ? 1 : 0);
        if (t == IntPtr.Zero) return null;
        return new MeshTexture_DG(t);
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
        // Enumeration walks the simplex list, not the vertex list.
        return new MeshEnum(this);
    }
}

internal class MeshEnum : System.Collections.IEnumerator
{
    /// <summary>
    /// The enumerator holds the mesh and re-fetches its simplex list on each step.
    /// </summary>
    private Mesh_DG m_o;
    /// <summary>
    /// This is a native list position where 0 marks the end.
    /// </summary>
    private ulong m_pos;
    private object? m_current;

    public MeshEnum(Mesh_DG o)
    {
        m_o = o;
        // Starts at the head position, so an empty list gives 0 and MoveNext returns false at
        // once.
        m_pos = m_o.GetSimplexList().GetHeadPosition();
    }

    public bool MoveNext()
    {
        if (m_pos == 0)
            return false;

        // GetNext returns the item at m_pos and advances m_pos through the ref, so the last item
        // sets it to 0. Current stays null until the first MoveNext and keeps the last item after
        // the end.
        m_current = m_o.GetSimplexList().GetNext(ref m_pos);
        return true;
    }

    public void Reset()
    {
        m_pos = m_o.GetSimplexList().GetHeadPosition();
        m_current = null;
    }

    object? System.Collections.IEnumerator.Current => m_current;
}
