namespace ELBEZO;

/// <summary>
/// Wraps a native ellipse; R is the major radius and r the minor radius.
/// </summary>
class Ellipse_DG : UnkPi, IEllipse_DG
{
     /// <summary>
     /// Holds the native pointer handed in by the caller.
     /// </summary>
     public Ellipse_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary>Gets major radius.
    /// <para>Sets major radius.</para></summary>
    public double MajorRadius { get {  
        //  HRESULT GetMajorRadius([out,retval]double* val); 
        return DgPi.DgPi_Dbl_Voi1_41("IEllipse_DG", m_iNative, "GetMajorRadius");
    }set {  
       //  HRESULT SetMajorRadius([in]double val); 
       DgPi.DgPi_Voi_Dbl1_44("IEllipse_DG", m_iNative, "SetMajorRadius",value);
    }}

     /// <summary>Gets minor radius.
     /// <para>Sets minor radius.</para></summary>
     public double MinorRadius { get {  
         //  HRESULT GetMinorRadius([out,retval]double* val); 
         return DgPi.DgPi_Dbl_Voi1_41("IEllipse_DG", m_iNative, "GetMinorRadius");
     }set {  
        //  HRESULT SetMinorRadius([in]double val); 
        DgPi.DgPi_Voi_Dbl1_44("IEllipse_DG", m_iNative, "SetMinorRadius",value);
     }}
    

    /// <summary>Gets center point.
    /// <para>Sets center point.</para></summary>
    public PointDg Center { get {  
        //  HRESULT GetCenter([out,retval]PointDg_DG* val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("IEllipse_DG", m_iNative, "GetCenter"),true);
    }set {  
       //  HRESULT SetCenter([in]PointDg_DG val); 
       DgPi.DgPi_Voi_Ptr1_32("IEllipse_DG", m_iNative, "SetCenter",SerialiserDouble.Serialise(value));
    }}

    /// <summary>Gets ellipse frame.
    /// <para>Sets ellipse frame.</para></summary>
    public IFrame_DG Location { get {  
         // HRESULT GetLocation([out,retval]Frame_DG* val);
         nint p1 = DgPi.DgPi_Ptr_Voi1_0("IEllipse_DG", m_iNative, "GetLocation");
         // A zero native frame gives null.
         if(p1 == IntPtr.Zero) {
             return null;
         }
         // The frame is wrapped around the returned native pointer.
         return new Frame_DG(p1);
     }set {  
        //  HRESULT SetLocation([in]Frame_DG *val); 
        DgPi.DgPi_Voi_Ptr1_32("IEllipse_DG", m_iNative, "SetLocation",((Frame_DG)value).Handle());
     }}

    ///<summary>Initialises the ellipse with a given axis.</summary>
     /// <param name="R">The majeur radius is R.</param>
     /// <param name="r">The mineur radius is r.</param>
    public void Init( double R,  double r)
     {
        //  HRESULT Init([in] double R, [in] double r); 
        DgPi.DgPi_Voi_Dbl2_58("IEllipse_DG", m_iNative, "Init",R,r);
     }

    ///<summary>Initialises the ellipse with a given axis.</summary>
     /// <param name="center">A PointDg_DG-object corresponding to the Ellipse center.</param>
     /// <param name="normal">A VectDg_DG-object corresponding to the Ellipse normal.</param>
     /// <param name="R">The majeur radius is R.</param>
     /// <param name="r">The mineur radius is r.</param>
    public void Init( PointDg center,  VectDg normal,  double R,  double r)

     {
        //  HRESULT Init([in] PointDg_DG* center,[in] VectDg_DG* normal,[in] double R,[in] double r); 
        DgPi.DgPi_Voi_Dbl2Ptr2_127("IEllipse_DG", m_iNative, "Init1",R,r,
             SerialiserDouble.Serialise(center),SerialiserDouble.Serialise(normal));
    }
     /// <summary>Initialises the ellipse with an existing frame.
     /// <para>frame An existing frame.</para></summary>
     /// <param name="frame">The Ellipse frame.</param>
     /// <param name="R">The majeur radius is R.</param>
     /// <param name="r">The mineur radius is r.</param>
     public void Init( IFrame_DG frame,  double R,  double r)
     {
          //HRESULT Init([in] Frame_DG *frame, [in] double R, [in] double r);
          if (frame == null)
          {
                // A null frame is rejected before the cast.
                throw new ArgumentNullException("frame");
          }
          // "Init2" selects the frame-based native overload; the radii are passed before the frame
          // pointer.
          DgPi.DgPi_Voi_Dbl2Ptr1_128("IEllipse_DG", m_iNative, "Init2",R,r,((Frame_DG)frame).Handle());
     }
    ///<summary>Initialises the ellipse with a given axis and a given X axis.</summary>
    /// <param name="center">A PointDg_DG-object corresponding to the Ellipse center.</param>
     /// <param name="normal">A VectDg_DG-object corresponding to the Ellipse normal.</param>
     /// <param name="axisX">A VectDg_DG-object normalized at the creation corresponding to X axis.</param>
     /// <param name="R">The majeur radius is R.</param>
     /// <param name="r">The mineur radius is r.</param>
    public void Init( PointDg center,  VectDg normal,  VectDg axisX,  double R,  double r)
     {
        //  HRESULT Init([in] PointDg_DG* center, [in] VectDg_DG* normal, [in] VectDg_DG*axisX, [in] double R, [in] double r); 
        DgPi.DgPi_Voi_Dbl2Ptr3_153("IEllipse_DG", m_iNative, "Init3",R,r,SerialiserDouble.Serialise(center),
             SerialiserDouble.Serialise(normal),SerialiserDouble.Serialise(axisX));
    }

    ///<summary>Returns eccentricity.</summary>
     public double GetEccentricity( )
     {
        //  HRESULT GetEccentricity([out,retval]double* val); 
        return DgPi.DgPi_Dbl_Voi1_41("IEllipse_DG", m_iNative, "GetEccentricity");
     }

     ///<summary>Returns focal distance.</summary>
      public double GetFocalDistance( )
     {
        //  HRESULT GetFocalDistance([out,retval]double* val); 
        return DgPi.DgPi_Dbl_Voi1_41("IEllipse_DG", m_iNative, "GetFocalDistance");
     }

    ///<summary>Gets the focal center points.</summary>
     /// <param name="index0or1">Either 0 for focal center point 0 or 1 for focal center point 1.</param>
     public PointDg GetFocus( int index0or1)
     {
        //  HRESULT GetFocus([in]int index0or1,[out,retval]PointDg_DG* val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int1_34("IEllipse_DG", m_iNative, "GetFocus",index0or1),true);
     }

    ///<summary>Compute a point on the arc.</summary>
     /// <param name="angle">angle at which the point is to be computed.</param>
     public PointDg GetPoint( double angle)
     {
        //  HRESULT GetPoint([in]double angle,[out,retval]PointDg_DG* val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59("IEllipse_DG", m_iNative, "GetPoint",angle),true);
     }

     ///<summary>Compute a tangent   on the arc.</summary>
      /// <param name="angle">angle at which the point is to be computed.</param>
      public VectDg GetTangent( double angle)
     {
          //HRESULT GetTangent([in]double angle,[out,retval]VectDg_DG* val);
          return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Dbl1_59("IEllipse_DG", m_iNative, "GetTangent", angle),true);
     }

     ///<summary>Get Ellipse_DG normal.</summary>
      public VectDg GetNormal( )
     {
        //  HRESULT GetNormal([out,retval]VectDg_DG* val); 
        return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0("IEllipse_DG", m_iNative, "GetNormal"), true);
     }
     /// <summary>Copy the definition of an ellipse in current object.
     /// <para> <paramref name="ellipse"/> Ellipse_DG to copy.Each Ellipse_DG must be initialized.</para></summary>
     /// <param name="ellipse">Ellipse_DG to copy</param>
     public void Copy( IEllipse_DG ellipse)
     {
          //HRESULT Copy([in] Ellipse_DG *ellipse);
          if (ellipse == null)
          {
                // A null ellipse is rejected before the cast to Ellipse_DG.
                throw new ArgumentNullException("ellipse");
          }
          // Copy overwrites this ellipse in place, and both ellipses must already be initialised.
          DgPi.DgPi_Voi_Ptr1_32("IEllipse_DG", m_iNative, "Copy", ((Ellipse_DG)ellipse).Handle());
     }

     /// <summary>Clone the current element.</summary>
      /// <returns> Cloned ellipse</returns>
      public IEllipse_DG Clone( )
     {
          //HRESULT Clone([out, retval]Ellipse_DG **val);
          
          nint p1 = DgPi.DgPi_Ptr_Voi1_0("IEllipse_DG", m_iNative, "Clone");
          // A zero clone pointer gives null.
          if (p1 == IntPtr.Zero)
          {
               return null;
          }
          // The clone is a separate native object with its own wrapper.
          return new Ellipse_DG(p1);
     }

     
}
