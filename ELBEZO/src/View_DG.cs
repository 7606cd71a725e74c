/*
 * Wraps a native view and, optionally, the WinForms control that shows it. Properties, camera
 * moves, coordinate conversions and selection calls all forward to DgPi on the held handle, with
 * bools sent as 1 or 0, enums as their integer values, and points, vectors and boxes serialised to
 * buffers. Methods that return related objects wrap each nonzero pointer in a new wrapper and give
 * null for zero. The control is kept only for Query, which serves IMenu_DG from its context menu
 * and leaves every other type name to the class's own lookup.
 */
using System.Drawing;
using System.Windows.Forms;
using TELTALIA;

namespace ELBEZO
{
    internal class View_DG: UnkPi, IView_DG
    {
        /// <summary>
        /// This is null when the view is built from a handle alone, as VirtualModelView_DG.Create
        /// does, and Query then has no menu to offer.
        /// </summary>
        private Control? m_control;
        public View_DG(IntPtr iNative, Control? control = null) : base(iNative) { m_control = control; }
        
        public bool GlobalAxes
        { get
            {
                // Any nonzero answer reads as visible, and the setter sends 1 or 0.
                return DgPi.DgPi_Int_Voi1_31(nameof(IView_DG), m_iNative, "IsVisibleGlobalAxes") != 0;
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, "ShowGlobalAxes", value ? 1 : 0);
 
            }
        } 
        public Color BackColor
        { get
            {
                // The native colour is four doubles in red, green, blue, alpha order, each on a 0
                // to 1 scale. A zeroed buffer is passed to the call and then read back.
                IntPtr ptr = SerialiserDouble.Serialise(new double[4]);
                DgPi.DgPi_Voi_Ptr1_32(nameof(IView_DG), m_iNative, "GetBackColor", ptr);
                var (red, green, blue, alpha) = SerialiserDouble.DeSerialiseIntPtr<double>(ptr,4);
                // FromArgb takes alpha first, so the tuple is reordered. Each channel is scaled by
                // 255 and truncated, so 0.5 becomes 127 and 1.0 becomes 255. A channel outside 0
                // to 1 would land outside 0 to 255, and FromArgb throws ArgumentException in that
                // case.
                return System.Drawing.Color.FromArgb((int)(alpha*255),(int)(red*255),(int)(green*255),(int)(blue*255));
            } 
            set
            {
                // Dividing by 255.0 rather than 255 keeps the channels fractional; with integer
                // division every channel below 255 would become 0. For example, R = 51 sends 0.2.
                DgPi.DgPi_Voi_Dbl4_52(nameof(IView_DG), m_iNative, "SetBackColor", value.R/255.0, value.G/255.0, value.B/255.0, value.A/255.0);
   
            }
        } 
        
        public RenderType_DG RenderType
        { get
            {
                // The int-to-enum cast does not check the value, so an unknown native code becomes
                // an unnamed RenderType_DG value rather than an error. The same holds for the
                // other enum properties below.
                return (RenderType_DG)(int)DgPi.DgPi_Int_Voi1_31(nameof(IView_DG), m_iNative, "GetRenderType");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, "SetRenderType", (int)value);
 
            }
        } 
        
        public ViewType_DG ViewType
        { get
            {
                return (ViewType_DG)(int)DgPi.DgPi_Int_Voi1_31(nameof(IView_DG), m_iNative, "GetViewType");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, "SetViewType", (int)value);
 
            }
        } 
        
        public ViewMode_DG ViewMode
        { get
            {
                return (ViewMode_DG)(int)DgPi.DgPi_Int_Voi1_31(nameof(IView_DG), m_iNative, "GetViewMode");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, "SetViewMode", (int)value);
 
            }
        } 
       
        public ViewMode_DG AutoViewMode
        { get
            {
                return (ViewMode_DG)(int)DgPi.DgPi_Int_Voi1_31(nameof(IView_DG), m_iNative, "GetAutoViewMode");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, "SetAutoViewMode", (int)value);
 
            }
        } 
        
        public ProjectionType_DG ProjectionType
        { get
            {
                return (ProjectionType_DG)(int)DgPi.DgPi_Int_Voi1_31(nameof(IView_DG), m_iNative, "GetProjectionType");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, "SetProjectionType", (int)value);
 
            }
        } 
        
        public BoxDg ViewingVolume
        { get
            {
                // The box is deserialised from the pointer the call returns, while the setter
                // serialises its value to a fresh buffer pointer.
                return SerialiserDouble.DeSerialiseBoxDg(DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, "GetViewingVolume"));
                
            } 
            set
            {
                DgPi.DgPi_Voi_Ptr1_32(nameof(IView_DG), m_iNative, "SetViewingVolume", SerialiserDouble.Serialise(value));
 
            }
        } 

        public void Update()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IView_DG), m_iNative, nameof(IView_DG.Update));
        }
        public void Reset(bool redraw)
        {
            // Both Reset overloads send the same operation name and differ only in the DgPi call
            // shape, one int versus two.
            DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, nameof(IView_DG.Reset), redraw ? 1 : 0);
        }
        public void Reset(bool redraw, bool includeOrientation)
        {
            DgPi.DgPi_Voi_Int2_33(nameof(IView_DG), m_iNative, nameof(IView_DG.Reset), redraw ? 1 : 0, includeOrientation ? 1 : 0);
        }
        public void ShowHideAll(bool show)
        {
            DgPi.DgPi_Voi_Int1_14(nameof(IView_DG), m_iNative, nameof(IView_DG.ShowHideAll), show ? 1 : 0);
        }
        public void GoTo(IEntity_DG entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            // Only an Entity_DG carries a reachable handle; another IEntity_DG implementation
            // makes the as-cast null and Handle() throws. The same rule applies to LookAtEntity,
            // IsCurrent and SetCurrent, and to EntityArray_DG in LookAtEntities and
            // OnNotifySelectionChanged.
            DgPi.DgPi_Voi_Ptr1_32(nameof(IView_DG), m_iNative, nameof(IView_DG.GoTo),((entity as Entity_DG)!).Handle());
        }
        public void LookAt(PointDg point, VectDg directionUp)
        {
            // The point and the up vector are serialised to separate buffers and passed as two
            // pointers.
            DgPi.DgPi_Voi_Ptr2_50(nameof(IView_DG), m_iNative, nameof(IView_DG.LookAt),SerialiserDouble.Serialise(point),SerialiserDouble.Serialise(directionUp));
        }
        public IModel_DG? GetModel()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetModel));
            if (pointer == IntPtr.Zero)
                return null;
            return new Model_DG(pointer);
        }
        public bool GetBoolAttribute(ViewBoolAttribute_DG attribute)
        {
            return DgPi.DgPi_Int_Int1_11(nameof(IView_DG), m_iNative, nameof(IView_DG.GetBoolAttribute), (int)attribute) != 0;
        }
        public void SetBoolAttribute(ViewBoolAttribute_DG attribute, bool val)
        {
            DgPi.DgPi_Voi_Int2_33(nameof(IView_DG), m_iNative, nameof(IView_DG.SetBoolAttribute), (int)attribute, val ? 1 : 0);
        }
        public void Translate(double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl3_42(nameof(IView_DG), m_iNative, nameof(IView_DG.Translate), vx,vy,vz);
        }
        public void Rotate(double angle, double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl4_52(nameof(IView_DG), m_iNative, nameof(IView_DG.Rotate), angle,vx,vy,vz);
        }
        public void Zoom(double scale)
        {
            DgPi.DgPi_Voi_Dbl1_44(nameof(IView_DG), m_iNative, nameof(IView_DG.Zoom), scale);
        }
        public void ZoomEx(double scale, double centerx, double centery, double centerz)
        {
            DgPi.DgPi_Voi_Dbl4_52(nameof(IView_DG), m_iNative, nameof(IView_DG.ZoomEx), scale,centerx,centery,centerz);
        }
        public IFrame_DG? GetEyeFrame()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetEyeFrame));
            if (pointer == IntPtr.Zero)
                return null;
            return new Frame_DG(pointer);
        }
        public PointDg ScreenTo3D(int xWnd, int yWnd)
        {
            // Unlike ScreenTo3DEx, the result is deserialised with an extra true argument to
            // DeSerialisePointDg.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int2_109(nameof(IView_DG), m_iNative, nameof(IView_DG.ScreenTo3D),xWnd,yWnd),true);
        }
        public PointDg ScreenTo3DEx(int xWnd, int yWnd, double dist)
        {
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int2Dbl1_144(nameof(IView_DG), m_iNative, nameof(IView_DG.ScreenTo3DEx),xWnd,yWnd,dist));
        }
        public PairIntDg ProjectToScreen(PointDg point3D)
        {
            // The 3D point goes out as a buffer, and a pointer comes back that is deserialised
            // into a PairIntDg.
            return SerialiserDouble.DeSerialisePairIntDg(DgPi.DgPi_Ptr_Ptr1_36(nameof(IView_DG), m_iNative, nameof(IView_DG.ProjectToScreen),SerialiserDouble.Serialise(point3D)));
        }
        public void ScreenToEyeFrame(int xWnd, int yWnd, out double x, out double y)
        {
            IntPtr ptr = SerialiserDouble.Serialise(new double[2]);
            // Two-double buffer round-trip: the buffer is zeroed, passed after the window
            // coordinates, then read back as x and y.
            DgPi.DgPi_Voi_Int2Ptr1_55(nameof(IView_DG), m_iNative, nameof(IView_DG.ScreenToEyeFrame), xWnd,yWnd,ptr);
            (x, y) = SerialiserDouble.DeSerialiseIntPtr<double>(ptr, 2);
        }
        public double GetPixelSize()
        {
            return DgPi.DgPi_Dbl_Voi1_41(nameof(IView_DG), m_iNative, nameof(IView_DG.GetPixelSize));
        }
        public PairIntDg GetWindowSize()
        {
            return SerialiserDouble.DeSerialisePairIntDg(DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetWindowSize)));
        }
        public IContext_DG? GetContext()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetContext));
            if (pointer == IntPtr.Zero)
                return null;
            return new Context_DG(pointer);
        }
        public IScene_DG? GetScene()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetScene));
            if (pointer == IntPtr.Zero)
                return null;
            return new Scene_DG(pointer);
        }
        public ILighting_DG? GetLighting()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetLighting));
            if (pointer == IntPtr.Zero)
                return null;
            return new Lighting_DG(pointer);
        }
        public IDictionary_DG? GetExtendedProperties()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetExtendedProperties));
            if (pointer == IntPtr.Zero)
                return null;
            return new Dictionary_DG(pointer);
        }
        public void LookAtEntity(IEntity_DG entity, VectDg directionUp)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            DgPi.DgPi_Voi_Ptr2_50(nameof(IView_DG), m_iNative, nameof(IView_DG.LookAtEntity),((entity as Entity_DG)!).Handle(),SerialiserDouble.Serialise(directionUp));
        }
        public void LookAtEntities(IEntityArray_DG entities, VectDg directionUp)
        {
            if (entities == null)
                throw new ArgumentNullException(nameof(entities));
            DgPi.DgPi_Voi_Ptr2_50(nameof(IView_DG), m_iNative, nameof(IView_DG.LookAtEntities),((entities as EntityArray_DG)!).Handle(),SerialiserDouble.Serialise(directionUp));
        }
        public void ResetState()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IView_DG), m_iNative, nameof(IView_DG.ResetState));
        }
        public bool GetContextBoolParam(int index)
        {
            return DgPi.DgPi_Int_Int1_11(nameof(IView_DG), m_iNative, nameof(IView_DG.GetContextBoolParam), index) != 0;
        }
        public bool IsCurrent(IEntity_DG entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            return DgPi.DgPi_Int_Ptr1_39(nameof(IView_DG), m_iNative, nameof(IView_DG.IsCurrent), ((entity as Entity_DG)!).Handle()) != 0;
        }
        public void SetCurrent(IEntity_DG entity, bool current)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            // The flag is sent before the entity handle, the reverse of this method's parameter
            // order, to fit the Int1Ptr1 call shape.
            DgPi.DgPi_Voi_Int1Ptr1_35(nameof(IView_DG), m_iNative, nameof(IView_DG.SetCurrent), current ? 1 : 0, ((entity as Entity_DG)!).Handle());
        }
        public IEntity_DG? GetCurrentEntity()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IView_DG), m_iNative, nameof(IView_DG.GetCurrentEntity));
            if (pointer == IntPtr.Zero)
                return null;
            return new Entity_DG(pointer);
        }
        public void OnNotifySelectionChanged(IEntityArray_DG selected)
        {
            if (selected == null)
                throw new ArgumentNullException(nameof(selected));
            DgPi.DgPi_Voi_Ptr1_32(nameof(IView_DG), m_iNative, nameof(IView_DG.OnNotifySelectionChanged), ((selected as EntityArray_DG)!).Handle());
        }
        public void ResetViewPoint(bool redraw, bool includeOrientation)
        {
            DgPi.DgPi_Voi_Int2_33(nameof(IView_DG), m_iNative, nameof(IView_DG.ResetViewPoint), redraw ? 1 : 0, includeOrientation ? 1 : 0);
        }
        /// <summary>
        /// This is an explicit implementation of IUnk.Query, so it runs only when the object is
        /// used through IUnk.
        /// </summary>
        IUnk? IUnk.Query(string typeName)
        {
            if (typeName == nameof(IMenu_DG))
            {
                if (m_control == null)
                    return null;
                // Each query builds a new Menu_DG over the control's context-menu item collection.
                // The control must carry a ContextMenuStrip, because the null-forgiving operator
                // only silences the compiler.
                return new Menu_DG(m_control.ContextMenuStrip!.Items);
            }
            // Inside an explicit interface implementation, this.Query binds to a Query member
            // visible on the class itself rather than back to this method, so there is no
            // recursion.
            return this.Query(typeName);
        }
    }
}
