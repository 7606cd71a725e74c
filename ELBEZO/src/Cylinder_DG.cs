namespace ELBEZO;

/// <summary>ICylinder_DG interface class </summary> 
class Cylinder_DG : UnkPi, ICylinder_DG
{
     public Cylinder_DG(  nint iNative) : base(  iNative) 
    { }
    
    /// <summary> <see cref="ICylinder_DG.Radius"/></summary>
    public double Radius { get {  
       // Get method from the dll
        // HRESULT GetRadius([out,retval] double* val);
        return DgPi.DgPi_Dbl_Voi1_41("ICylinder_DG", m_iNative, "GetRadius");
    }set {  
       //Set method from the dll
        // HRESULT SetRadius([in] double val); 
        DgPi.DgPi_Voi_Dbl1_44("ICylinder_DG", m_iNative, "SetRadius", value);
    }}

    /// <summary> The frame defining the local location of a ICylinder_DGobject.</summary>
    public IFrame_DG Location { get {  
        //  HRESULT GetLocation([out, retval]Frame_DG **val); 
        nint p1 = DgPi.DgPi_Ptr_Voi1_0("ICylinder_DG", m_iNative, "GetLocation");
        // A zero pointer from the native side means there is no frame, so the getter returns null.
        if (p1 == IntPtr.Zero) {
            return null;
        }
        return new Frame_DG(p1);
    }set {  
       //  HRESULT SetLocation([in] Frame_DG *val); 
       DgPi.DgPi_Voi_Ptr1_32("ICylinder_DG", m_iNative, "SetLocation",((Frame_DG)value).Handle());
    }}

    /// <summary>Initialises a ICylinder_DGwith R the external radius
    ///             and a frame as its local basis.
    ///             The local axes are oriented as follows : the Z axis is the normal vector of the disk.</summary>
    /// <param name="frame">The local basis for the cylinder.The new cylinder is created  with the radius <paramref name="radius"/> and
    /// The local axes are oriented as follows : the Z axis is the normal vector of the disk at the.</param>
    /// <param name="radius">The radius external for the cylinder.</param>
    public void Init( IFrame_DG frame,  double radius)
     {
        //  HRESULT Init([in] Frame_DG *frame, [in] double radius); 
        if (frame == null) {
            // A null frame is rejected before the cast to Frame_DG.
            throw new ArgumentNullException("frame");
        }
        // The radius goes ahead of the frame pointer to match the native binding's argument order.
        DgPi.DgPi_Voi_Dbl1Ptr1_51("ICylinder_DG", m_iNative, "Init",radius,((Frame_DG)frame).Handle());
    }
     
    /// <summary> Copy the definition of an cylinder in current object i.e.<paramref name="cylinder"/> src cyclinder</summary>
    /// <param name="cylinder"></param>
     public void Copy( ICylinder_DG cylinder)
     {
          if (cylinder == null)
          {
                throw new ArgumentNullException("cylinder");
          } 
          // Copy overwrites this cylinder's definition in place; Clone instead creates a new
          // native object.
          DgPi.DgPi_Voi_Ptr1_32("ICylinder_DG", m_iNative, "Copy", ((Cylinder_DG)cylinder).Handle());
     }

     /// <summary> Makes a copy of the entity.</summary>
     /// <returns>dg::ICylinder_DG* Cloned cylinder returned</returns>
     public ICylinder_DG Clone( )
     {
          // Clone returns null if the native side produces no copy.
          nint p1 = DgPi.DgPi_Ptr_Voi1_0("ICylinder_DG", m_iNative, "Clone");
          if (p1 == IntPtr.Zero)
          {
               return null;
          }
          return new Cylinder_DG(p1);
     }
}
