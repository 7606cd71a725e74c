/*
 * Wraps a native vertex handle held in m_iNative and forwards every member to a DgPi call that
 * receives the interface name, the handle and the name of the native operation as a string. Values
 * cross the boundary either as plain ints and doubles or as buffers built and read by
 * SerialiserDouble. Pointer results become new wrapper objects around the returned handle, and a
 * zero pointer becomes null. The Find methods and GetLinkingSegment go the other way: they turn
 * wrapper arguments back into handles.
 */
namespace ELBEZO
{
    internal class Vertex_DG: UnkPi, IVertex_DG
    {
        public Vertex_DG(IntPtr iNative) : base(iNative) {}
   
        public PointDg Position
        { get
            {
                // The getter deserialises a point from the pointer the native call returns, while
                // the setter serialises the value first and passes the resulting pointer.
                return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetPosition)));
                
            } 
            set
            {
                DgPi.DgPi_Voi_Ptr1_32(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.SetPosition), SerialiserDouble.Serialise(value));
 
            }
        } 
             
        public int NormalCount
        { get
            {
                return (int)DgPi.DgPi_Int_Voi1_31(nameof(IVertex_DG), m_iNative, "GetNormalCount");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IVertex_DG), m_iNative, "SetNormalCount", value);
 
            }
        } 
       
        public void GetPosition(out double x, out double y, out double z)
        {
            // A zero-filled three-double buffer is serialised first so the call has somewhere to
            // write, and after the call the same pointer is read back as x, y, z in that order.
            // The name GetPosition1 keeps this overload apart from the Position getter, which
            // sends GetPosition on the same handle.
            IntPtr ptr = SerialiserDouble.Serialise(new double[3]);
            DgPi.DgPi_Voi_Ptr1_32(nameof(IVertex_DG), m_iNative, "GetPosition1", ptr);
            (x, y, z) = SerialiserDouble.DeSerialiseIntPtr<double>(ptr, 3);
        }
        public void SetPosition(double x, double y, double z)
        {
            // Sends the three coordinates as separate doubles, so no buffer is allocated, unlike
            // the Position setter.
            DgPi.DgPi_Voi_Dbl3_42(nameof(IVertex_DG), m_iNative, "SetPosition1", x,y,z);
        }
        public VectDg GetNormal(int which)
        {
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int1_34(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetNormal), which));
        }
        public void SetNormal(int which, VectDg normal)
        {
            IntPtr normalPtr = SerialiserDouble.Serialise(normal);
            DgPi.DgPi_Voi_Int1Ptr1_35(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.SetNormal), which, normalPtr);
        }
        public void GetNormal(int which, out double vx, out double vy, out double vz)
        {
            // This is the same buffer round-trip as GetPosition with out parameters, with the
            // normal index sent ahead of the buffer pointer. GetNormal1 separates it from the
            // overload that returns a VectDg.
            IntPtr ptr = SerialiserDouble.Serialise(new double[3]);
            DgPi.DgPi_Voi_Int1Ptr1_35(nameof(IVertex_DG), m_iNative, "GetNormal1", which, ptr);
            (vx, vy, vz) = SerialiserDouble.DeSerialiseIntPtr<double>(ptr, 3);
        }
        public void SetNormal(int which, double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Int1Dbl3_70(nameof(IVertex_DG), m_iNative, "SetNormal1", which, vx, vy, vz);
        }
        public int GetStarElementCount(MeshElementType_DG elementType)
        {
            // The enum crosses as its integer value and the result is narrowed back to int.
            return (int)DgPi.DgPi_Int_Int1_11(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetStarElementCount), (int)elementType);
        }
        public IVertex_DG? GetStarVertex(int i)
        {
            var pointer = DgPi.DgPi_Ptr_Int1_34(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetStarVertex), i);
            // A zero pointer yields null, so callers never receive a wrapper around an empty
            // handle; the same check recurs in the other star getters.
            if (pointer == IntPtr.Zero)
                return null;
            return new Vertex_DG(pointer);
        }
        public IVertexSegment_DG? GetStarSegment(int i)
        {
            var pointer = DgPi.DgPi_Ptr_Int1_34(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetStarSegment), i);
            if (pointer == IntPtr.Zero)
                return null;
            return new VertexSegment_DG(pointer);
        }
        public ISimplex_DG? GetStarSimplex(int i)
        {
            var pointer = DgPi.DgPi_Ptr_Int1_34(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetStarSimplex), i);
            if (pointer == IntPtr.Zero)
                return null;
            return new Simplex_DG(pointer);
        }
        public bool IsInteriorVertex()
        {
            // Any nonzero result counts as true.
            return DgPi.DgPi_Int_Voi1_31(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.IsInteriorVertex)) != 0;
        }
        public IVertexSegment_DG? GetLinkingSegment(IVertex_DG vertex)
        {
            if (vertex == null)
                throw new ArgumentNullException(nameof(vertex));
            // The argument must be a Vertex_DG, since only that class's Handle() is reached. Any
            // other IVertex_DG implementation turns the as-cast into null, and Handle() then
            // throws NullReferenceException.
            var pointer = DgPi.DgPi_Ptr_Ptr1_36(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.GetLinkingSegment),((vertex as Vertex_DG)!).Handle());
            if (pointer == IntPtr.Zero)
                return null;
            return new VertexSegment_DG(pointer);
        }
        public int FindStarVertex(IVertex_DG vertex)
        {
            if (vertex == null)
                throw new ArgumentNullException(nameof(vertex));
            // The three Find methods share one call shape and differ only in the operation name
            // and the wrapper class the argument is cast to.
            return (int)DgPi.DgPi_Int_Ptr1_39(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.FindStarVertex),((vertex as Vertex_DG)!).Handle());
        }
        public int FindStarSegment(IVertexSegment_DG segment)
        {
            if (segment == null)
                throw new ArgumentNullException(nameof(segment));
            return (int)DgPi.DgPi_Int_Ptr1_39(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.FindStarSegment),((segment as VertexSegment_DG)!).Handle());
        }
        public int FindStarSimplex(ISimplex_DG simplex)
        {
            if (simplex == null)
                throw new ArgumentNullException(nameof(simplex));
            return (int)DgPi.DgPi_Int_Ptr1_39(nameof(IVertex_DG), m_iNative, nameof(IVertex_DG.FindStarSimplex),((simplex as Simplex_DG)!).Handle());
        }
    }
}
