namespace ELBEZO;

class DiffSurface_DG : UnkPi, IDiffSurface_DG
{
     public DiffSurface_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary>Returns the normal vector to the surface at the point specified.</summary>
    /// <param name="pointAt">The point at which is evaluated the normal.</param>
    /// <param name="normal">The normal vector to the surface at the point specified.</param>
    public int GetNormalAt( PointDg pointAt, out VectDg normal)
     {
        //  HRESULT GetNormalAt([in] PointDg_DG *pointAt, [out, retval]int *val); 
        nint p1 = SerialiserDouble.Serialise(new VectDg());
        // The normal comes back through the pre-zeroed p1 buffer, and the return value is the
        // native status code.
        int code = (int)DgPi.DgPi_Int_Ptr2_45("IDiffSurface_DG", m_iNative, "GetNormalAt", SerialiserDouble.Serialise(pointAt), p1);
        normal = SerialiserDouble.DeSerialiseVectDg(p1, freeMemory: true);
        return code;
     }

     /// <summary>
     /// Returns the vertex on the surface which is closest of the location of the point specified.</summary>
     /// <param name="pointAt">The point whose closest vertex is searched.</param>
     public IVertex_DG GetProximity( PointDg pointAt)
     {
          //HRESULT GetProximity([in] PointDg_DG *pointAt, [out, retval]Vertex_DG **val);
          nint p1 = DgPi.DgPi_Ptr_Ptr1_36("IDiffSurface_DG", m_iNative, "GetProximity", SerialiserDouble.Serialise(pointAt));
          // A zero pointer means no vertex was found, so null is returned.
          if(p1 == IntPtr.Zero)
          {
               return null;
          }
          return new Vertex_DG(p1);
     }

      

      /// <summary>Returns a new created rational bsplines surface which is the local parametrisation on the surface.</summary>
      /// <param name="pointAt">The point at which is evaluated the parametrisation.</param>
      public IBSplineSurface_DG GetLocalParametrization( PointDg pointAt)
     {
          //HRESULT GetLocalParametrization([in] PointDg_DG *pointAt, [out, retval]BSplineSurface_DG **val);
          nint p1 = DgPi.DgPi_Ptr_Ptr1_36("IDiffSurface_DG", m_iNative, "GetLocalParametrization",
               SerialiserDouble.Serialise(pointAt));
          // A zero pointer means no local parametrisation exists at the point, so null is
          // returned.
          if (p1 == IntPtr.Zero)
          {
               return null;
          }
          return new BSplineSurface_DG(p1);
     }

   
}
