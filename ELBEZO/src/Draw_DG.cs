namespace ELBEZO;

/// <summary>
/// Follows an immediate-mode drawing sequence: Begin, then attributes and vertices, then End, with
/// matching push and pop calls on both stacks.
/// </summary>
class Draw_DG : UnkPi, IDraw_DG
{
     public Draw_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary>Start the creation of a new object to display.</summary>
    /// <param name="mode">DrawPrimitive enum constant to Use.</param>
    public void Begin( DrawPrimitive mode)
     {
        //HRESULT Begin([in] enum DrawPrimitive mode);
        DgPi.DgPi_Voi_Int1_14("IDraw_DG", m_iNative, "Begin", (int)mode);
     }

    /// <summary>End the creation of a new object to display.</summary>
    /// <returns>The new Entity_DG object.</returns>
    public IEntity_DG End()
     {
        //HRESULT End([out, retval]Entity_DG_DG **val);
        nint p1 = DgPi.DgPi_Ptr_Voi1_0("IDraw_DG", m_iNative, "End");
        // End returns null when the native side creates no entity.
        if (p1 == IntPtr.Zero)
        {
            return null;
        }
        return new Entity_DG(p1);
    }

     
     /// <summary>Defines the input to add vertex/normal/color/... to a new entity.</summary>
     /// <param name="obj">The Entity_DG object that should be cleared and updated with coordinates until call EndUpdate method.</param>
    public void BeginUpdate( IEntity_DG obj)
     {
          // BeginUpdate clears the entity; it must be paired with EndUpdate.
          if (obj == null)
          {
                throw new ArgumentNullException("obj");
          }
          DgPi.DgPi_Voi_Ptr1_32("IDraw_DG", m_iNative, "BeginUpdate", ((Entity_DG)obj).Handle());
     }
     /// <summary> Ends the dynamic definition of an entity.</summary>
     public void EndUpdate()
     {
          DgPi.DgPi_Voi_Voi1_15("IDraw_DG", m_iNative, "EndUpdate");
     }

    /// <summary>Adds a vertex to the buffer.</summary>
    /// <param name="x">x-coordinate.</param>
    /// <param name="y">y-coordinate.</param>
    /// <param name="z">z-coordinate.</param>
    public void Vertex( double x,  double y,  double z)
     {
        // A vertex takes the normal and color set most recently before it.
        DgPi.DgPi_Voi_Dbl3_42("IDraw_DG", m_iNative, "Vertex", x, y, z);
     }

    /// <summary>Specifies the normal vector.</summary>
    /// <param name="nx">x-component .</param>
    /// <param name="ny">y-component.</param>
    /// <param name="nz">z-component.</param>
    public void Normal( double nx,  double ny,  double nz)
     {
        DgPi.DgPi_Voi_Dbl3_42("IDraw_DG", m_iNative, "Normal", nx, ny, nz);
     }


    /// <summary>Defines the color to use.</summary>
    /// <param name="red">Red value between 0.0 and 1.0.</param>
    /// <param name="green">Green value between 0.0 and 1.0.</param>
    /// <param name="blue">Blue value between 0.0 and 1.0.</param>
    /// <param name="alpha">Alpha value between 0.0 and 1.0.</param>
    public void Color( double red,  double green,  double blue,  double alpha)
     {
        // Each color component is expected to lie between 0.0 and 1.0.
        DgPi.DgPi_Voi_Dbl4_52("IDraw_DG", m_iNative, "Color", red, green, blue, alpha);
     }
   
    /// <summary>Defines the width of line primitives.</summary>
    /// <param name="width">Width in pixels of line primitives.</param>
    public void LineWidth( float width)
     {
        // The float width is widened to double for the native binding.
        DgPi.DgPi_Voi_Dbl1_44("IDraw_DG", m_iNative, "LineWidth", width);
     }

    /// <summary>Defines the size of points.</summary>
    /// <param name="size">size in pixels of points.</param>
    public void PointSize( float size)
     {
        DgPi.DgPi_Voi_Dbl1_44("IDraw_DG", m_iNative, "PointSize", size);
     }

    /// <summary>Pushes the current drawing attributes onto the attribute stack.</summary>
    public void PushAttrib()
     {
        DgPi.DgPi_Voi_Voi1_15("IDraw_DG", m_iNative, "PushAttrib");
     }

    /// <summary>Pops last pushed drawing attributes of the attribute stack.</summary>
    public void PopAttrib()
     {
        // Each pop must match an earlier PushAttrib.
        DgPi.DgPi_Voi_Voi1_15("IDraw_DG", m_iNative, "PopAttrib");
     }

    /// <summary>Saves/Store the current drawing position in the matrix stack.</summary>
    public void PushMatrix()
     {
        DgPi.DgPi_Voi_Voi1_15("IDraw_DG", m_iNative, "PushMatrix");
     }

    /// <summary>Removes the current drawing position from the matrix stack.
    /// <para>Pops the matrix stack.</para></summary>
    public void PopMatrix()
     {
        // Each pop must match an earlier PushMatrix.
        DgPi.DgPi_Voi_Voi1_15("IDraw_DG", m_iNative, "PopMatrix");
     }

    /// <summary>Translates the current local view to translate the future coordinates.</summary>
    /// <param name="vx">value of x component to translate the views.</param>
    /// <param name="vy">value of y component to translate the views.</param>
    /// <param name="vz">value of z component to translate the views.</param>
    public void Translate( double vx,  double vy,  double vz)
     {
        DgPi.DgPi_Voi_Dbl3_42("IDraw_DG", m_iNative, "Translate", vx, vy, vz);
     }

  
    /// <summary>Multiply the current rotation matrix by a rotation matrix.</summary>
    /// <param name="angle">value of angle of rotation in degrees.</param>
    /// <param name="vx">value of x component of arbitrary axis.</param>
    /// <param name="vy">value of y component of arbitrary axis.</param>
    /// <param name="vz">value of z component of arbitrary axis.</param>
    public void Rotate( double angle,  double vx,  double vy,  double vz)
     {
        // The angle is in degrees about the axis (vx, vy, vz).
        DgPi.DgPi_Voi_Dbl4_52("IDraw_DG", m_iNative, "Rotate", angle, vx, vy, vz);
     }

    /// <summary>Replaces the current matrix with the identity matrix.</summary>
    public void LoadIdentity()
     {
        // Resets any effect of Translate, Rotate and SetCurrentFrame on the current matrix.
        DgPi.DgPi_Voi_Voi1_15("IDraw_DG", m_iNative, "LoadIdentity");
     }

    /// <summary>Multiplies the current matrix by a frame written in terms of a new local frame.</summary>
    /// <param name="frame">The new frame used for the local transformation.</param>
     public void SetCurrentFrame( IFrame_DG frame)
     {
          //HRESULT SetCurrentFrame([in] Frame_DG *frame);
          if(frame == null)
          {
                // A null frame is rejected before the cast to Frame_DG.
                throw new ArgumentNullException("frame");
          }
          DgPi.DgPi_Voi_Ptr1_32("IDraw_DG", m_iNative, "SetCurrentFrame", ((Frame_DG)frame).Handle());
     }

    /// <summary>Test the eye frame space.</summary>
      /// <returns>True if drawing is currently performed in eye frame (2D space) space,False otherwise.</returns>
     public bool IsEyeFrameSpace()
     {
          //HRESULT IsEyeFrameSpace([out, retval]int *val);
          return DgPi.DgPi_Int_Voi1_31("IDraw_DG", m_iNative, "IsEyeFrameSpace")!=0;
     }

    /// <summary>Sets eye frame space.</summary>
    /// <param name="val">True or False for eye frame (2D space).</param>
    public void SetEyeFrameSpace( bool val)
     {
        // True draws in eye frame, that is 2D space, and false draws in model space.
        DgPi.DgPi_Voi_Int1_14("IDraw_DG", m_iNative, "SetEyeFrameSpace", val?1:0);
     }

    /// <summary>Test if the drawing is transient (not permanent).</summary>
    /// <returns>True if drawing is currently performed as transient, and False if drawing is performed as permanent.</returns>
     public bool IsTransient()
     {
          //HRESULT IsTransient([out, retval]int *val);
          return DgPi.DgPi_Int_Voi1_31("IDraw_DG", m_iNative, "IsTransient")!=0;
     }

    /// <summary>set the drawing as transient.</summary>
      /// <param name="val"> True for transient drawing performed, and False for permanent drawing performed.</param>
      public void SetTransient( bool val)
     {
        //HRESULT SetTransient([in] int val);
        DgPi.DgPi_Voi_Int1_14("IDraw_DG", m_iNative, "SetTransient", val?1:0);
     }


}
