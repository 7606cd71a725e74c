/*
 * Wraps a native interface pointer from DgPiAdaptor.dll in a managed object that owns one
 * reference to it and gives that reference back through Release, Dispose or the finalizer. Query
 * asks the native object for another interface by name, and GetImplementationObject turns the new
 * pointer into a managed wrapper whose class is chosen from that name, with a plain UnkPi for
 * names it does not list. The two-pointer GetImplementation first asks the adaptor for the
 * interface name of a pointer, so a pointer of unknown type still gets the matching wrapper.
 * QueryNoRef chains a query with a release of the source, so the caller ends up holding only the
 * new interface.
 */
using System.Runtime.InteropServices;
using System;

namespace ELBEZO
{
    /// <summary>
    /// Each instance holds at most one native reference, in m_iNative. Once that reference is
    /// released the field is zero, so Query returns null, Release does nothing and IsNull is true.
    /// </summary>
    internal class UnkPi : IUnk, IDisposable
    {
        /// <summary>
        /// Zero means no native object: either the parameterless constructor was used or Release
        /// has run. The field is protected so the wrapper subclasses returned by
        /// GetImplementationObject can reach it.
        /// </summary>
        protected IntPtr m_iNative = IntPtr.Zero;

        /// <summary>
        /// CharSet.Ansi marshals typeName as a single-byte string. Query treats an IntPtr.Zero
        /// result as meaning the interface is not available.
        /// </summary>
        [DllImport ("DgPiAdaptor.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern IntPtr DgPi_Query_19 (IntPtr iFrom, string typeName);

        /// <summary>
        /// Hands back the reference this wrapper owns. Release calls it at most once per pointer,
        /// because it clears the field right afterwards.
        /// </summary>
        [DllImport ("DgPiAdaptor.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern IntPtr DgPi_Release_154 (IntPtr iNative);

        public UnkPi () {}
        /// <summary>
        /// Takes over the reference in iNative without adding one. The pointer is released when
        /// this wrapper is released, disposed or finalised, so the caller must not release it
        /// separately as well.
        /// </summary>
        public UnkPi (IntPtr iNative)
        {
            m_iNative = iNative;
        }
        public UnkPi(string typeName)
        {
        }

        /// <summary>
        /// Repeated calls are harmless: the first call hands the pointer back and zeroes it, and
        /// later calls stop at this check. Dispose followed by the finalizer therefore releases
        /// only once.
        /// </summary>
        public void Release()
        {
            if (m_iNative == IntPtr.Zero)
                return;

            DgPi_Release_154(m_iNative);
            m_iNative = IntPtr.Zero;
        }

        /// <summary>
        /// SuppressFinalize after Release keeps the object off the finalizer queue; a finalizer run
        /// would only find the field already zero.
        /// </summary>
        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Covers wrappers that are never disposed. It runs on the finalizer thread, so the native
        /// release then happens on that thread and at a time the garbage collector chooses.
        /// </summary>
        ~UnkPi()
        {
            Release();
        }

        /// <summary>
        /// Returns the stored pointer without a query or a new reference, so the wrapper still owns
        /// it. After Release this is IntPtr.Zero.
        /// </summary>
        public IntPtr Handle()
        {
            return m_iNative;
        }

        public bool IsNull()
        {
            return m_iNative == IntPtr.Zero;
        }

        /// <summary>
        /// Each successful call returns a new wrapper that owns its own reference and leaves this
        /// wrapper untouched, so both must be released. A null name throws; a released wrapper, or
        /// an interface the native object does not offer, gives null.
        /// </summary>
        public IUnk Query(string typeName)
        {
            if (typeName == null)
                throw new System.ArgumentNullException("typeName");

            if (m_iNative == IntPtr.Zero)
                return null;

            IntPtr ptr = DgPi_Query_19(m_iNative, typeName);
            if (ptr == IntPtr.Zero)
                return null;

            // The requested name, not a name read back from the native side, picks the wrapper
            // class here.
            return GetImplementation(typeName, ptr);
        }

        // static
        public static IUnk QueryNoRef(IUnk iUnk, string typeName)
        {
            // Swaps one interface for another. On success the source wrapper is released, so the
            // usual form is x = QueryNoRef(x, name), after which the old object reports IsNull. On
            // failure nothing is released and null is returned. The cast requires iUnk to be an
            // UnkPi and throws InvalidCastException for any other IUnk.
            if (iUnk == null)
                return null;

            UnkPi unk = (UnkPi)(iUnk);
            IUnk iRet = unk.Query(typeName);
            if (iRet == null)
                return null;

            // Release must come after Query: releasing first would zero m_iNative, and Query would
            // then return null.
            unk.Release();
            return iRet;
        }

        // static
        public static IUnk GetImplementation (IntPtr ptrAdaptorNative, IntPtr iUnknownNative)
        {
            // Handles a pointer whose interface is not known in advance. If either pointer is zero
            // the result is null. Otherwise DgPi_Str_Ptr1_38 is called on the adaptor pointer with
            // "GetInterfaceName" and iUnknownNative, and the string it returns is used as the
            // interface name.
            if (ptrAdaptorNative == IntPtr.Zero || iUnknownNative == IntPtr.Zero)
            {
              return null;
            }

            string interfaceName = ELBEZO.DgPi.DgPi_Str_Ptr1_38 ("DgPiAdaptor", ptrAdaptorNative, "GetInterfaceName", iUnknownNative);

            // The name read back picks the wrapper class in the same way as Query's requested name
            // does. A name outside the switch gives a plain UnkPi.
            return GetImplementation (interfaceName, iUnknownNative);
        }

        // static
        public static IUnk GetImplementation (string typeName, IntPtr iNative)
        {
             // Only a public entry point; the UnkPi built by the factory is returned as IUnk.
             return GetImplementationObject (typeName, iNative);
        }

        // static
         static UnkPi GetImplementationObject (string typeName, IntPtr iNative)
         {
             // A zero pointer gives null, so this factory never builds a wrapper around nothing.
             if (iNative == IntPtr.Zero)
                 return null;

             // Matching is exact and case-sensitive on the interface name, and a null typeName
             // matches no case and falls through to default. Each wrapper is given the pointer
             // and, with it, the reference, so whichever class is chosen becomes responsible for
             // releasing it.
             switch (typeName)
             {
                 case "IModel_DG":
                     return new Model_DG (iNative);

                 case "IObject_DG":
                     return new Object_DG (iNative);

                 case "IObjectGenerator_DG":
                     return new ObjectGenerator_DG (iNative);

                 case "IDictionary_DG":
                     return new Dictionary_DG (iNative);

                 case "IFrame_DG":
                     return new Frame_DG (iNative);

                 case "ICurve_DG":
                     return new Curve_DG (iNative);

                 case "IArrayFloat_DG":
                     return new ArrayFloat_DG (iNative);

                 case "IArrayDouble_DG":
                     return new ArrayDouble_DG (iNative);

                 case "ISetR1_DG":
                     return new SetR1_DG (iNative);

                 case "IArrayBool_DG":
                     return new ArrayBool_DG (iNative);

                 case "IGeometry_DG":
                     return new Geometry_DG (iNative);

                 case "IEntity_DG":
                     return new Entity_DG (iNative);

                 case "IAppearance_DG":
                     return new Appearance_DG (iNative);

                 case "IEntityArray_DG":
                     return new EntityArray_DG (iNative);

                 case "IBRepShape_DG":
                     return new BRepShape_DG (iNative);
                
                 case "IShapeArray_DG":
                     return new ShapeArray_DG (iNative);

                 case "IMapUnkn_DG":
                     return new MapUnkn_DG (iNative);

                 // View_DG is the only wrapper here built with a second constructor argument,
                 // which is passed as null.
                 case "IView_DG":
                     return new View_DG (iNative, null);

                 case "IStdShape_DG":
                     return new StdShape_DG (iNative);

                 case "IStdShapeRef_DG":
                     return new StdShapeRef_DG (iNative);

                 case "IContext_DG":
                     return new Context_DG (iNative);

                 case "IRectangleColor_DG":
                     return new RectangleColor_DG (iNative);

                 case "ICircle_DG":
                     return new Circle_DG (iNative);

                 case "IPointArray_DG":
                     return new PointArray_DG (iNative);

                 case "IBSplineCurve_DG":
                     return new BSplineCurve_DG (iNative);

                 case "IArrayInt_DG":
                     return new ArrayInt_DG (iNative);

                 case "IArrayString_DG":
                     return new ArrayString_DG (iNative);

                 case "I2DPointArray_DG":
                     return new _2DPointArray_DG (iNative);

                 case "IBSplineCurve2d_DG":
                     return new BSplineCurve2d_DG (iNative);

                 case "IScene_DG":
                     return new Scene_DG (iNative);

                 case "ISelection_DG":
                     return new Selection_DG (iNative);

                 case "IArray_DG":
                     return new Array_DG (iNative);

                 case "IPointSetGeometry_DG":
                     return new PointSetGeometry_DG (iNative);

                 case "ISegmentStripGeometry_DG":
                     return new SegmentStripGeometry_DG (iNative);

                 case "IBRepVertex_DG":
                     return new BRepVertex_DG (iNative);

                 case "IBRepEdge_DG":
                     return new BRepEdge_DG (iNative);

                 case "IUVSurface_DG":
                     return new UVSurface_DG (iNative);

                 case "ICurveArray_DG":
                     return new CurveArray_DG (iNative);

                 case "ICurve2d_DG":
                     return new Curve2d_DG (iNative);

                 case "IBRepFace_DG":
                     return new BRepFace_DG (iNative);

                 case "IBRepWire_DG":
                     return new BRepWire_DG (iNative);

                 case "ILine2d_DG":
                     return new Line2d_DG (iNative);

                 case "IBRepBuilder_DG":
                     return new BRepBuilder_DG (iNative);

                 case "IPlane_DG":
                     return new Plane_DG (iNative);

                 case "ICylinder_DG":
                     return new Cylinder_DG (iNative);

                 case "ICone_DG":
                     return new Cone_DG (iNative);

                 case "ISphere_DG":
                     return new Sphere_DG (iNative);

                 case "ITorus_DG":
                     return new Torus_DG (iNative);

                 case "IBRepShell_DG":
                     return new BRepShell_DG (iNative);

                 case "IBRepSolid_DG":
                     return new BRepSolid_DG (iNative);

                 case "IBRepCompositeSolid_DG":
                     return new BRepCompositeSolid_DG (iNative);

                 case "IBRepCompound_DG":
                     return new BRepCompound_DG (iNative);

                 case "ILine_DG":
                     return new Line_DG (iNative);

                 case "ICircle2d_DG":
                     return new Circle2d_DG (iNative);

                 case "IFrame2d_DG":
                     return new Frame2d_DG (iNative);

                 case "IPointMatrix_DG":
                     return new PointMatrix_DG (iNative);

                 case "IBSplineSurface_DG":
                     return new BSplineSurface_DG (iNative);

                 case "IPartialSplineProps_DG":
                     return new PartialSplineProps_DG (iNative);

                 case "IMatrix_DG":
                     return new Matrix_DG (iNative);

                 case "IBRepBuilderEx_DG":
                     return new BRepBuilderEx_DG (iNative);

                 case "IWireArrayToSurfaceBuilder_DG":
                     return new WireArrayToSurfaceBuilder_DG (iNative);

                 case "IBRepGeometry_DG":
                     return new BRepGeometry_DG (iNative);

                 case "IBRepFeaturePrism_DG":
                     return new BRepFeaturePrism_DG (iNative);

                 case "IBRepFillet_DG":
                     return new BRepFillet_DG (iNative);

                 case "IBooleanEntity_DG":
                     return new BooleanEntity_DG (iNative);

                 case "IBRepChamfer_DG":
                     return new BRepChamfer_DG (iNative);

                 case "IBRepDraftAngle_DG":
                     return new BRepDraftAngle_DG (iNative);

                 case "IBox_DG":
                     return new Box_DG (iNative);

                 case "ILineStyle_DG":
                     return new LineStyle_DG (iNative);

                 case "IMetrics_DG":
                     return new Metrics_DG (iNative);

                 case "IControlInitialisationContext_DG":
                     return new ControlInitialisationContext_DG (iNative);

                 case "IGlobalAPI_DG":
                     return new GlobalAPI_DG (iNative);

                 case "IUserData_DG":
                     return new UserData_DG (iNative);

                 case "IBSplineCurveInterpolator_DG":
                     return new BSplineCurveInterpolator_DG (iNative);

                 case "IGeometricObject_DG":
                     return new GeometricObject_DG (iNative);

                 case "IPolygon3D_DG":
                     return new Polygon3D_DG (iNative);

                 case "IPartialBezierProps_DG":
                     return new PartialBezierProps_DG (iNative);

                 case "IBezierSurface_DG":
                     return new BezierSurface_DG (iNative);

                 case "ISurfaceOfRevolution_DG":
                     return new SurfaceOfRevolution_DG (iNative);

                 case "IMaterial_DG":
                     return new Material_DG (iNative);

                 case "IFrameArray_DG":
                     return new FrameArray_DG (iNative);

                 case "ISurfacePoint_DG":
                     return new SurfacePoint_DG (iNative);

                 case "IError_DG":
                     return new Error_DG (iNative);

                 case "IDraw_DG":
                     return new Draw_DG (iNative);

                 case "IList_DG":
                     return new List_DG (iNative);

                 case "IVertex_DG":
                     return new Vertex_DG (iNative);

                 case "IVertexSegment_DG":
                     return new VertexSegment_DG (iNative);

                 case "ISimplex_DG":
                     return new Simplex_DG (iNative);

                 case "IMesh_DG":
                     return new Mesh_DG (iNative);

                 case "IMeshAlgor_DG":
                     return new MeshAlgor_DG (iNative);

                 case "IMeshTexture_DG":
                     return new MeshTexture_DG (iNative);

                 case "IPointCloud_DG":
                     return new PointCloud_DG (iNative);

                 case "IMeshPoint_DG":
                     return new MeshPoint_DG (iNative);

                 case "IMapUint64_DG":
                     return new MapUint64_DG (iNative);

                 case "IObjectOriented_DG":
                     return new ObjectOriented_DG (iNative);

                 case "IPick_DG":
                     return new Pick_DG (iNative);

                 case "IDataContext_DG":
                     return new DataContext_DG (iNative);

                 case "ISTLDataContext_DG":
                     return new STLDataContext_DG (iNative);

                 case "IBlob_DG":
                     return new Blob_DG (iNative);

                 case "IDiffSurface_DG":
                     return new DiffSurface_DG (iNative);

                 case "ISurfacePointArray_DG":
                     return new SurfacePointArray_DG (iNative);

                 case "IRectangularTrimmedSurface_DG":
                     return new RectangularTrimmedSurface_DG (iNative);

                 case "IEuclideanShortestPath_DG":
                     return new EuclideanShortestPath_DG (iNative);

                 case "IMove_DG":
                     return new Move_DG (iNative);

                 case "IKinematicSet_DG":
                     return new KinematicSet_DG (iNative);

                 case "IPathCollisionDetector_DG":
                     return new PathCollisionDetector_DG (iNative);

                 case "IArc_DG":
                     return new Arc_DG (iNative);

                 case "IArcSpline3DCurve_DG":
                     return new ArcSpline3DCurve_DG (iNative);

                 case "ICurveFreeForm_DG":
                     return new CurveFreeForm_DG (iNative);

                 case "ILighting_DG":
                     return new Lighting_DG (iNative);

                 case "ILightSource_DG":
                     return new LightSource_DG (iNative);

                 case "IFont_DG":
                     return new Font_DG (iNative);

                 case "IAxiBase_DG":
                     return new AxiBase_DG (iNative);

                 // Both "IStrip" and, further down, "IStrip_DG" map to Strip_DG, so either name
                 // gives the same wrapper class.
                 case "IStrip":
                     return new Strip_DG (iNative);

                 case "IProfiles_DG":
                     return new Profiles_DG (iNative);

                 case "IBoundary_DG":
                     return new Boundary_DG (iNative);

                 case "IEllipse_DG":
                     return new Ellipse_DG (iNative);

                 case "ICurveGeometry_DG":
                     return new CurveGeometry_DG (iNative);

                 case "IConstraint_DG":
                     return new Constraint_DG (iNative);

                 case "IMeasurement_DG":
                     return new Measurement_DG (iNative);

                 case "IViewPoint_DG":
                     return new ViewPoint_DG (iNative);

                 case "IViewPointArray_DG":
                     return new ViewPointArray_DG (iNative);

                 case "ILookAt_DG":
                     return new LookAt_DG (iNative);

                 case "ITexture_DG":
                     return new Texture_DG (iNative);

                 // Names that start with a digit map to classes spelt differently, because a C#
                 // identifier cannot start with a digit: I2DEditor_DG maps to TwoDEditor_DG, just
                 // as I2DPointArray_DG maps to _2DPointArray_DG.
                 case "I2DEditor_DG":
                     return new TwoDEditor_DG (iNative);

                 case "IEntity2d_DG":
                     return new Entity2d_DG (iNative);

                 case "IModel2d_DG":
                     return new Model2d_DG (iNative);


                 case "ILabel_DG":
                     return new Label_DG (iNative);

                 case "IDynamicScreenItem_DG":
                     return new DynamicScreenItem_DG (iNative);

                 case "IDynamicScreenItemManager_DG":
                     return new DynamicScreenItemManager_DG (iNative);

                 case "ISmartLabelManager_DG":
                     return new SmartLabelManager_DG (iNative);

                 case "ISticky_DG":
                     return new Sticky_DG (iNative);

                 case "ILabelGeometry_DG":
                     return new LabelGeometry_DG (iNative);

                 case "ICutEffect_DG":
                     return new CutEffect_DG (iNative);

                 case "ISpinEffect_DG":
                     return new SpinEffect_DG (iNative);

                 case "IKinematicEntity_DG":
                     return new KinematicEntity_DG (iNative);

                 // This class name has no underscore before DG, unlike most wrappers, so search
                 // for BitmapDG.
                 case "IBitmap_DG":
                     return new BitmapDG (iNative);

                 case "IVirtualView_DG":
                     return new VirtualView_DG (iNative);

                 case "IVirtualModelView_DG":
                     return new VirtualModelView_DG (iNative);

                 case "IMeshGeometry_DG":
                     return new MeshGeometry_DG (iNative);

                 case "IElement_DG":
                     return new Element_DG (iNative);

                 case "IStrip_DG":
                     return new Strip_DG (iNative);

                 case "IEngrave_DG":
                     return new Engrave_DG (iNative);

                 case "IGeometricObject2d_DG":
                     return new GeometricObject2d_DG (iNative);


                 // Unlisted names still get a wrapper, a plain UnkPi, which holds and releases the
                 // reference but offers no interface-specific members. A new wrapper class is only
                 // returned by Query once it has a case here.
                 default:
                     return new UnkPi (iNative);
             }
         }
    }
}
