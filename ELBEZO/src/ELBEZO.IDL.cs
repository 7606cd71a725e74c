/*
 * Declares the object model of the ELBEZO namespace as interfaces only: point and number arrays,
 * 2D and 3D curves and surfaces, boundary-representation shapes with their builders and modelling
 * operations, meshes, model and entity trees, and scene, drawing and lighting helpers. Every
 * interface derives from IUnk, so any object can be stored in the untyped containers (IArray_DG,
 * IList_DG, IMapUnkn_DG, IDictionary_DG.SetInterface) or returned as IUnk by
 * IObjectGenerator_DG.Create and then cast. Objects reach each other only through these interface
 * types: builders return shapes, shapes return IShapeArray_DG sets of sub-shapes, entities hold
 * geometry and child entities, and models hold entities. Many members come in pairs that return
 * the same data in two shapes, either as a value such as PointDg or T2DDg or as separate doubles
 * written through out parameters. Members whose return type carries ? may yield null, so callers
 * check the result before use.
 */
using System;
using System.Collections;
using System.Drawing;
using TELTALIA;

namespace ELBEZO
{
    /// <summary>
    /// Editor bound to one IEntity_DG through the settable EditableObject. Activate takes a bool,
    /// so one method both switches the editor on and off. GetContext hands back an IContext_DG,
    /// whose parameters are read and written by integer id.
    /// </summary>
    public interface I2DEditor_DG : IUnk
    {
        IEntity_DG EditableObject { get; set; }
        void Activate(bool activate);
        void Init();
        IContext_DG GetContext();
    }

    /// <summary>
    /// Indexed list of 2D points. Count has a setter, so the size can change through the property
    /// as well as through Add, InsertAt, RemoveAt and RemoveAll. Each point can be read or written
    /// either as one T2DDg or as separate x and y doubles; both forms address the same index.
    /// </summary>
    public interface I2DPointArray_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        void GetPoint(int index, out double x, out double y);
        T2DDg GetPoint(int index);
        void SetPoint(int index, double x, double y);
        void SetPoint(int index, T2DDg pt);
        void Add(double x, double y);
        void InsertAt(int indexAt, double x, double y);
        void RemoveAt(int index);
        void RemoveAll();
        int FindPoint(double x, double y);
        /// <summary>
        /// The second overload takes an explicit tolerance; the first takes none. Both return an
        /// int index.
        /// </summary>
        int FindPoint(double x, double y, double tolerance);
        /// <summary>
        /// Copy, Append and InsertArrayAt each take a whole I2DPointArray_DG, so moving many points
        /// between arrays needs no per-point loop.
        /// </summary>
        void Copy(I2DPointArray_DG iArray);
        void Append(I2DPointArray_DG iArray);
        void InsertArrayAt(int indexAt, I2DPointArray_DG iArray);
        /// <summary>
        /// Returns the non-generic IEnumerator, so each item comes out as object and must be cast.
        /// The interface does not implement IEnumerable, but C# foreach still works because it only
        /// needs a public GetEnumerator method.
        /// </summary>
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Display settings held as a System.Drawing.Color and a float point width. GetDimension
    /// returns EDim_DG, the same type that IBRepShape_DG.GetDimension and IGeometry_DG.GetDimension
    /// return.
    /// </summary>
    public interface IAppearance_DG : IUnk
    {
        Color Color { get; set; }
        float PointWidth { get; set; }
        EDim_DG GetDimension();
    }

    /// <summary>
    /// Chain of arcs read one at a time through GetSpline, with curvatures as an IArrayDouble_DG
    /// and normals as an IPointArray_DG. ICurveFreeForm_DG.ConstructFilletedLineStrip returns this
    /// type. The two MakeSmooth methods return void, so their effect can only be observed through
    /// this object or the arcs it hands out.
    /// </summary>
    public interface IArcSpline3DCurve_DG : IUnk
    {
        IPointArray_DG GetSplineNormals();
        IArrayDouble_DG GetCurvatureArray();
        IArc_DG GetSpline(int index);
        void MakeSmoothModifyCurvatures();
        void MakeSmoothAlternating(double curvature);
    }

    /// <summary>
    /// Arc whose Curvature and Radius both have setters. End points are selected by an int end
    /// argument and can be read and written either as a T2DDg or as x and y doubles.
    /// </summary>
    public interface IArc_DG : IUnk
    {
        double Curvature { get; set; }
        double Radius { get; set; }
        T2DDg GetEndPoint(int end);
        void GetEndPoint(int end, out double x, out double y);
        void SetEndPoint(int end, T2DDg point);
        void SetEndPoint(int end, double x, double y);
        /// <summary>
        /// Init, IsValid and MakeValid each report a bool, so callers check the result before
        /// evaluating points or the center.
        /// </summary>
        bool Init();
        bool IsValid();
        bool MakeValid();
        /// <summary>
        /// Points are taken at a double t, while GetAngleRange writes its two bounds through out
        /// parameters.
        /// </summary>
        T2DDg GetPoint(double t);
        void GetPoint(double t, out double x, out double y);
        T2DDg GetCenter();
        void GetCenter(out double x, out double y);
        void GetAngleRange(out double min, out double max);
        int PassThroughPoint(double x, double y);
    }

    /// <summary>
    /// Growable bool list. Count is settable, and Find takes only the value, with no tolerance.
    /// </summary>
    public interface IArrayBool_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        bool GetAt(int index);
        void SetAt(int index, bool val);
        void InsertAt(int indexAt, bool val);
        void Add(bool val);
        void RemoveAt(int index);
        void RemoveAll();
        int Find(bool val);
        void Copy(IArrayBool_DG iArray);
        void Append(IArrayBool_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Growable double list with the same shape as the other typed arrays: a settable Count,
    /// indexed GetAt and SetAt, and bulk Copy and Append from another array of the same interface.
    /// </summary>
    public interface IArrayDouble_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        double GetAt(int index);
        void SetAt(int index, double val);
        void InsertAt(int indexAt, double val);
        void Add(double val);
        void RemoveAt(int index);
        void RemoveAll();
        /// <summary>
        /// Unlike the int, bool and string arrays, Find takes a tolerance. Exact equality of
        /// doubles rarely survives arithmetic: 0.1 + 0.2 evaluates to 0.30000000000000004, so an
        /// exact search for 0.3 would miss it.
        /// </summary>
        int Find(double val, double tolerance);
        void Copy(IArrayDouble_DG iArray);
        void Append(IArrayDouble_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Float counterpart of IArrayDouble_DG. Its members mirror that interface one for one, with
    /// float in place of double.
    /// </summary>
    public interface IArrayFloat_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        float GetAt(int index);
        void SetAt(int index, float val);
        void InsertAt(int indexAt, float val);
        void Add(float val);
        void RemoveAt(int index);
        void RemoveAll();
        /// <summary>
        /// The tolerance is a float as well. A float carries only about 7 significant digits, so a
        /// tolerance far below the values' own rounding step cannot match anything that is not
        /// stored exactly.
        /// </summary>
        int Find(float val, float tolerance);
        void Copy(IArrayFloat_DG iArray);
        void Append(IArrayFloat_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Int list. Find takes the value alone, because integer equality is exact.
    /// </summary>
    public interface IArrayInt_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        int GetAt(int index);
        void SetAt(int index, int val);
        void InsertAt(int indexAt, int val);
        void Add(int val);
        void RemoveAt(int index);
        void RemoveAll();
        int Find(int val);
        void Copy(IArrayInt_DG iArray);
        void Append(IArrayInt_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// String list. Find returns an int position and takes the string alone, with no comparison
    /// options.
    /// </summary>
    public interface IArrayString_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        string GetAt(int index);
        void SetAt(int index, string str);
        void InsertAt(int indexAt, string str);
        void Add(string str);
        void RemoveAt(int index);
        void RemoveAll();
        int Find(string str);
        void Copy(IArrayString_DG iArray);
        void Append(IArrayString_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Untyped list of IUnk. Unlike the typed arrays, Count has no setter, so the size changes only
    /// through Add, InsertAt, RemoveAt and RemoveAll. GetAt returns IUnk, so callers cast to the
    /// interface they stored.
    /// </summary>
    public interface IArray_DG : IUnk
    {
        int Count { get; }
        bool IsEmpty();
        IUnk GetAt(int index);
        void SetAt(int index, IUnk val);
        void InsertAt(int indexAt, IUnk val);
        void Add(IUnk val);
        void RemoveAt(int index);
        void RemoveAll();
        int Find(IUnk val);
        void Copy(IArray_DG iArray);
        void Append(IArray_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Knot values are read and written by integer index, alongside one cross position. GetCount is
    /// the only size query, so loops over GetKnotValue take their bound from it.
    /// </summary>
    public interface IAxiBase_DG : IUnk
    {
        double GetCrossPosition();
        void SetCrossPosition(double z);
        int GetCount();
        double GetKnotValue(int knot);
        void SetKnotValue(int knot, double z);
    }

    /// <summary>
    /// Every builder here returns IBRepShape_DG?, so each result is checked for null before use.
    /// Evolve and EvolveFace take the same profile, join, global and solid arguments and differ
    /// only in whether the base is a wire or a face.
    /// </summary>
    public interface IBRepBuilderEx_DG : IUnk
    {
        IBRepShape_DG? Extrude(IBRepShape_DG shape, VectDg direction);
        IBRepShape_DG? Evolve(IBRepWire_DG baseWire, IBRepWire_DG profile, JoinType_DG join, bool global, bool solid);
        IBRepShape_DG? EvolveFace(IBRepFace_DG baseFace, IBRepWire_DG profile, JoinType_DG join, bool global, bool solid);
        IBRepShape_DG? CreatePipe(IBRepWire_DG spine, IBRepShape_DG profile);
    }

    /// <summary>
    /// Factory and editor for boundary-representation pieces, from vertices through edges, wires,
    /// faces, shells and solids up to compounds. The parameterless Create methods have nothing to
    /// build from, so any content comes from later calls such as Add or the shape's own interface
    /// (IBRepWire_DG.AddEdge, IBRepFace_DG.AddWire).
    /// </summary>
    public interface IBRepBuilder_DG : IUnk
    {
        IBRepVertex_DG CreateVertex();
        IBRepVertex_DG CreateVertex(PointDg position);
        IBRepEdge_DG CreateEdge();
        IBRepEdge_DG CreateEdge(PointDg end0, PointDg end1);
        IBRepEdge_DG CreateEdge(ILine_DG line);
        /// <summary>
        /// The overloads that take two IBRepVertex_DG reuse existing vertices, so the same vertex
        /// object can be passed to two CreateEdge calls where the edges meet.
        /// </summary>
        IBRepEdge_DG CreateEdge(ILine_DG line, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1);
        IBRepEdge_DG CreateEdge(ICircle_DG circle);
        IBRepEdge_DG CreateEdge(ICircle_DG circle, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1);
        IBRepEdge_DG CreateEdge(ICurve_DG curve);
        IBRepEdge_DG CreateEdge(ICurve_DG curve, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1);
        /// <summary>
        /// These overloads take a curve in a surface's parameter plane plus the IUVSurface_DG
        /// itself. The RangeDg versions also bound the curve's parameter, and the end-point and
        /// vertex versions fix the ends.
        /// </summary>
        IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface);
        IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, RangeDg rangeCurveUVParam);
        IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, PointDg end0, PointDg end1);
        IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1);
        IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, PointDg end0, PointDg end1, RangeDg rangeCurveUVParam);
        IBRepEdge_DG CreateEdge(ICurve2d_DG curveUV, IUVSurface_DG surface, IBRepVertex_DG vertex0, IBRepVertex_DG vertex1, RangeDg rangeCurveUVParam);
        IBRepWire_DG CreateWire();
        IBRepWire_DG CreateWire(PointDg end0, PointDg end1);
        /// <summary>
        /// Only the three-point and point-array wire overloads take a closed flag; the two-point
        /// and two-vertex ones do not.
        /// </summary>
        IBRepWire_DG CreateWire(PointDg point0, PointDg point1, PointDg point2, bool closed);
        IBRepWire_DG CreateWire(IPointArray_DG points, bool closed);
        IBRepWire_DG CreateWire(IBRepVertex_DG vertex0, IBRepVertex_DG vertex1);
        IBRepWire_DG CreateWire(IBRepVertex_DG vertex0, IBRepVertex_DG vertex1, IBRepVertex_DG vertex2, bool closed);
        IBRepWire_DG CreateWire(IShapeArray_DG vertices, bool closed);
        IBRepFace_DG CreateFace();
        IBRepFace_DG CreateFace(IPlane_DG plane);
        IBRepFace_DG CreateFace(ICylinder_DG cylinder);
        IBRepFace_DG CreateFace(ICone_DG cone);
        IBRepFace_DG CreateFace(ISphere_DG sphere);
        IBRepFace_DG CreateFace(ITorus_DG torus);
        IBRepFace_DG CreateFace(IUVSurface_DG surface);
        IBRepFace_DG CreateFace(IBRepWire_DG wire);
        /// <summary>
        /// Only the sphere and torus overloads accept a wire together with an inside flag.
        /// </summary>
        IBRepFace_DG CreateFace(ISphere_DG sphere, IBRepWire_DG wire, bool inside);
        IBRepFace_DG CreateFace(ITorus_DG torus, IBRepWire_DG wire, bool inside);
        IBRepShell_DG CreateShell();
        IBRepSolid_DG CreateSolid();
        IBRepCompositeSolid_DG CreateCompositeSolid();
        IBRepCompound_DG CreateCompound();
        /// <summary>
        /// Returns the general IBRepShape_DG, so reaching type-specific members needs a cast to the
        /// matching interface.
        /// </summary>
        IBRepShape_DG CreateShape(ShapeType_DG type);
        /// <summary>
        /// None of IBRepVertex_DG, IBRepEdge_DG, IBRepWire_DG, IBRepFace_DG, IBRepShell_DG or
        /// IBRepSolid_DG derives from IBRepShape_DG. Passing one of them to Add or Remove therefore
        /// needs a cast, which succeeds only if the object also implements IBRepShape_DG.
        /// </summary>
        void Add(IBRepShape_DG shapeTo, IBRepShape_DG shapeBeingAdded);
        void Remove(IBRepShape_DG shapeFrom, IBRepShape_DG shapeToRemove);
        /// <summary>
        /// The four ModifyVertex forms place the vertex by an absolute PointDg, by a parameter
        /// along an edge, by that parameter within a face as well, or by a (u,v) pair on a face.
        /// </summary>
        void ModifyVertex(IBRepVertex_DG vertex, PointDg position);
        void ModifyVertex(IBRepVertex_DG vertex, double position, IBRepEdge_DG edge);
        void ModifyVertex(IBRepVertex_DG vertex, double position, IBRepEdge_DG edge, IBRepFace_DG face);
        void ModifyVertex(IBRepVertex_DG vertex, T2DDg uv, IBRepFace_DG face);
        void ModifyEdge(IBRepEdge_DG edge, ICurve2d_DG curve, IBRepFace_DG face);
        void ModifyEdge(IBRepEdge_DG edge, ICurve2d_DG curve1, ICurve2d_DG curve2, IBRepFace_DG face);
        /// <summary>
        /// The face's surface is replaced either with a naturalBounds flag or with explicit u and v
        /// ranges.
        /// </summary>
        void ModifyFace(IBRepFace_DG face, IUVSurface_DG surface, bool naturalBounds);
        void ModifyFace(IBRepFace_DG face, IUVSurface_DG surface, RangeDg rangeU, RangeDg rangeV);
    }

    /// <summary>
    /// Chamfer operation with two routes. BuildAll does the whole shape at one distance in a single
    /// call. Otherwise Init comes first: Add and Build take no shape, so they work on the one given
    /// to Init.
    /// </summary>
    public interface IBRepChamfer_DG : IUnk
    {
        IBRepShape_DG BuildAll(IBRepShape_DG shape, double distance);
        void Init(IBRepShape_DG shape);
        void Add(double distance, IBRepEdge_DG edge);
        /// <summary>
        /// Add has three forms: one distance, a left and right distance, or a distance plus an
        /// angle (AddDistAngle).
        /// </summary>
        void Add(double distanceLeft, double distanceRight, IBRepEdge_DG edge);
        void AddDistAngle(double distance, double angle, IBRepEdge_DG edge);
        IBRepShape_DG Build();
    }

    /// <summary>
    /// Composite solid. AddSolid inserts an existing solid, while AddNewSolid returns a fresh one
    /// already held by this composite.
    /// </summary>
    public interface IBRepCompositeSolid_DG : IUnk
    {
        int GetSolidCount();
        IBRepSolid_DG GetSolid(int index);
        void AddSolid(IBRepSolid_DG solid);
        IBRepSolid_DG AddNewSolid();
        void RemoveSolid(IBRepSolid_DG solid);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Compound of mixed shapes. AddNewShape takes a ShapeType_DG and returns the general
    /// IBRepShape_DG, so a cast is needed for type-specific members.
    /// </summary>
    public interface IBRepCompound_DG : IUnk
    {
        int GetShapeCount();
        IBRepShape_DG GetShape(int index);
        void AddShape(IBRepShape_DG shape);
        IBRepShape_DG AddNewShape(ShapeType_DG type);
        void RemoveShape(IBRepShape_DG shape);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Draft operation in the same Init-then-Add-then-Build order as the chamfer. Each Add reports
    /// a Boolean for its own face, and Build returns a nullable shape.
    /// </summary>
    public interface IBRepDraftAngle_DG : IUnk
    {
        void Init(IBRepShape_DG shape);
        Boolean Add(IBRepFace_DG face, VectDg direction, Double angle, IPlane_DG neutralPlane);
        IBRepShape_DG? Build();
    }

    /// <summary>
    /// Edge with a 3D curve, two end vertices chosen by an Int32 end, and per-side 2D curves and
    /// faces chosen by an Int32 side. GetCurve, GetEndVertex, GetPCurve, GetFace and the GetOther
    /// methods are all nullable.
    /// </summary>
    public interface IBRepEdge_DG : IUnk
    {
        ICurve_DG? GetCurve();
        void SetCurve(ICurve_DG curve);
        /// <summary>
        /// The curve can be set alone, with its end points given as PointDg, or with its parameter
        /// limits given as uFirst and uLast.
        /// </summary>
        void SetCurve(ICurve_DG curve, PointDg endFirst, PointDg endLast);
        void SetCurve(ICurve_DG curve, Double uFirst, Double uLast);
        IBRepVertex_DG? GetEndVertex(Int32 end);
        void SetEndVertex(Int32 end, IBRepVertex_DG vertex);
        /// <summary>
        /// C# requires both out bounds to be assigned on return even when the returned curve is
        /// null, so test the curve before relying on outMinParam and outMaxParam.
        /// </summary>
        ICurve2d_DG? GetPCurve(Int32 side, out Double outMinParam, out Double outMaxParam);
        void SetPCurve(Int32 side, ICurve2d_DG curveUV);
        void SetPCurve(Int32 side, ICurve2d_DG curveUV, T2DDg endFirst, T2DDg endLast);
        RangeDg GetRange();
        Boolean SetRange(Double minParam, Double maxParam);
        PointDg GetPoint(Double u);
        /// <summary>
        /// GetPoint takes a curve parameter u, while GetPointRatio takes a ratio. The two agree
        /// only where the parameter range happens to make them equal.
        /// </summary>
        PointDg GetPointRatio(Double ratio);
        /// <summary>
        /// FindEnd and FindFace return Int32 positions that match the end and side arguments of
        /// GetEndVertex and GetFace.
        /// </summary>
        Int32 FindEnd(IBRepVertex_DG vertex);
        IBRepVertex_DG? GetOtherEnd(IBRepVertex_DG vertex);
        IBRepFace_DG? GetFace(Int32 side);
        IBRepFace_DG? GetOtherFace(IBRepFace_DG face);
        Int32 FindFace(IBRepFace_DG face);
        Int32 FindSurface(IUVSurface_DG surface);
    }

    /// <summary>
    /// Face that holds a nullable surface and a set of wires. Wires are added three ways: as an
    /// existing wire, from a loop of (u,v) points that returns a nullable wire, or through
    /// AddNewWire.
    /// </summary>
    public interface IBRepFace_DG : IUnk
    {
        IUVSurface_DG? Surface { get; set; }
        Boolean IsSurfaceReversed();
        void SwapExternalSide();
        Int32 GetWireCount();
        IBRepWire_DG? GetWire(Int32 index);
        void AddWire(IBRepWire_DG wire);
        IBRepWire_DG? AddWire(I2DPointArray_DG uvLoop);
        IBRepWire_DG? AddNewWire();
        void RemoveWire(IBRepWire_DG wire);
        IShapeArray_DG? GetWires();
        IShapeArray_DG? GetEdges();
        IShapeArray_DG? GetVertices();
        Boolean IsTrimmed();
        /// <summary>
        /// A single Boolean selects which of the two parameter directions is returned; GetRanges
        /// gives both at once as a RectangleDg.
        /// </summary>
        void GetParameterRange(Boolean u, out Double min, out Double max);
        RectangleDg GetRanges();
        PointDg GetPoint(T2DDg uv);
        VectDg GetNormal(T2DDg uv);
        /// <summary>
        /// The AtRatios evaluators mirror GetPoint and GetNormal but take a T2DDg of ratios instead
        /// of parameters. GetRatiosAt and GetParametersAtRatios convert between the two.
        /// </summary>
        T2DDg GetRatiosAt(T2DDg uv);
        T2DDg GetParametersAtRatios(T2DDg ratios);
        PointDg GetPointAtRatios(T2DDg ratios);
        VectDg GetNormalAtRatios(T2DDg ratios);
        T2DDg GetVertexUV(IBRepVertex_DG vertex);
        T2DDg GetEdgeUV(IBRepEdge_DG edge, Double ratioAlongEdge);
        Int32 FindWire(IBRepWire_DG wire);
        /// <summary>
        /// Each call returns one Int32 and writes a second position through its out argument, so
        /// both values are needed to locate the edge or vertex inside a wire.
        /// </summary>
        Int32 FindEdge(IBRepEdge_DG edge, out Int32 idxEdgeInWire);
        Int32 FindVertex(IBRepVertex_DG vertex, out Int32 idxVertexInWire);
    }

    /// <summary>
    /// Prism feature. Init supplies the workpiece geometry, the base shape, the sketch face, an
    /// offset vector and a fuse flag, and Add attaches edges to faces. Every Perform variant
    /// returns void, so none of them hands a shape back.
    /// </summary>
    public interface IBRepFeaturePrism_DG : IUnk
    {
        void Init(IBRepGeometry_DG workpiece, IBRepShape_DG shapeBase, IBRepFace_DG sketchFace, VectDg offset, Boolean fuse);
        void Add(IBRepEdge_DG edge, IBRepFace_DG faceAlong);
        void Perform(Double length);
        void Perform(IBRepShape_DG shapeUntil);
        void Perform(IBRepShape_DG shapeFrom, IBRepShape_DG shapeUntil);
        void PerformUntilEnd();
        void PerformFromEnd(IBRepShape_DG faceUntil);
        void PerformThruAll();
        void PerformUntilHeight(IBRepShape_DG shapeUntil, Double length);
    }

    /// <summary>
    /// Fillet operation in the same Init-then-Add-then-Build order as the chamfer, with nullable
    /// BuildAll and Build results.
    /// </summary>
    public interface IBRepFillet_DG : IUnk
    {
        /// <summary>
        /// The Rational0_Angular1_Polinomial2 argument is an Int32 rather than an enum, so the
        /// compiler accepts any integer for it.
        /// </summary>
        IBRepShape_DG? BuildAll(IBRepShape_DG shape, Double radius, Int32 Rational0_Angular1_Polinomial2);
        void Init(IBRepShape_DG shape, Int32 Rational0_Angular1_Polinomial2);
        void SetContinuity(Continuity_DG internalContinuity, Double toleranceAngular);
        void Add(Double radius, IBRepEdge_DG edge);
        void Add(Double radius0, Double radius1, IBRepEdge_DG edge);
        /// <summary>
        /// Instead of fixed radii, this overload takes an I2DPointArray_DG that carries two numbers
        /// per entry, each point's x and y.
        /// </summary>
        void Add(I2DPointArray_DG UandR, IBRepEdge_DG edge);
        IBRepShape_DG? Build();
    }

    /// <summary>
    /// Holds one nullable shape through a settable Shape property. Clear empties it, and
    /// CreateShape makes shapes by ShapeType_DG.
    /// </summary>
    public interface IBRepGeometry_DG : IUnk
    {
        IBRepShape_DG? Shape { get; set; }
        IBRepShape_DG? CreateShape(ShapeType_DG type);
        void Clear();
    }

    /// <summary>
    /// Common shape interface. Color applies alongside the separate ColorEnabled flag, and
    /// sub-shapes and ancestors are fetched by ShapeType_DG as nullable IShapeArray_DG.
    /// </summary>
    public interface IBRepShape_DG : IUnk
    {
        bool ColorEnabled { get; set; }
        Color Color { get; set; }
        ShapeType_DG GetShapeType();
        IShapeArray_DG? GetSubShapes(ShapeType_DG type);
        IShapeArray_DG? GetAncestors(ShapeType_DG type);
        /// <summary>
        /// IsPartner, IsSame and IsEqual are three distinct Boolean comparisons with another shape,
        /// so they are not interchangeable.
        /// </summary>
        Boolean IsPartner(IBRepShape_DG other);
        Boolean IsSame(IBRepShape_DG other);
        Boolean IsEqual(IBRepShape_DG other);
        /// <summary>
        /// GetHash is an ordinary interface method and does not override object.GetHashCode. A
        /// Dictionary or HashSet keyed on shapes ignores it unless it is given an IEqualityComparer
        /// that calls it.
        /// </summary>
        Int32 GetHash();
        Double GetTolerance();
        Boolean IsValid();
        void RemoveSubShape(IBRepShape_DG shape);
        EDim_DG GetDimension();
        /// <summary>
        /// Returns IAppearance_DG?, so null is possible. The Boolean create argument lets the
        /// caller ask for one to be made, and DeleteAppearance removes it.
        /// </summary>
        IAppearance_DG? GetAppearance(Boolean create);
        void DeleteAppearance();
    }

    /// <summary>
    /// Shell of faces that can also make vertices and edges directly. IsFaceReversed takes a face
    /// index rather than a face object, so it pairs with GetFaceCount and GetFace.
    /// </summary>
    public interface IBRepShell_DG : IUnk
    {
        IBRepVertex_DG? CreateVertex(double x, double y, double z);
        IBRepEdge_DG? CreateEdge(IBRepVertex_DG vertex0, IBRepVertex_DG vertex1);
        int GetFaceCount();
        IBRepFace_DG? GetFace(int index);
        void AddFace(IBRepFace_DG face);
        IBRepFace_DG? AddNewFace();
        void RemoveFace(IBRepFace_DG face);
        IShapeArray_DG? GetFaces();
        bool IsFaceReversed(int indexFace);
        void SwapExternalSide();
        IShapeArray_DG? GetEdges();
        IShapeArray_DG? GetVertices();
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Solid with one outer shell and any number of inner shells. GetOuterShell takes a create flag
    /// and returns a nullable shell.
    /// </summary>
    public interface IBRepSolid_DG : IUnk
    {
        IBRepShell_DG? GetOuterShell(bool create);
        void SetOuterShell(IBRepShell_DG shell);
        int GetInnerShellCount();
        IBRepShell_DG? GetInnerShell(int index);
        void AddInnerShell(IBRepShell_DG shell);
        IBRepShell_DG? AddNewInnerShell();
        void RemoveShell(IBRepShell_DG shell);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Vertex position, reachable either as one PointDg or as x, y and z doubles.
    /// </summary>
    public interface IBRepVertex_DG : IUnk
    {
        PointDg Position { get; set; }
        void GetPosition(out double x, out double y, out double z);
        void SetPosition(double x, double y, double z);
    }

    /// <summary>
    /// Ordered wire of vertices and edges. AddEdge reports success as a bool, while AddVertex,
    /// AddNewEdge and CloseWire return nullable edges, so each result is checked.
    /// </summary>
    public interface IBRepWire_DG : IUnk
    {
        int GetVertexCount();
        IBRepVertex_DG? GetVertex(int index);
        int GetEdgeCount();
        IBRepEdge_DG? GetEdge(int index);
        IBRepEdge_DG? AddNewEdge(bool tail);
        bool AddEdge(IBRepEdge_DG edge);
        IBRepEdge_DG? AddVertex(IBRepVertex_DG vertex);
        bool IsClosed();
        IBRepEdge_DG? CloseWire();
        void InitFromPoints(IPointArray_DG points, bool closed);
        /// <summary>
        /// Returns ThreeState_DG rather than bool, the same type as IObject_DG.IsSame and
        /// IDictionary_DG.Get3State.
        /// </summary>
        ThreeState_DG IsEdgeReversed(int index);
        int FindVertex(IBRepVertex_DG vertex);
        int FindEdge(IBRepEdge_DG edge);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// 2D B-spline curve over T2DDg and I2DPointArray_DG. Compared with IBSplineCurve_DG it has a
    /// SetPeriodic method instead of a Periodic property, no checkRational on Init, no add flag on
    /// InsertKnot, no scale flag on tangent interpolation, and only the int form of SetOrigin.
    /// </summary>
    public interface IBSplineCurve2d_DG : IUnk
    {
        int Degree { get; set; }
        /// <summary>
        /// For a non-periodic B-spline, the multiplicities add up to pole count + degree + 1. For
        /// example, 4 poles of degree 3 with knots {0, 1} need multiplicities {4, 4}, since 4 + 4 =
        /// 8 = 4 + 3 + 1.
        /// </summary>
        void Init(I2DPointArray_DG poles, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic);

        void Init(I2DPointArray_DG poles, IArrayDouble_DG weights, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic);

        /// <summary>
        /// These overloads take a degree range and a tolerance instead of one degree, so the
        /// resulting degree lies anywhere from degreeMin to degreeMax. The smoothing overload
        /// replaces degreeMin with three weights.
        /// </summary>
        void InitFromPoints(I2DPointArray_DG points, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance);

        void InitFromPoints(I2DPointArray_DG points, IArrayDouble_DG parameters, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance);

        void InitFromPoints(I2DPointArray_DG points, double smoothingWeight0, double smoothingWeight1, double smoothingWeight2, int degreeMax, Continuity_DG continuity, double tolerance);

        void Interpolate(I2DPointArray_DG points, bool periodic, double tolerance);

        void Interpolate(I2DPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance);

        void Interpolate(I2DPointArray_DG points, T2DDg tangentStart, T2DDg tangentEnd, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance);

        /// <summary>
        /// Tangents come with an IArrayBool_DG of flags. The 3D interpolate takes the same flag
        /// type plus a scale flag, whereas IBSplineCurveInterpolator_DG.InitEx takes its flags as
        /// IArrayInt_DG.
        /// </summary>
        void Interpolate(I2DPointArray_DG points, I2DPointArray_DG tangents, IArrayBool_DG tangentFlags, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance);

        int GetKnotCount();

        double GetKnot(int index);

        IArrayDouble_DG GetKnots();

        void SetKnot(int index, double knot);

        void SetKnot(int index, double knot, int multiplicity);

        void SetKnots(IArrayDouble_DG knots);

        int GetMultiplicity(int indexKnot);

        IArrayInt_DG GetMultiplicities();

        void SetMultiplicity(int indexKnot, int multiplicity);

        void SetMultiplicity(int indexKnot0, int indexKnot1, int multiplicity);

        int GetPoleCount();

        T2DDg GetPole(int index);

        I2DPointArray_DG GetPoles();

        void SetPole(int index, T2DDg pt);

        void SetPole(int index, T2DDg pt, double weight);

        double GetWeight(int indexPole);

        void SetWeight(int indexPole, double weight);

        IArrayDouble_DG GetWeights();

        bool IsClosed();

        bool IsPeriodic();

        void SetPeriodic(bool periodic);

        bool IsRational();

        T2DDg GetPoint(double u);

        /// <summary>
        /// Returns the point and its first derivative at u, both as T2DDg, through out parameters.
        /// </summary>
        void GetJet1(double u, out T2DDg pt, out T2DDg v1);

        /// <summary>
        /// As GetJet1, with the second derivative vector too.
        /// </summary>
        void GetJet2(double u, out T2DDg pt, out T2DDg v1, out T2DDg v2);

        /// <summary>
        /// Returns only the single nth derivative vector, unlike the Jet1 and Jet2 forms, which
        /// also return the point.
        /// </summary>
        T2DDg GetJetN(double u, int n);

        Continuity_DG GetContinuity();

        /// <summary>
        /// A bool picks one of the two ends; GetEndKnotIndex uses the same kind of flag.
        /// </summary>
        double GetEndParameter(bool first);

        T2DDg GetEndPoint(bool first);

        void InsertKnot(double u, int multiplicity, double tolerance);

        void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add);

        void RemoveKnot(int index, int multiplicity);

        void Reverse();

        void SetRange(double min, double max);

        /// <summary>
        /// Because u is passed by ref, the caller's variable is overwritten; pass a copy if the
        /// original value is still needed.
        /// </summary>
        void NormalizePeriodic(ref double u);

        void SetOrigin(int indexKnot);
        /// <summary>
        /// Besides the range of poles allowed to move, the call reports the first and last poles it
        /// actually changed through out parameters.
        /// </summary>
        void ModifyPoint(double u, T2DDg pt, int indexPoleFrom, int indexPoleTo, out int firstModifiedPole, out int lastModifiedPole);

        /// <summary>
        /// startingCondition and endingCondition are plain ints, and the result is also an int, not
        /// a bool.
        /// </summary>
        int ModifyPointAndTangent(double u, T2DDg pt, T2DDg tangent, double tolerance, int startingCondition, int endingCondition);

        int GetEndKnotIndex(bool first);

        IArrayDouble_DG GetKnotSequence();

        int GetKnotDistributionType();

        /// <summary>
        /// Writes two knot indices through out parameters; withKnotRepetition selects whether
        /// repeated knots are counted in them.
        /// </summary>
        void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition);
    }
    /// <summary>
    /// Interpolation split across calls. Init takes the points, InitEx adds tangents, and Build
    /// returns the curve. InitEx takes no points, so Init must come first for it to have data.
    /// </summary>
    public interface IBSplineCurveInterpolator_DG : IUnk
    {
        void Init(IPointArray_DG points, bool periodic, double tolerance);
        void Init(IPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance);

        /// <summary>
        /// Start and end tangents only, with a scale flag. The other InitEx takes a full tangent
        /// array flagged per entry with an IArrayInt_DG.
        /// </summary>
        void InitEx(VectDg initialTangent, VectDg finalTangent, bool scale);

        void InitEx(IPointArray_DG tangents, IArrayInt_DG tangentFlags, bool scale);

        IBSplineCurve_DG Build();
    }

    /// <summary>
    /// 3D B-spline curve over PointDg and VectDg. Degree and Periodic are properties, and it offers
    /// two SetOrigin forms and an add flag on InsertKnot.
    /// </summary>
    public interface IBSplineCurve_DG : IUnk
    {
        int Degree { get; set; }
        bool Periodic { get; set; }
        void Init(IPointArray_DG poles, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic);

        /// <summary>
        /// This overload adds per-pole weights plus a checkRational flag, which the 2D version does
        /// not have.
        /// </summary>
        void Init(IPointArray_DG poles, IArrayDouble_DG weights, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree,
                    bool periodic, bool checkRational);

        void InitFromPoints(IPointArray_DG points, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance);

        void InitFromPoints(IPointArray_DG points, IArrayDouble_DG parameters, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance);

        void InitFromPoints(IPointArray_DG points, double smoothingWeight0, double smoothingWeight1, double smoothingWeight2,
                    int degreeMax, Continuity_DG continuity, double tolerance);

        void Interpolate(IPointArray_DG points, bool periodic, double tolerance);

        void Interpolate(IPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance);

        /// <summary>
        /// The scale flag and the nullable-by-name paramsOrNull sit between the tangents and the
        /// periodic flag, so argument order differs from the 2D overload.
        /// </summary>
        void Interpolate(IPointArray_DG points, VectDg tangentStart, VectDg tangentEnd, bool scale, IArrayDouble_DG paramsOrNull,
            bool periodic, double tolerance);

        void Interpolate(IPointArray_DG points, IPointArray_DG tangents, IArrayBool_DG tangentFlags, bool scale,
                IArrayDouble_DG paramsOrNull, bool periodic, double tolerance);

        int GetKnotCount();

        double GetKnot(int index);

        IArrayDouble_DG GetKnots();

        void SetKnot(int index, double knot);

        void SetKnot(int index, double knot, int multiplicity);

        void SetKnots(IArrayDouble_DG knots);

        int GetMultiplicity(int indexKnot);

        IArrayInt_DG GetMultiplicities();

        void SetMultiplicity(int indexKnot, int multiplicity);

        void SetMultiplicity(int indexKnot0, int indexKnot1, int multiplicity);

        int GetPoleCount();

        PointDg GetPole(int index);

        IPointArray_DG GetPoles();

        void SetPole(int index, PointDg pt);
        /// <summary>
        /// Setting a pole with a weight also changes that pole's weight, which GetWeight and
        /// GetWeights then return.
        /// </summary>
        void SetPole(int index, PointDg pt, double weight);

        double GetWeight(int indexPole);

        void SetWeight(int indexPole, double weight);

        IArrayDouble_DG GetWeights();

        bool IsClosed();

        bool IsRational();

        PointDg GetPoint(double u);

        void GetJet1(double u, out PointDg pt, out VectDg v1);

        void GetJet2(double u, out PointDg pt, out VectDg v1, out VectDg v2);

        VectDg GetJetN(double u, int n);

        Continuity_DG GetContinuity();

        double GetEndParameter(bool first);

        PointDg GetEndPoint(bool first);

        void InsertKnot(double u, int multiplicity, double tolerance, bool add);

        void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add);

        void RemoveKnot(int index, int multiplicity);

        void Reverse();

        void SetRange(double min, double max);

        void NormalizePeriodic(ref double u);

        void SetOrigin(int indexKnot);

        /// <summary>
        /// Besides a knot index, the origin can also be given as a parameter value within a
        /// tolerance; only the 3D curve has this form.
        /// </summary>
        void SetOrigin(double u, double tolerance);

        void ModifyPoint(double u, PointDg pt, int indexPoleFrom, int indexPoleTo, out int firstModifiedPole, out int lastModifiedPole);

        int ModifyPointAndTangent(double u, PointDg pt, VectDg tangent, double tolerance, int startingCondition, int endingCondition);

        int GetEndKnotIndex(bool first);

        IArrayDouble_DG GetKnotSequence();

        int GetKnotDistributionType();

        void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition);
    }
    /// <summary>
    /// Tensor-product B-spline surface with poles in an IPointMatrix_DG and optional weights in an
    /// IMatrix_DG. Per-direction knot data is reached through GetAxialSplineProps, whose bool
    /// argument selects the direction.
    /// </summary>
    public interface IBSplineSurface_DG : IUnk
    {
        /// <summary>
        /// Each direction gets its own knots, multiplicities, degree and periodic flag, and the
        /// curve rule applies to each. For example, degree 3 with 4 poles along one direction needs
        /// that direction's multiplicities to add up to 8 when it is not periodic.
        /// </summary>
        void Init(IPointMatrix_DG poles, IArrayDouble_DG knotsU, IArrayDouble_DG knotsV, IArrayInt_DG multiplicitiesU, IArrayInt_DG multiplicitiesV,
                int   degreeU, int degreeV, bool periodicU, bool periodicV);

        void Init(IPointMatrix_DG poles, IMatrix_DG weights, IArrayDouble_DG knotsU, IArrayDouble_DG knotsV, IArrayInt_DG multiplicitiesU, 
        IArrayInt_DG multiplicitiesV, int degreeU, int degreeV, bool periodicU, bool periodicV);

        IPartialSplineProps_DG GetAxialSplineProps(bool u);

        PairIntDg GetPoleMatrixSize();

        PointDg GetPole(int indexU, int indexV);
        void SetPole(int indexU, int indexV, PointDg point);
        void SetPole(int indexU, int indexV, PointDg point, double weight);

        IPointMatrix_DG GetPoles();

        double GetWeight(int indexU, int indexV);

        void SetWeight(int indexU, int indexV, double weight);

        IMatrix_DG GetWeights();

        PointDg GetPoint(T2DDg uv);

        VectDg GetNormal(T2DDg uv);

        void GetJet1(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v);

        /// <summary>
        /// Also returns second derivatives: d2u and d2v along each direction and d2uv, the mixed
        /// one.
        /// </summary>
        void GetJet2(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v, out VectDg d2u, out VectDg d2v, out VectDg d2uv);

        /// <summary>
        /// Nu and Nv set the derivative order separately in each direction.
        /// </summary>
        VectDg GetJetN(T2DDg uv, int Nu, int Nv);

        ICurve_DG GetIsoCurve(bool u, double paramAt);

        /// <summary>
        /// Unlike the curve versions, which use out, these four indices are ref, so the caller must
        /// assign them before the call, and the call may overwrite them.
        /// </summary>
        void ModifyPoint(T2DDg uv, PointDg point, ref int firstIndexU, ref int lastIndexU, ref int firstIndexV, ref int lastIndexV);

        void SwapUV();
    }

    /// <summary>
    /// Bezier surface built from poles alone, optionally with weights, without knots or
    /// multiplicities. Unlike the B-spline surface it has Transform and Clone, and it overloads
    /// GetJet where the B-spline uses GetJet1 and GetJet2.
    /// </summary>
    public interface IBezierSurface_DG : IUnk
    {
        void Init(IPointMatrix_DG poles);
        void Init(IPointMatrix_DG poles, IMatrix_DG weights);

        /// <summary>
        /// Returns IPartialBezierProps_DG, whose only members are degree, pole count, closed test
        /// and reverse.
        /// </summary>
        IPartialBezierProps_DG GetAxialProps(bool u);

        PairIntDg GetPoleMatrixSize();

        PointDg GetPole(int indexU, int indexV);
        void SetPole(int indexU, int indexV, PointDg point);
        void SetPole(int indexU, int indexV, PointDg point, double weight);

        IPointMatrix_DG GetPoles();

        double GetWeight(int indexU, int indexV);

        void SetWeight(int indexU, int indexV, double weight);

        IMatrix_DG GetWeights();

        PointDg GetPoint(T2DDg uv);

        VectDg GetNormal(T2DDg uv);

        void GetJet(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v);

        void GetJet(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v, out VectDg d2u, out VectDg d2v, out VectDg d2uv);

        VectDg GetJetN(T2DDg uv, int Nu, int Nv);

        ICurve_DG GetIsoCurve(bool u, double paramAt);

        void SwapUV();

        void Transform(IFrame_DG transform);

        IBezierSurface_DG Clone();
    }

    /// <summary>
    /// Bitmap exposed as two IBlob_DG byte buffers plus a Bitmap_DG info value.
    /// </summary>
    public interface IBitmap_DG : IUnk
    {
        IBlob_DG GetBitmapData();

        Bitmap_DG GetInfo();

        IBlob_DG GetBits();
    }
    /// <summary>
    /// Resizable byte buffer. Load and Save report success as bool, Copy fills it from a byte array
    /// while CopyBlob fills it from another blob, and Get and Set work one byte at a time by index.
    /// </summary>
    public interface IBlob_DG : IUnk
    {
        int Size { get; set; }
        bool Load(string filePath);

        bool Save(string filePath);

        void Copy(byte[] data);

        byte[] GetData();

        void CopyBlob(IBlob_DG blob);

        IBlob_DG Clone();

        bool IsSame(IBlob_DG blob);

        byte Get(int indexByte);

        void Set(int indexByte, byte val);
    }

    /// <summary>
    /// Subtract, Unite and Intersect return void, so their results stay in this object.
    /// SurfaceIntersection is the only one that returns a new IEntity_DG.
    /// </summary>
    public interface IBooleanEntity_DG : IUnk
    {
        void Subtract(IEntity_DG entity);
        void Unite(IEntity_DG entity);
        void Intersect(IEntity_DG entity);

        IEntity_DG SurfaceIntersection(IEntity_DG entity);
    }

    /// <summary>
    /// Edges are addressed by an int nEdge. CoverEdge sets a per-edge flag that GetCoverEdgeFlag
    /// reads back.
    /// </summary>
    public interface IBoundary_DG : IUnk
    {
        void CoverEdge(int nEdge, bool bCover);
        bool GetCoverEdgeFlag(int nEdge);

        int GetEdgeCount();

        double GetEdgePosition(int nEdge);

        IStrip_DG GetEdge(int nEdge);
    }

    /// <summary>
    /// Box described by one range per axis and placed by an IFrame_DG Location.
    /// </summary>
    public interface IBox_DG : IUnk
    {
        IFrame_DG Location { get; set; }
        /// <summary>
        /// Arguments go in per-axis pairs, min then max for x, then y, then z. A box from (0,0,0)
        /// to (2,3,4) is Init(0, 2, 0, 3, 0, 4), not Init(0, 0, 0, 2, 3, 4).
        /// </summary>
        void Init(double minx, double maxx, double miny, double maxy, double minz, double maxz);

        void GetRange(int axis, out double min, out double max);

        RangeDg GetRange(int axis);

        void SetRange(int axis, double min, double max);

        void SetRange(int axis, RangeDg range);

        void SetAll(double min, double max);

        /// <summary>
        /// The bool picks the minimum or the maximum limit on the chosen axis.
        /// </summary>
        double GetLimit(int axis, bool min);

        bool IsEmpty();

        void SetEmpty();

        bool IsIn(PointDg point, double tolerance);

        bool IsIn(double x, double y, double z, double tolerance);

        /// <summary>
        /// IsIn answers with a bool, while GetPointLocation returns an int that can distinguish
        /// more than two cases.
        /// </summary>
        int GetPointLocation(PointDg point, double tolerance);

        void Include(PointDg point);

        void Include(double x, double y, double z);

        void Expand(double by);

        void Translate(double vx, double vy, double vz);

        PointDg GetCentre();

        PointDg GetCorner(int index);

        /// <summary>
        /// Ratios are carried in a PointDg, one per axis. GetPoint maps ratios to a point and
        /// GetRatios maps a point back to ratios.
        /// </summary>
        PointDg GetPoint(PointDg ratiosAt);

        PointDg GetRatios(PointDg point);

        double GetSize(int axis);

        /// <summary>
        /// One bool chooses between the largest and the smallest axis size.
        /// </summary>
        double GetMaxSize(bool maxNotMin);

        double GetDiagonalLength();

        double GetVolume();

        IPlane_DG GetPlane(int axis, bool min);

        double GetDist(PointDg point);
        double GetDist(PointDg point, out PointDg pointNearest);

        double GetDistBox(IBox_DG box);

        /// <summary>
        /// Returns an int and writes the inside parameter range of the line through an out RangeDg.
        /// </summary>
        int GetLineIntersection(ILine_DG line, out RangeDg uInside);

        void Copy(IBox_DG box);

        IBox_DG Clone();

        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// 2D circle with settable radius, center and frame.
    /// </summary>
    public interface ICircle2d_DG : IUnk
    {
        double Radius { get; set; }
        T2DDg Center { get; set; }
        IFrame2d_DG Location { get; set; }
        void Init(T2DDg center, double radius);
        void Init(T2DDg center, T2DDg axisX, double radius);

        void Init(IFrame2d_DG frame, double radius);

        /// <summary>
        /// This method needs its own name: Init(T2DDg center, T2DDg axisX, double radius) already
        /// has the parameter types (T2DDg, T2DDg, double), and C# cannot overload on parameter
        /// names.
        /// </summary>
        void InitFromEnds(T2DDg point0, T2DDg point1, double radius);

        void Init(T2DDg point0, T2DDg point1, T2DDg point2);
        /// <summary>
        /// Points, tangents and normals are all evaluated at an angle, not at a curve parameter.
        /// </summary>
        T2DDg GetPoint(double angle);

        T2DDg GetTangent(double angle);

        T2DDg GetNormal(double angle);
        void Copy(ICircle2d_DG circle);
    }
    /// <summary>
    /// 3D circle with settable radius, center and frame.
    /// </summary>
    public interface ICircle_DG : IUnk
    {
        double Radius { get; set; }
        PointDg Center { get; set; }
        IFrame_DG Location { get; set; }
        void Init(PointDg center, VectDg normal, double radius);
        void Init(IFrame_DG frame, double radius);

        void Init(PointDg point0, PointDg point1, PointDg point2);

        /// <summary>
        /// Unlike the 2D case, this end-point form can share the name Init: its (PointDg, PointDg,
        /// VectDg, double) signature differs from the (PointDg, VectDg, VectDg, double) center
        /// form.
        /// </summary>
        void Init(PointDg endArc0, PointDg endArc1, VectDg normal, double radius);

        void Init(PointDg center, VectDg normal, VectDg axisX, double radius);

        PointDg GetPoint(double angle);

        VectDg GetTangent(double angle);

        /// <summary>
        /// Takes no argument, because a 3D circle has a single plane normal, which SetNormal
        /// replaces.
        /// </summary>
        VectDg GetNormal();

        void Copy(ICircle_DG circle);

        ICircle_DG Clone();

        void SetNormal(VectDg normal);
    }

    /// <summary>
    /// Cone whose Apex, Axis line, AxisDirection vector, Location frame and SemiAngle all have
    /// setters.
    /// </summary>
    public interface ICone_DG : IUnk
    {
        double SemiAngle { get; set; }
        IFrame_DG Location { get; set; }
        PointDg Apex { get; set; }
        ILine_DG Axis { get; set; }
        VectDg AxisDirection { get; set; }
        void Init(IFrame_DG frame, double semiAngle);

        /// <summary>
        /// Radius is read and written at a height z. SetRadiusAt is the inverse setter for a chosen
        /// z.
        /// </summary>
        double GetRadiusAt(double z);

        void SetRadiusAt(double z, double radius);

        void Copy(ICone_DG cone);

        ICone_DG Clone();
    }

    /// <summary>
    /// Freedom and constraint line are stored per ViewNavigationType_DG, with the freedom given as
    /// an int count of dims.
    /// </summary>
    public interface IConstraint_DG : IUnk
    {
        bool Enabled { get; set; }
        void SetFreedom(ViewNavigationType_DG navigationType, int dims);

        int GetFreedom(ViewNavigationType_DG navigationType);

        ILine_DG GetConstraint(ViewNavigationType_DG navigationType);
    }

    /// <summary>
    /// Typed parameter store keyed by int id, with separate getters and setters for int, double,
    /// bool, string, Color and plain object. GetParamCount reports how many exist of a given type,
    /// and Reset clears the store.
    /// </summary>
    public interface IContext_DG : IUnk
    {
        int GetParamCount(ContextParamType_DG type);

        int GetInt(int id);

        void SetInt(int id, int val);

        double GetDouble(int id);

        void SetDouble(int id, double val);

        bool GetBool(int id);

        void SetBool(int id, bool val);

        string GetString(int id);

        void SetString(int id, string val);

        object Get(int id);

        void Set(int id, object param);

        Color GetColor(int id);

        void SetColor(int id, Color clr);

        void Reset();
    }

    /// <summary>
    /// IGlobalAPI_DG.LockInitialisationContext is the only member that returns this type, and
    /// ReleaseContext on the returned object is its counterpart.
    /// </summary>
    public interface IControlInitialisationContext_DG : IUnk
    {
        bool Active { get; set; }
        Color BackgroundColor { get; set; }
        bool RenderSolid { get; set; }
        bool Visible { get; set; }
        void ReleaseContext();

        string GetModelPath();

        void SetModelPath(string path);

        bool GetShowGlobalAxes();

        void SetShowGlobalAxes(bool show);

        void ResetToDefaults();

        IContext_DG GetExtendedProperties();

        IContext_DG GetUserDefinedProperties();
    }

    /// <summary>
    /// 2D curve. Its parameter range can be reached through the ParameterRange property or through
    /// the Get and Set method pair.
    /// </summary>
    public interface ICurve2d_DG : IUnk
    {
        RangeDg ParameterRange { get; set; }
        void GetParameterRange(out double min, out double max);

        void SetParameterRange(double min, double max);

        bool IsFiniteParameterRange();

        bool IsClosed();

        bool IsPeriodic();

        double GetPeriod();

        T2DDg GetPoint(double u);

        /// <summary>
        /// GetPointAtRatio, GetParameterAtRatio and GetRatioAt work in ratios, whereas GetPoint and
        /// GetTangent take the raw parameter u.
        /// </summary>
        T2DDg GetPointAtRatio(double ratio);

        T2DDg GetTangent(double u);

        T2DDg GetEndPoint(int end);

        /// <summary>
        /// Returns bool, so a slide that cannot be made is reported rather than thrown by
        /// signature.
        /// </summary>
        bool SlideEndPoint(int end, T2DDg point);

        /// <summary>
        /// Returns a double and writes the nearest point through the out parameter.
        /// </summary>
        double GetNearestPoint(T2DDg point, out T2DDg pointNearest);

        PointVs2dCurveLocation_DG GetPointLocation(T2DDg point);

        PointVs2dCurveLocation_DG GetPointLocation(T2DDg point, double tolerance);

        double GetLength();

        double GetLengthAt(double u);

        double GetParameterAtLength(double length);

        double GetParameterAtRatio(double ratio);

        double GetRatioAt(double u);

        /// <summary>
        /// Both 2D intersection overloads take a tolerance. This one returns an int and fills two
        /// parallel parameter arrays plus a single tangential flag.
        /// </summary>
        int GetIntersection(ICurve2d_DG curve, double tolerance, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection);

        /// <summary>
        /// This form reports results as ISetR1_DG range sets with one tangential flag per entry, so
        /// coincident stretches can appear as intervals rather than single parameters.
        /// </summary>
        bool GetIntersection(ICurve2d_DG curve, double tolerance, out ISetR1_DG paramsThis, out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential);
    }
    /// <summary>
    /// Curve list with a read-only Count and only Add, RemoveAt and RemoveAll as edits; unlike the
    /// other arrays it has no SetAt, InsertAt or Find.
    /// </summary>
    public interface ICurveArray_DG : IUnk
    {
        int Count { get; }
        bool IsEmpty();

        ICurve_DG GetAt(int index);

        void RemoveAt(int index);

        void RemoveAll();

        void Add(ICurve_DG curve);

        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Free-form curve built over a point array from GetData, with a settable interpolation degree.
    /// Filleting takes either one radius for every corner or an IArrayDouble_DG of radii.
    /// </summary>
    public interface ICurveFreeForm_DG : IUnk
    {
        int InterpolationDegree { get; set; }
        IPointArray_DG GetData();

        void Extend(ICurveFreeForm_DG curve);

        IArcSpline3DCurve_DG ConstructFilletedLineStrip(double radius);

        IArcSpline3DCurve_DG ConstructFilletedLineStrip(IArrayDouble_DG radii);
    }
    /// <summary>
    /// Geometry wrapper around one ICurve_DG.
    /// </summary>
    public interface ICurveGeometry_DG : IUnk
    {
        ICurve_DG Curve { get; set; }
        
    }

    /// <summary>
    /// 3D curve. Compared with ICurve2d_DG it adds Reverse and intersection overloads without a
    /// tolerance, but has no GetParameterRange method, only the property and SetParameterRange.
    /// </summary>
    public interface ICurve_DG : IUnk
    {
        RangeDg ParameterRange { get; set; }
        void SetParameterRange(double min, double max);

        bool IsFiniteParameterRange();

        bool IsClosed();

        bool IsPeriodic();

        double GetPeriod();

        PointDg GetPoint(double u);

        PointDg GetPointAtRatio(double ratio);

        VectDg GetTangent(double u);

        PointDg GetEndPoint(int end);

        bool SlideEndPoint(int end, PointDg point);

        double GetNearestPoint(PointDg point, out PointDg pointNearest);

        double GetLength();

        double GetLengthAt(double u);

        double GetParameterAtLength(double length);

        double GetParameterAtRatio(double ratio);

        double GetRatioAt(double u);

        /// <summary>
        /// Intersection results come as an int count with two parallel parameter arrays and one
        /// tangential flag, or as a bool with range sets and per-entry flags, each with or without
        /// a tolerance.
        /// </summary>
        int GetIntersection(ICurve_DG curve, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection);
        int GetIntersection(ICurve_DG curve, double tolerance, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection);

        bool GetIntersection(ICurve_DG curve, out ISetR1_DG paramsThis, out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential);

        bool GetIntersection(ICurve_DG curve, double tolerance, out ISetR1_DG paramsThis, out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential);

        PointVsCurveLocation_DG GetPointLocation(PointDg point);

        PointVsCurveLocation_DG GetPointLocation(PointDg point, double tolerance);

        void Reverse();
    }
    /// <summary>
    /// Cut animation in stages: Setup with an entity, Begin with a movement path, Show at a float
    /// t, then End. Chain links another effect for the next move.
    /// </summary>
    public interface ICutEffect_DG : IUnk
    {
        void Setup(IEntity_DG entity);

        void Begin(IMove_DG path);

        void Show(float t);

        void End();

        void Chain(ICutEffect_DG effectNextMove);
    }

    public interface ICylinder_DG : IUnk
    {
        double Radius { get; set; }
        IFrame_DG Location { get; set; }
        void Init(IFrame_DG frame, double radius);

        void Copy(ICylinder_DG cylinder);

        ICylinder_DG Clone();
    }

    /// <summary>
    /// Two independent flags for data operations, Verbose and NoWarnings.
    /// </summary>
    public interface IDataContext_DG : IUnk
    {
        bool Verbose { get; set; }
        bool NoWarnings { get; set; }
        
    }

    /// <summary>
    /// Named item store keyed by string, with typed getters and setters, three-state values and
    /// IUnk interfaces.
    /// </summary>
    public interface IDictionary_DG : IUnk
    {
        int GetItemCount(EDictionaryType_DG type);

        /// <summary>
        /// GetItemName is the only member keyed by an int; every other accessor takes the item
        /// name.
        /// </summary>
        string GetItemName(int id);

        string GetItemDescription(string name);

        EDictionaryType_DG GetItemType(string name);

        int GetInt(string name);

        void SetInt(string name, int val);

        double GetDouble(string name);

        void SetDouble(string name, double val);

        bool GetBool(string name);

        /// <summary>
        /// SetBool is the only setter here that returns a value, a ThreeState_DG; all other setters
        /// return void.
        /// </summary>
        ThreeState_DG SetBool(string name, bool val);

        ThreeState_DG Get3State(string name);

        void Set3State(string name, ThreeState_DG val);

        string GetString(string name);

        void SetString(string name, string val);

        object Get(string name);

        void Set(string name, object param);

        IUnk GetInterface(string name);

        void SetInterface(string name, IUnk interf);

        /// <summary>
        /// HasItem lets a caller test for a name before reading it with one of the typed getters.
        /// </summary>
        bool HasItem(string name);

        void RemoveItem(string name);
    }

    /// <summary>
    /// GetNormalAt returns an int status and writes the normal through out. GetLocalParametrization
    /// hands back a B-spline surface near the given point.
    /// </summary>
    public interface IDiffSurface_DG : IUnk
    {
        int GetNormalAt(PointDg pointAt, out VectDg normal);

        IVertex_DG GetProximity(PointDg pointAt);

        IBSplineSurface_DG GetLocalParametrization(PointDg pointAt);
    }

    /// <summary>
    /// Immediate-mode style drawing. Begin selects a DrawPrimitive, vertices, normals and colors
    /// follow, and End returns the resulting IEntity_DG. Colors here are four doubles, not
    /// System.Drawing.Color.
    /// </summary>
    public interface IDraw_DG : IUnk
    {
        void Begin(DrawPrimitive mode);

        IEntity_DG End();

        /// <summary>
        /// Update mode targets an existing entity, and EndUpdate returns nothing, unlike End, which
        /// returns a new entity.
        /// </summary>
        void BeginUpdate(IEntity_DG obj);

        void EndUpdate();

        void Vertex(double x, double y, double z);

        void Normal(double nx, double ny, double nz);

        void Color(double red, double green, double blue, double alpha);

        void LineWidth(float width);

        void PointSize(float size);

        /// <summary>
        /// PushAttrib, PopAttrib, PushMatrix and PopMatrix take no arguments, so whatever they save
        /// lives inside the drawing object, and each push needs a matching pop on that same object.
        /// </summary>
        void PushAttrib();

        void PopAttrib();

        void PushMatrix();

        void PopMatrix();

        void Translate(double vx, double vy, double vz);

        void Rotate(double angle, double vx, double vy, double vz);

        void LoadIdentity();
        /// <summary>
        /// Sets the current frame from an IFrame_DG; the eye-frame and transient flags that follow
        /// are separate bool toggles.
        /// </summary>
        void SetCurrentFrame(IFrame_DG frame);

        bool IsEyeFrameSpace();

        void SetEyeFrameSpace(bool val);

        bool IsTransient();

        void SetTransient(bool val);
    }

    /// <summary>
    /// Manager for screen items. ItemCount is read-only, items are fetched by index, and Update
    /// takes no arguments.
    /// </summary>
    public interface IDynamicScreenItemManager_DG : IUnk
    {
        bool Enabled { get; set; }
        int Spacing { get; set; }
        int SpacingItemToObjects { get; set; }
        bool EnabledOnTop { get; set; }
        bool EnabledOutside { get; set; }
        bool EnabledHiddenItemRemoval { get; set; }
        int ItemCount { get; }
        IDynamicScreenItem_DG GetItem(int index);

        void RemoveItem(int item);

        void RemoveAll();

        void Update();
    }

    /// <summary>
    /// Screen item sized by a T2DDg and attached at a 3D PointDg.
    /// </summary>
    public interface IDynamicScreenItem_DG : IUnk
    {
        T2DDg Size { get; set; }
        PointDg AttachmentPoint { get; set; }
        
    }

    /// <summary>
    /// Parameters are reachable by int id or by name. GetParamId and GetParamName translate between
    /// the two keys, so a name can be resolved once and the id reused.
    /// </summary>
    public interface IElement_DG : IUnk
    {
        int GetParamCount();

        double GetParam(int id);

        void SetParam(int id, double val);

        double GetNamedParam(string paramName);

        void SetNamedParam(string paramName, double d);

        string GetParamName(int id);

        int GetParamId(string paramName);

        string GetElemClassName();
    }

    /// <summary>
    /// Ellipse with settable radii, center and frame.
    /// </summary>
    public interface IEllipse_DG : IUnk
    {
        double MajorRadius { get; set; }
        double MinorRadius { get; set; }
        PointDg Center { get; set; }
        IFrame_DG Location { get; set; }
        /// <summary>
        /// This Init takes only the two radii; the other overloads also place the ellipse by center
        /// and normal, by a frame, or by center, normal and x axis.
        /// </summary>
        void Init(double R, double r);

        void Init(PointDg center, VectDg normal, double R, double r);

        void Init(IFrame_DG frame, double R, double r);

        void Init(PointDg center, VectDg normal, VectDg axisX, double R, double r);

        double GetEccentricity();

        double GetFocalDistance();

        /// <summary>
        /// The focus is chosen by an int argument named index0or1.
        /// </summary>
        PointDg GetFocus(int index0or1);

        PointDg GetPoint(double angle);

        VectDg GetTangent(double angle);

        VectDg GetNormal();

        void Copy(IEllipse_DG ellipse);

        IEllipse_DG Clone();
    }

    /// <summary>
    /// Engrave takes no arguments, so everything it uses comes from the properties and from
    /// AddTextLine calls made beforehand. It reports success as bool, and Reset follows when
    /// starting over.
    /// </summary>
    public interface IEngrave_DG : IUnk
    {
        IEntity_DG Workpiece { get; set; }
        string Text { get; set; }
        double Height { get; set; }
        double Thickness { get; set; }
        double Spacing { get; set; }
        double LineSpacingRatio { get; set; }
        string FontName { get; set; }
        double Depth { get; set; }
        LineDg OrientationRay { get; set; }
        void AddTextLine(string line);

        bool Engrave();

        void Reset();
    }
    /// <summary>
    /// 2D entity. Type is read-only, and GetPrimaryInterface returns IUnk, so callers use
    /// GetPrimaryInterfaceType to know what to cast it to.
    /// </summary>
    public interface IEntity2d_DG : IUnk
    {
        string Name { get; set; }
        string Type { get; }
        bool Visible { get; set; }
        string GetPrimaryInterfaceType();

        IUnk GetPrimaryInterface();

        IFrame2d_DG GetLocation();

        IAppearance_DG GetAppearance();

        void SetColor(Color clr);

        RectangleDg GetBoundingRectangle();

        void Copy(IEntity2d_DG entity);

        IEntity2d_DG Clone();

        IDictionary_DG GetExtendedProperties();
    }

    /// <summary>
    /// Entity list with a read-only Count. Clear takes no argument, while RemoveAll takes an
    /// IDictionary_DG filter.
    /// </summary>
    public interface IEntityArray_DG : IUnk
    {
        int Count { get; }
        bool IsEmpty();

        IEntity_DG GetAt(int index);

        void SetAt(int index, IEntity_DG entity);

        void Add(IEntity_DG entity);

        IEntity_DG AddNew();

        void InsertAt(int indexAt, IEntity_DG entity);

        int Find(IEntity_DG entity);

        IEntityArray_DG GetFlatDescendantArray(bool includeThis);

        IEntityArray_DG ListDescendants(IDictionary_DG query);

        void RemoveAt(int index);

        void Clear();

        void RemoveAll(IDictionary_DG filter);

        /// <summary>
        /// Returns bool, and searchDescendants extends the search below the top-level entries.
        /// </summary>
        bool RemoveEntity(IEntity_DG entity, bool searchDescendants);

        void RemoveEntities(IEntityArray_DG entities);

        void Append(IEntityArray_DG entities);

        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Node in an entity tree: one attached geometry, a location frame, an appearance, a parent,
    /// and indexed children. Children are added, found and removed by index, by object, or by path
    /// string.
    /// </summary>
    public interface IEntity_DG : IUnk
    {
        string Name { get; set; }
         string GeometryType { get; set; }
        bool Visible { get; set; }
        bool Transient { get; set; }
        IGeometry_DG GetGeometry();

        void AttachGeometry(IGeometry_DG geometry);

        IFrame_DG GetLocation();

        /// <summary>
        /// GetLocation and GetLocationDetached both return IFrame_DG, so which one a caller needs
        /// depends on whether it should stay tied to this entity.
        /// </summary>
        IFrame_DG GetLocationDetached();

        IAppearance_DG GetAppearance();

        void SetColor(Color clr);

        void SetVisible(bool visible, bool includeDescendents);

        int GetChildCount();

        IEntity_DG GetChildAt(int index);

        /// <summary>
        /// GetEntity resolves a path string, and GetEntityPath produces one for a given entity.
        /// </summary>
        IEntity_DG GetEntity(string path);

        IEntity_DG GetLastChild();

        void AddChild(IEntity_DG entity);

        void Add(IEntityArray_DG entities, int insertAtOrNegative);

        IEntity_DG AddNewChild();

        IEntity_DG AddNewChild(string type);

        IEntity_DG AddChildBRepShape(IBRepShape_DG shape);

        IEntity_DG AddNewChildBRepShape(ShapeType_DG type);

        IEntity_DG AddNewChildBRepSolid();

        IEntityArray_DG GetChildArray(bool includeDescendents);

        IEntityArray_DG GetEntities(string path, bool includeDescendents);

        string GetEntityPath(IEntity_DG entity);

        void RemoveAt(int index);

        bool RemoveEntity(IEntity_DG entity);

        void RemoveEntities(IEntityArray_DG entities);

        void RemoveAll(bool includingDescendantsFromParents);

        int Find(IEntity_DG entity);

        /// <summary>
        /// Keys and values of the returned map are typed IUnk, so both must be cast back to
        /// IEntity_DG.
        /// </summary>
        IMapUnkn_DG BuildChildToParentMap();

        BoxDg GetBoundingBox(bool includeDescendants);

        bool SaveAs(string filePath, bool includeChildren);

        void Copy(IEntity_DG entity);

        IEntity_DG Clone();

        IDictionary_DG GetExtendedProperties();

        /// <summary>
        /// The geometry type can be set through the GeometryType property or through this method,
        /// which also takes an IDictionary_DG context and returns the new geometry.
        /// </summary>
        IGeometry_DG SetGeometryTypeEx(string type, IDictionary_DG context);

        IEnumerator GetEnumerator();

        bool IsEqualTo(IEntity_DG entity);

        IEntity_DG GetParent();

        int FindChild(IEntity_DG entity);

        /// <summary>
        /// Takes a single index, like IModel_DG.SwapEntities.
        /// </summary>
        void SwapEntities(int index);

        /// <summary>
        /// Subtracts entity from this one; returns false when the engine could not do it.
        /// </summary>
        bool Subtract(bool keepOrientation, IEntity_DG entity, IView_DG view);

        PointDg GetLocalFrameOrigin();
    }

    /// <summary>
    /// GetError takes no index, while GetErrorEx reads one entry by index below Count.
    /// </summary>
    public interface IError_DG : IUnk
    {
        int Count { get; }
        string GetError();

        string GetErrorEx(int index);
    }

    /// <summary>
    /// Shortest-path solver. It takes input points and objects, calculates, then exposes the result
    /// as an ICurve_DG or ISurfacePointArray_DG. Reset with pathOnly keeps inputs while clearing
    /// results, by the flag's name, and CloneNoPaths copies the solver.
    /// </summary>
    public interface IEuclideanShortestPath_DG : IUnk
    {
        int InputPointCount { get; set; }
        double Precision { get; set; }
        void AddObject(IEntity_DG obj);

        void AddAllObjects(IModel_DG objects);

        void SetInputPoint(int i, double x, double y, double z);

        void GetInputPoint(int i, out double x, out double y, out double z);

        void AddInputPoint(double x, double y, double z);

        IPointArray_DG GetInputPointArray();

        ICurve_DG GetInputPath();

        void MakeInputValid();

        /// <summary>
        /// This overload returns void; GetOutputPath and GetOutputPath2 are the getters for path
        /// results. The (from, to) overload and CalculatePerSegment return an ISurfacePointArray_DG
        /// directly.
        /// </summary>
        void Calculate(bool checkValidInput);

        ICurve_DG GetOutputPath();

        void Reset(bool pathOnly);

        ISurfacePointArray_DG GetOutputPath2();

        ISurfacePointArray_DG Calculate(PointDg from, PointDg to);

        ISurfacePointArray_DG CalculatePerSegment();

        IArray_DG GetObjects();

        IEuclideanShortestPath_DG CloneNoPaths();
    }

    public interface IFont_DG : IUnk
    {
        int Size { get; set; }
        string FaceName { get; set; }
        void Copy(IFont_DG font);
    }

    /// <summary>
    /// 2D frame. Init takes only the origin and x direction, and YDirection has its own setter.
    /// </summary>
    public interface IFrame2d_DG : IUnk
    {
        T2DDg Origin { get; set; }
        T2DDg XDirection { get; set; }
        T2DDg YDirection { get; set; }
        void Init(T2DDg origin, T2DDg directionX);

        void Translate(T2DDg vBy);

        void Translate(double vx, double vy);
        void Rotate(double angle);
        void Reset();
        void ResetOrientation();
        void Copy(IFrame2d_DG frame);
        IFrame2d_DG Clone();

        /// <summary>
        /// The conversions take their argument by ref and overwrite the caller's variable, unlike
        /// IFrame_DG, whose conversions return new values. Copy the value first if the original is
        /// still needed.
        /// </summary>
        void ToLocal(ref T2DDg point2d);

        void ToGlobal(ref T2DDg point2d);

        void ToLocalVector(ref T2DDg vect2d);

        void ToGlobalVector(ref T2DDg vect2d);
        
        /// <summary>
        /// For ILine2d_DG and IFrame2d_DG the ref lets the method replace the caller's reference
        /// with a different object.
        /// </summary>
        void ToLocalLine(ref ILine2d_DG ray);

        void ToGlobalLine(ref ILine2d_DG ray);

        void ToLocalFrame(ref IFrame2d_DG frame);

        void ToGlobalFrame(ref IFrame2d_DG frame);

        void Invert();

        bool IsIdentity();

        bool IsIdentity(double tolerance);
    }
    /// <summary>
    /// Frame list with a settable Count and bulk Copy, Append and InsertArrayAt from another frame
    /// array.
    /// </summary>
    public interface IFrameArray_DG : IUnk
    {
        int Count { get; set; }
        IFrame_DG GetFrame(int index);

        void SetFrame(int index, IFrame_DG frame);

        void Add(IFrame_DG frame);

        void InsertAt(int indexAt, IFrame_DG frame);

        void RemoveAt(int index);

        void RemoveAll();

        void Copy(IFrameArray_DG iArray);

        void Append(IFrameArray_DG iArray);

        void InsertArrayAt(int indexAt, IFrameArray_DG iArray);

        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// 3D frame. Translations and rotations come in local and Global forms, and conversions to and
    /// from local coordinates return their results.
    /// </summary>
    public interface IFrame_DG : IUnk
    {
        PointDg Origin { get; set; }
        void GetOrigin(out double x, out double y, out double z);
        void SetOrigin(double x, double y, double z);
        VectDg GetAxis(int index);
        LineDg GetAxisRay(int index);
        PlaneDg GetPlane(int index);
        void Translate(VectDg vectBy);
        void Translate(double vx, double vy, double vz);
        void TranslateGlobal(VectDg vectBy);
        void TranslateGlobal(double vx, double vy, double vz);
        void Rotate(double angle, VectDg axis);
        void Rotate(double angle, double vx, double vy, double vz);
        void Rotate(double angle, LineDg axis);
        /// <summary>
        /// The angle comes first, then the axis location as three doubles, then the axis direction
        /// as three doubles.
        /// </summary>
        void Rotate(double angle, double xLocnAxis, double yLocnAxis, double zLocnAxis, double xDirAxis, double yDirAxis, double zDirAxis);
        /// <summary>
        /// The int overloads rotate about one of the frame's own axes chosen by index; RotateGlobal
        /// has the same form.
        /// </summary>
        void Rotate(double angle, int axis);
        void RotateGlobal(double angle, VectDg axisGlobal);
        void RotateGlobal(double angle, LineDg axisGlobal);
        void RotateGlobal(double angle, int axis);
        /// <summary>
        /// SetAxes takes two axes with their indices, while SetupAxes takes one axis vector with
        /// its index plus the index of a second axis.
        /// </summary>
        void SetAxes(int axisInd0, VectDg axis0, int axisInd1, VectDg axis1);
        void SetupAxes(int axis0, VectDg axis, int axis1);
        void Reset();
        void ResetOrientation();
        void Copy(IFrame_DG frame);
        /// <summary>
        /// Push and Pop take no arguments, so the saved frames live inside this object and each
        /// Push needs a Pop on the same instance.
        /// </summary>
        void Push();
        void Pop();
        PointDg ToLocal(PointDg point);
        PointDg ToGlobal(PointDg point);
        VectDg ToLocal(VectDg vect);
        VectDg ToGlobal(VectDg vect);
        LineDg ToLocal(LineDg line);
        LineDg ToGlobal(LineDg line);
        PlaneDg ToLocal(PlaneDg plane);
        PlaneDg ToGlobal(PlaneDg plane);
        IFrame_DG ToLocal(IFrame_DG frame);
        IFrame_DG ToGlobal(IFrame_DG frame);
        void Invert();
        IFrame_DG Clone();
        bool IsSame(IFrame_DG frame);
        bool IsSame(IFrame_DG frame, double tolerance);
        bool IsIdentity();
        bool IsIdentity(double tolerance);
        /// <summary>
        /// MakeRandom has no arguments, so a caller cannot seed or reproduce its result through
        /// this interface.
        /// </summary>
        void MakeRandom();
    }

    /// <summary>
    /// 2D transforms, applied in place since every member returns void except GetGeomLocation.
    /// </summary>
    public interface IGeometricObject2d_DG : IUnk
    {
        void Translate(T2DDg vectBy);
        void Translate(double vx, double vy);
        void Rotate(double angle, T2DDg center);
        void Rotate(double angle, double xCenter, double yCenter);
        void Scale(T2DDg center, double factor);
        void Mirror(int axis, double position);
        void Mirror(Line2DDg line);
        void ToGlobal(IFrame2d_DG frameOfThis);
        void ToLocal(IFrame2d_DG frameOfOther);
        Line2DDg GetGeomLocation();
    }

    /// <summary>
    /// 3D transforms, applied in place. The plane mirror is named Mirror1 rather than an overload
    /// of Mirror.
    /// </summary>
    public interface IGeometricObject_DG : IUnk
    {
        bool IsSame(IGeometricObject_DG obj, double tolerance);
        bool IsSameInstance(IGeometricObject_DG obj);
        void Copy(IGeometricObject_DG obj);
        IGeometricObject_DG Clone();
        void Translate(VectDg vectBy);
        void Translate(double vx, double vy, double vz);
        void Rotate(double angle, VectDg axis);
        void Rotate(double angle, double vx, double vy, double vz);
        void Rotate(double angle, LineDg axis);
        void Rotate(double angle, double xLocnAxis, double yLocnAxis, double zLocnAxis, double xDirAxis, double yDirAxis, double zDirAxis);
        void Scale(PointDg center, double factor);
        void Scale(PointDg center, double factorX, double factorY, double factorZ);
        void ToGlobal(IFrame_DG frameOfThis);
        void ToLocal(IFrame_DG frameOfOther);
        /// <summary>
        /// ChangeFrame takes both the old frame of this object and the new frame.
        /// </summary>
        void ChangeFrame(IFrame_DG frameOfThisOld, IFrame_DG frameNew);
        void Transform(IFrame_DG transform);
        void Mirror(int axis, double position);
        void Mirror1(PlaneDg plane);
    }

    /// <summary>
    /// SetModified takes no arguments; it is the only mutator here besides Clear and Copy.
    /// </summary>
    public interface IGeometry_DG : IUnk
    {
        string GetGeometryType();
        BoxDg GetBoundingBox();
        bool IsEmpty();
        void Clear();
        void Copy(IGeometry_DG geometry);
        IGeometry_DG Clone();
        void SetModified();
        EDim_DG GetDimension();
    }

    /// <summary>
    /// Entry point for the global services: initialisation context, object generator, named
    /// technologies, core context, and reference-count helpers that take any IUnk and return an
    /// int.
    /// </summary>
    public interface IGlobalAPI_DG : IUnk
    {
        IControlInitialisationContext_DG LockInitialisationContext();
        IObjectGenerator_DG GetGenerator();
        void LaunchExplorer(IModel_DG model, IView_DG view);
        int GetReferenceCount(IUnk anInterface);
        int AddRefUnsafe(IUnk anInterface);
        int ReleaseUnsafe(IUnk anInterface);
        ITechnology_DG GetTechnology(string name);
        IDictionary_DG GetCoreContext();
    }

    /// <summary>
    /// Object driven by an IMove_DG. Move and MoveLocal both take a from and to position, and
    /// CreateSweptVolume takes a deviation.
    /// </summary>
    public interface IKinematicEntity_DG : IUnk
    {
        IMove_DG Movement { get; set; }
        IEntity_DG CreateSweptVolume(double deviation);
        void Move(double from, double to);
        void MoveLocal(double from, double to);
    }

    /// <summary>
    /// Set of entities each paired with a movement. SetPosition moves all of them to one t.
    /// </summary>
    public interface IKinematicSet_DG : IUnk
    {
        void AddObject(IEntity_DG entity, IMove_DG movement, bool includeChildren);
        IEntityArray_DG GetObjects();
        void Clear();
        void SetPosition(double t);
    }

    public interface ILabelGeometry_DG : IUnk
    {
        ILabel_DG GetLabel();
        T2DDg GetGeometricSize();
        void SetGeometricHeight(double height);
    }

    /// <summary>
    /// Label whose Font and colors use System.Drawing types, with a float orientation and a set of
    /// show flags.
    /// </summary>
    public interface ILabel_DG : IUnk
    {
        string Text { get; set; }
        System.Drawing.Font Font { get; set; }
        System.Drawing.Color Color { get; set; }
        System.Drawing.Color BackgroundColor { get; set; }
        PointDg Location { get; set; }
        float Orientation { get; set; }
        bool ShowBox { get; set; }
        bool ShowPointer { get; set; }
        bool ShowText { get; set; }
        ViewFrame_DG ViewFrameType { get; set; }
        ModelEntity_DG DepthPositionType { get; set; }
        ILineStyle_DG GetBoxLineStyle();
    }

    /// <summary>
    /// Light source whose Location is a PointDg property but also has float get and set methods.
    /// </summary>
    public interface ILightSource_DG : IUnk
    {
        PointDg Location { get; set; }
        LightSourceType_DG Type { get; set; }
        LightPositioningType_DG PositioningType { get; set; }
        bool CastsShadows { get; set; }
        /// <summary>
        /// The float overloads carry about 7 significant digits. Passing 12345.678 as a float
        /// already rounds it to 12345.677734375 before the call.
        /// </summary>
        void GetLocation(out float x, out float y, out float z);
        void SetLocation(float x, float y, float z);
        System.Drawing.Color GetColor(LightComponent_DG component);
        void SetColor(LightComponent_DG component, System.Drawing.Color clr);
    }

    /// <summary>
    /// LightSourceCount is settable, while Add returns a new source and RemoveLightSource works by
    /// index.
    /// </summary>
    public interface ILighting_DG : IUnk
    {
        int LightSourceCount { get; set; }
        ILightSource_DG GetLightSource(int index);
        void RemoveLightSource(int index);
        ILightSource_DG Add();
        void RemoveAll();
    }

    /// <summary>
    /// 2D line with settable origin and direction.
    /// </summary>
    public interface ILine2d_DG : IUnk
    {
        T2DDg Origin { get; set; }
        T2DDg Direction { get; set; }
        void Init(T2DDg origin, T2DDg direction);
        /// <summary>
        /// The name Init1 is needed because Init(T2DDg origin, T2DDg direction) already has the
        /// signature (T2DDg, T2DDg). ILine_DG can overload Init, since PointDg and VectDg are
        /// different types.
        /// </summary>
        void Init1(T2DDg end0, T2DDg end1);
        bool DirectTowards(T2DDg target);
        T2DDg GetPoint(double u);
        void ReverseDirection();
        /// <summary>
        /// Returns a double and also writes the nearest point and its parameter on this line
        /// through out.
        /// </summary>
        double GetDistance(T2DDg point, out T2DDg pointNearestOnThis, out double paramOnThis);
        double GetAngle(ILine2d_DG line);
        PointVs2dLineLocation_DG GetPointLocation(T2DDg point);
        PointVs2dLineLocation_DG GetPointLocation(T2DDg point, double tolerance);
        bool IsCollinear(ILine2d_DG line);
        bool IsCollinear(ILine2d_DG line, double tolerance);
        void Copy(ILine2d_DG ray);
        ILine2d_DG Clone();
    }

    /// <summary>
    /// Line display settings with stipple flag, pattern and factor as separate values.
    /// </summary>
    public interface ILineStyle_DG : IUnk
    {
        System.Drawing.Color Color { get; set; }
        float LineWidth { get; set; }
        bool StippleFlag { get; set; }
        int StipplePattern { get; set; }
        int StippleFactor { get; set; }
        bool ShowPoints { get; set; }
    }

    /// <summary>
    /// 3D line with distance, intersection, location and projection queries against points and
    /// other lines.
    /// </summary>
    public interface ILine_DG : IUnk
    {
        PointDg Origin { get; set; }
        VectDg Direction { get; set; }
        void Init(PointDg origin, VectDg direction);
        void Init(PointDg end0, PointDg end1);
        void Init(LineDg line);
        bool DirectTowards(PointDg target);
        PointDg GetPoint(double u);
        void ReverseDirection();
        double GetDistance(PointDg point, out PointDg pointNearestOnThis, out double paramOnThis);
        double GetDistanceLine(ILine_DG line, out double paramNearestThis, out double paramNearestLine);
        /// <summary>
        /// Returns bool and writes both line parameters and the intersection point through out, all
        /// within the given tolerance.
        /// </summary>
        bool GetLineIntersection(ILine_DG line, double tolerance, out double paramThis, out double paramLine, out PointDg intersection);
        double GetAngle(ILine_DG line);
        PointVsLineLocation_DG GetPointLocation(PointDg point);
        PointVsLineLocation_DG GetPointLocation(PointDg point, double tolerance);
        double GetPointPosition(PointDg point);
        bool IsCollinear(ILine_DG line);
        bool IsCollinear(ILine_DG line, double tolerance);
        bool IsCoplanar(ILine_DG line);
        bool IsCoplanar(ILine_DG line, double tolerance);
        LineVsLineLocation_DG GetLineLocation(ILine_DG line);
        LineVsLineLocation_DG GetLineLocation(ILine_DG line, double tolerance);
        void Rotate(ILine_DG axis, double angleBy);
        void Slide(double dist);
        void Copy(ILine_DG line);
        ILine_DG Clone();
        PointDg GetPointProjection(PointDg point);
        /// <summary>
        /// Named with a suffix because GetPointProjection(PointDg) already exists and returns
        /// PointDg, while this one returns double; C# cannot overload on return type alone.
        /// </summary>
        double GetPointProjection1(PointDg point);
        VectDg GetVectorProjection(VectDg vector);
    }

    /// <summary>
    /// Linked list addressed by UInt64 positions, which AddHead, AddTail, InsertBefore, InsertAfter
    /// and the Head and Tail getters return.
    /// </summary>
    public interface IList_DG : IUnk
    {
        UInt64 Count { get; }
        IUnk GetAt(UInt64 position);
        void SetAt(UInt64 position, IUnk val);
        UInt64 GetHeadPosition();
        UInt64 GetTailPosition();
        /// <summary>
        /// position is ref, so each GetNext or GetPrev call returns an item and advances the
        /// caller's position variable in place.
        /// </summary>
        IUnk GetNext(ref UInt64 position);
        IUnk GetPrev(ref UInt64 position);
        UInt64 AddHead(IUnk item);
        UInt64 AddTail(IUnk item);
        IUnk GetHead();
        IUnk GetTail();
        void RemoveAt(UInt64 position);
        void Clear();
        UInt64 InsertBefore(UInt64 position, IUnk item);
        UInt64 InsertAfter(UInt64 position, IUnk item);
        bool IsEmpty();
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Camera aim methods that all take an up direction, with the target given as a point, entity,
    /// frame or entity array.
    /// </summary>
    public interface ILookAt_DG : IUnk
    {
        void LookAt(PointDg point, VectDg directionUp);
        void LookAtEntity(IEntity_DG entity, VectDg directionUp);
        void LookAtFrame(IFrame_DG frame, VectDg directionUp);
        void LookAtEntities(IEntityArray_DG entities, VectDg directionUp);
    }

    /// <summary>
    /// Map from UInt64 to UInt64. Lookup follows the bool-plus-out pattern, and C# assigns the out
    /// value even when the result is false, so read it only after checking the bool.
    /// </summary>
    public interface IMapUint64_DG : IUnk
    {
        int Count { get; }
        bool IsEmpty();
        void SetAt(UInt64 key, UInt64 value);
        bool Lookup(UInt64 key, out UInt64 value);
        bool RemoveKey(UInt64 key);
        void Clear();
        IEnumerator GetEnumerator();
        /// <summary>
        /// The cursor members take no position argument, so the position lives in the map itself
        /// and is shared by every caller using this instance.
        /// </summary>
        bool MoveNext();
        void ResetCurrentPosition();
        Tuple<UInt64, UInt64> GetCurrent();
        UInt64 CurrentKey();
        UInt64 CurrentValue();
    }

    /// <summary>
    /// Map keyed and valued by IUnk, with the same in-object cursor as IMapUint64_DG; keys and
    /// values are cast back by the caller.
    /// </summary>
    public interface IMapUnkn_DG : IUnk
    {
        int Count { get; }
        bool IsEmpty();
        bool IsIn(IUnk key);
        IUnk GetAt(IUnk key);
        void SetAt(IUnk key, IUnk value);
        void RemoveAt(IUnk key);
        void Clear();
        IEnumerator GetEnumerator();
        bool MoveNext();
        void ResetCurrentPosition();
        Tuple<IUnk, IUnk> GetCurrent();
        IUnk CurrentKey();
        IUnk CurrentValue();
    }

    /// <summary>
    /// Material with lighting colors per LightComponent_DG (the same component type ILightSource_DG
    /// uses), wireframe and shadow flags.
    /// </summary>
    public interface IMaterial_DG : IUnk
    {
        float Shininess { get; set; }
        bool UseForWire { get; set; }
        Color WireFrameColor { get; set; }
        bool LightingEnabled { get; set; }
        bool UseGlobalWireColor { get; set; }
        bool CastsShadows { get; set; }
        bool ReceivesShadows { get; set; }
        Color GetColor(LightComponent_DG component);
        void SetColor(LightComponent_DG component, Color clr);
        void AttachSurfaceTexture(IObject_DG surface, ITexture_DG texture);
    }

    /// <summary>
    /// Matrix of doubles. Its size is available either as two out values from GetSize or from
    /// GetRows and GetColumns separately.
    /// </summary>
    public interface IMatrix_DG : IUnk
    {
        void GetSize(out int rows, out int columns);
        void SetSize(int rows, int columns);
        double Get(int row, int column);
        void Set(int row, int column, double value);
        void Copy(IMatrix_DG matrix);
        int GetColumns();
        int GetRows();
    }

    /// <summary>
    /// Measurement with a settable point count and points set by index.
    /// </summary>
    public interface IMeasurement_DG : IUnk
    {
        int PointCount { get; set; }
        string Text { get; set; }
        VectDg Direction { get; set; }
        double TextLocation { get; set; }
        double TextPosition { get; set; }
        PointDg GetPoint(int i);
        void SetPoint(int i, PointDg point);
    }

    /// <summary>
    /// Menu item with a nullable Parent and a read-only IsSubMenu; Execute takes no arguments.
    /// </summary>
    public interface IMenuItem_DG : IUnk
    {
        string Text { get; set; }
        bool Enabled { get; set; }
        int Index { get; set; }
        bool Checked { get; set; }
        bool Separator { get; set; }
        bool IsSubMenu { get; }
        IMenuItem_DG? Parent { get; }
        void Execute();
    }

    /// <summary>
    /// GetItemAt and GetSubMenu are nullable, while InsertAt, Add and InsertSubMenu return non-null
    /// items.
    /// </summary>
    public interface IMenu_DG : IUnk
    {
        void Enable(int item, bool enable);
        int ItemCount { get; }
        IMenuItem_DG? GetItemAt(int index);
        IMenuItem_DG InsertAt(int indexAt);
        void RemoveAt(int index);
        IMenuItem_DG Add();
        void RemoveAll();
        int FindItem(string name);
        IMenu_DG InsertSubMenu(int indexAt);
        IMenu_DG? GetSubMenu(int i);
    }

    /// <summary>
    /// Meshing from added points. GetDefaults writes the three values BuildMesh takes, in the same
    /// order, so a caller can read them, change one and pass all three back.
    /// </summary>
    public interface IMeshAlgor_DG : IUnk
    {
        ulong AddVertex(PointDg pt);
        ulong AddVertex(double x, double y, double z);
        void BuildMesh(float Radius, float minDist, float creaseDegrees);
        void GetDefaults(out float Radius, out float minDist, out float creaseDegrees);
    }

    public interface IMeshGeometry_DG : IUnk
    {
        IMesh_DG Mesh { get; set; }
    }

    /// <summary>
    /// Location of a point on a mesh. GetSimplexListPosition returns a ulong, the same type
    /// IMesh_DG uses for simplex handles.
    /// </summary>
    public interface IMeshPoint_DG : IUnk
    {
        PointDg GetPoint();
        PointVsSimplexLocation_DG GetLocation();
        int GetEdge();
        ulong GetSimplexListPosition();
    }

    /// <summary>
    /// Texture on a mesh. GetTextureCoordinates yields two floats, x and y, per vertex id.
    /// </summary>
    public interface IMeshTexture_DG : IUnk
    {
        ITexture_DG GetTexture();
        void AttachTexture(ITexture_DG texture);
        void LoadTexture(string imageFilePath);
        void LoadTexelArray(IArrayFloat_DG texCoordinatePairs);
        bool IsTextureMapped();
        void GetTextureCoordinates(int idVertex, out float textureCoordX, out float textureCoordY);
        void Copy(IMeshTexture_DG texture);
        void Clear();
    }

    /// <summary>
    /// Triangle mesh whose vertices and simplices are addressed by ulong handles. ulong here and
    /// UInt64 in IList_DG are the same .NET type, so no conversion is needed between them.
    /// </summary>
    public interface IMesh_DG : IUnk
    {
        IList_DG GetVertexList();
        IList_DG GetSimplexList();
        PointDg GetVertexPosition(ulong vertex);
        void GetVertexPosition(ulong vertex, out double x, out double y, out double z);
        VectDg GetNormal(ulong vertex);
        void GetNormal(ulong vertex, out double vx, out double vy, out double vz);
        void GetSimplexVertices(ulong simplex, out ulong vert0, out ulong vert1, out ulong vert2);
        bool IsValid();
        void SetVertexPosition(ulong vertex, PointDg pt);
        void SetVertexPosition(ulong vertex, double x, double y, double z);
        void SetNormal(ulong vertex, VectDg normal);
        void SetNormal(ulong vertex, double vx, double vy, double vz);
        void FixupNormals(double creaseDegrees, double tolerDegrees);
        void Offset(double dist);
        void Clear();
        void ClearList(MeshElementType_DG dim);
        /// <summary>
        /// Begin takes no arguments and End takes a MeshModsAction, so the action for a batch of
        /// edits is chosen only when End is called.
        /// </summary>
        void Begin();
        void End(MeshModsAction action);
        void SwapSide();
        void ToLocal(IFrame_DG frame);
        void ToGlobal(IFrame_DG frame);
        void EnableShading(bool enable);
        bool IsShadingEnabled();
        Color GetVertexColor(ulong vertex);
        void SetVertexColor(ulong vertex, Color color);
        bool IsShaderInitOK();
        void DeleteShader();
        /// <summary>
        /// GetVertex and GetSimplex wrap a handle in an object, and the ListPosition methods map
        /// the object back to its handle.
        /// </summary>
        IVertex_DG GetVertex(ulong vertex);
        ISimplex_DG GetSimplex(ulong simplex);
        ulong GetVertexListPosition(IVertex_DG iVertex);
        ulong GetSimplexListPosition(ISimplex_DG iSimplex);
        void Upgrade();
        bool IsUpgraded();
        void Downgrade();
        bool IsClosedSurface();
        IMesh_DG Extract(IObject_DG proximity, int elements, bool move, bool clone);
        IMesh_DG Extract(IFrame_DG frameOfThis, IObject_DG proximity, int elements, bool move, bool clone);
        void Merge(IMesh_DG mesh, int elements, bool move, bool clone);
        /// <summary>
        /// Returns the parts as an IArray_DG and writes a UInt64-to-UInt64 map through out.
        /// </summary>
        IArray_DG SplitLinkedComponents(out IMapUint64_DG map);
        void Refine(MeshRefineType_DG type);
        void SmoothLaplacian(int steps);
        ulong AddVertex();
        void RemoveVertex(ulong vertex);
        /// <summary>
        /// A simplex is made from three existing vertex handles plus a crease angle, and its handle
        /// is returned.
        /// </summary>
        ulong AddSimplex(ulong vert0, ulong vert1, ulong vert2, double creaseAngle);
        void RemoveSimplex(ulong simplex);
        IMeshTexture_DG GetTexture(bool create);
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Distance and proximity queries between metric objects, returning distances as double and
    /// nearest points through out.
    /// </summary>
    public interface IMetrics_DG : IUnk
    {
        double DistPoint(PointDg point, out PointDg pointNearest);
        double Dist(IMetrics_DG metricObjectOther, out PointDg pointThis, out PointDg pointOther);
        double Dist(IMetrics_DG metricObjectOther, MetrDistContext_DG context, out IMapUnkn_DG nearestThisToOtherMap);
        bool IsCloserThan(IMetrics_DG metricObjectOther, double distance, MetrIsCloserThanContext_DG context);
        BoxDg GetDimensions();
        BoxDg GetLocalDimensions(BoxDg localBox);
        int GetPointLocation(PointDg point);
        int GetPointLocation(PointDg point, double tolerance);
        double GetSize();
    }

    /// <summary>
    /// Flat list of 2D entities addressed by index, with a bounding rectangle over all of them.
    /// </summary>
    public interface IModel2d_DG : IUnk
    {
        int GetEntityCount();
        IEntity2d_DG GetEntityAt(int index);
        void AddEntity(IEntity2d_DG entity);
        IEntity2d_DG AddNewEntity(string type);
        void RemoveAt(int index);
        bool RemoveEntity(IEntity2d_DG entity);
        void RemoveAll();
        int Find(IEntity2d_DG entity);
        IEntity2d_DG FindEntity(IDictionary_DG query);
        RectangleDg GetBoundingRectangle();
        void Copy(IModel2d_DG model);
        IModel2d_DG Clone();
    }

    /// <summary>
    /// Entity model with file and memory load and save, queries and structural edits. Load and Save
    /// report success as bool.
    /// </summary>
    public interface IModel_DG : IUnk
    {
        string Name { get; set; }
        string Description { get; set; }
        int GetEntityCount();
        IEntity_DG GetEntityAt(int index);
        IEntity_DG GetEntity(string path);
        IEntity_DG GetLastEntity();
        void AddEntity(IEntity_DG entity);
        void InsertEntity(IEntity_DG entity, int indexAt);
        void Add(IEntityArray_DG entities, int insertAtOrNegative);
        IEntity_DG AddNewEntity();
        IEntity_DG AddNewEntity(string type);
        IEntity_DG AddBRepShape(IBRepShape_DG shape);
        IEntity_DG AddNewBRepShape(ShapeType_DG type);
        IEntity_DG AddNewBRepSolid();
        IEntityArray_DG GetEntityArray(bool includeDescendents);
        IEntityArray_DG GetEntities(string path, bool includeDescendents);
        string GetEntityPath(IEntity_DG entity);
        void RemoveAt(int index);
        bool RemoveEntity(IEntity_DG entity);
        void RemoveEntities(IEntityArray_DG entities);
        int RemoveEntities1(string geometryType, bool topLevelOnly);
        void RemoveAll(bool includingDescendantsFromParents);
        int Find(IEntity_DG entity);
        IEntityArray_DG Find(IDictionary_DG query);
        string FindEntity(IDictionary_DG query);
        IMapUnkn_DG BuildChildToParentMap();
        BoxDg GetBoundingBox();
        bool Load(string filePath);
        bool Load(string filePath, IDictionary_DG options);
        bool LoadFromMemory(IBlob_DG data, CADFormat_DG format);
        bool LoadFromMemory(byte[] data, CADFormat_DG format);
        bool Save(string filePath);
        bool Save(string filePath, IDictionary_DG options);
        IBlob_DG SaveToMemory(CADFormat_DG format);
        /// <summary>
        /// Named with a suffix because SaveToMemory(CADFormat_DG) already returns IBlob_DG, and C#
        /// cannot overload on return type alone. This form returns a byte array.
        /// </summary>
        byte[] SaveToMemory1(CADFormat_DG format);
        CADFormat_DG DetectFormat(string filePath);
        /// <summary>
        /// The persist-modified flag is read and set through a method pair rather than a property.
        /// </summary>
        bool IsPersistModified();
        void SetPersistModified(bool modified);
        void Copy(IModel_DG model);
        IModel_DG Clone();
        void UpdateDeep();
        IArrayString_DG ListEntities(IDictionary_DG query);
        IEnumerator GetEnumerator();
        void Detach(IEntity_DG entity);
        /// <summary>
        /// FindEntity has two meanings: with a query it returns a string, and with an entity and a
        /// descendants flag it returns an int index.
        /// </summary>
        int FindEntity(IEntity_DG entity, bool includeDescendents);
        void SwapEntities(int index);
        void Join(IEntity_DG entity, IEntity_DG entityTo);
        bool Replicate(IEntity_DG entity);
        double GetModelUnitSize();
    }

    /// <summary>
    /// Movement defined by an origin path curve plus per-axis paths. GetFrameAt gives the frame at
    /// a parameter t.
    /// </summary>
    public interface IMove_DG : IUnk
    {
        ICurve_DG OriginPath { get; set; }
        IFrameArray_DG GetFrameArray();
        IFrame_DG GetFrameAt(double t);
        ICurve_DG GetAxisPath(int axis);
        void SetAxisPath(int axis, ICurve_DG curve);
        void CreateAttributes(MoveParametrisationType_DG type);
        void DefineTangential();
    }

    /// <summary>
    /// Creates objects by type string and returns IUnk, so callers cast the result. An explicit
    /// cast throws InvalidCastException on a mismatch, while as yields null.
    /// </summary>
    public interface IObjectGenerator_DG : IUnk
    {
        IUnk Create(string type);
        IUnk Create(string type, IUnk iParam);
        IUnk Create(string type, IDictionary_DG context);
    }

    public interface IObjectOriented_DG : IUnk
    {
        IFrame_DG GetLocation();
    }

    /// <summary>
    /// Base object contract. IsSame returns ThreeState_DG rather than bool, and both IsSame and
    /// Copy take a nullable-by-name filter dictionary.
    /// </summary>
    public interface IObject_DG : IUnk
    {
        bool IsSameInstance(IObject_DG obj);
        ThreeState_DG IsSame(IObject_DG obj, IDictionary_DG filterOrNull);
        int GetHash();
        void Copy(IObject_DG obj, IDictionary_DG filterOrNull);
        IObject_DG Clone();
        bool Execute(string operation, IDictionary_DG context);
    }

    /// <summary>
    /// Per-direction Bezier data: degree, pole count, closed test and reverse.
    /// </summary>
    public interface IPartialBezierProps_DG : IUnk
    {
        int Degree { get; set; }
        int GetPoleCount();
        bool IsClosed();
        void Reverse();
    }

    /// <summary>
    /// Per-direction B-spline data for surfaces, mirroring the curve knot API.
    /// </summary>
    public interface IPartialSplineProps_DG : IUnk
    {
        int Degree { get; set; }
        int GetKnotCount();
        double GetKnot(int index);
        IArrayDouble_DG GetKnots();
        void SetKnot(int index, double knot);
        void SetKnot(int index, double knot, int multiplicity);
        void SetKnots(IArrayDouble_DG knots);
        int GetMultiplicity(int indexKnot);
        IArrayInt_DG GetMultiplicities();
        void SetMultiplicity(int indexKnot, int multiplicity);
        void SetMultiplicity(int indexKnot0, int indexKnot1, int multiplicity);
        int GetPoleCount();
        bool IsClosed();
        bool IsPeriodic();
        void SetPeriodic(bool periodic);
        bool IsRational();
        double GetEndParameter(bool first);
        void InsertKnot(double u, int multiplicity, double tolerance, bool add);
        void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add);
        /// <summary>
        /// This RemoveKnot takes a tolerance, which IBSplineCurve_DG.RemoveKnot does not.
        /// </summary>
        void RemoveKnot(int index, int multiplicity, double tolerance);
        void Reverse();
        void SetRange(double min, double max);
        void SetOrigin(int indexKnot);
        int GetEndKnotIndex(bool first);
        IArrayDouble_DG GetKnotSequence();
        int GetKnotDistributionType();
        void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition);
    }

    /// <summary>
    /// Collision detection over moving entities added with the same signature as
    /// IKinematicSet_DG.AddObject. Detect returns a double, and the collided pair comes back
    /// through out with a bool.
    /// </summary>
    public interface IPathCollisionDetector_DG : IUnk
    {
        void AddObject(IEntity_DG entity, IMove_DG movement, bool includeChildren);
        IKinematicSet_DG GetKinematicSet();
        double Detect(PathDetectorContext_DG context);
        bool GetCollidedObjects(out IEntity_DG object0, out IEntity_DG object1);
        IEntityArray_DG GetCollidedObjectsEx();
        IEntityArray_DG GetCollisionCounterparts(IEntity_DG entity);
    }

    /// <summary>
    /// Picking by integer window coordinates, returning an entity, optionally with the hit point
    /// through out, or a surface point.
    /// </summary>
    public interface IPick_DG : IUnk
    {
        IEntity_DG GetEntityAt(int xWnd, int yWnd);
        IEntity_DG GetEntityAt(int xWnd, int yWnd, out PointDg point);
        ISurfacePoint_DG GetSurfacePointAt(int xWnd, int yWnd);
    }

    /// <summary>
    /// Plane with point, line and plane queries. The Mirror methods take ref and overwrite the
    /// caller's variable.
    /// </summary>
    public interface IPlane_DG : IUnk
    {
        PointDg Origin { get; set; }
        VectDg Normal { get; set; }
        IFrame_DG Location { get; set; }
        /// <summary>
        /// Returns bool, so three points that do not define a plane can be reported.
        /// </summary>
        bool Init(PointDg point0, PointDg point1, PointDg point2);
        double GetDistance(PointDg point, out PointDg pointNearestInPlane);
        PointVsSurfaceLocation_DG GetPointLocation(PointDg point);
        PointVsSurfaceLocation_DG GetPointLocation(PointDg point, double tolerance);
        /// <summary>
        /// Returns bool and writes the intersection point and its position along the line through
        /// out.
        /// </summary>
        bool GetLineIntersection(ILine_DG line, out PointDg intersection, out double positionLine);
        ILine_DG GetPlaneIntersection(IPlane_DG plane);
        void Mirror(ref PointDg point);
        void MirrorVector(ref VectDg vector);
        void MirrorLine(ref ILine_DG line);
        void Copy(IPlane_DG plane);
        IPlane_DG Clone();
        PointDg GetPointProjection(PointDg point);
        VectDg GetVectorProjection(VectDg vector);
        ILine_DG GetNormalRay();
    }

    /// <summary>
    /// 3D point list. Unlike the 2D array it has no GetPoint form with out coordinates, but it does
    /// have SetPoint and Add from three doubles.
    /// </summary>
    public interface IPointArray_DG : IUnk
    {
        int Count { get; set; }
        bool IsEmpty();
        PointDg GetPoint(int index);
        void SetPoint(int index, PointDg pt);
        void SetPoint(int index, double x, double y, double z);
        void Add(PointDg pt);
        void Add(double x, double y, double z);
        void InsertAt(int indexAt, PointDg pt);
        void RemoveAt(int index);
        void RemoveAll();
        int FindPoint(PointDg pt);
        int FindPoint(PointDg pt, double tolerance);
        void Copy(IPointArray_DG iArray);
        void Append(IPointArray_DG iArray);
        void InsertArrayAt(int indexAt, IPointArray_DG iArray);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Point set queries. GetMinimumOrientedBoundingBox takes a float tolerance and an int
    /// trade-off, and ReduceData takes a leave flag plus start, step and end indices.
    /// </summary>
    public interface IPointCloud_DG : IUnk
    {
        BoxDg GetAxisAlignedBoundingBox(bool localAxes);
        IBox_DG GetOrientedBoundingBox(IFrame_DG orientation);
        IBox_DG GetMinimumOrientedBoundingBox(float tolerance, int performanceVsPrecision);
        PointDg GetMeanPoint();
        void ReduceData(bool leave, int start, int step, int end);
    }

    /// <summary>
    /// Point grid whose size is a settable PairIntDg, with GetRows and GetColumns as separate
    /// reads.
    /// </summary>
    public interface IPointMatrix_DG : IUnk
    {
        PairIntDg Size { get; set; }
        PointDg GetPoint(int row, int column);
        void GetPoint(int row, int column, out double x, out double y, out double z);
        void SetPoint(int row, int column, PointDg pt);
        void SetPoint(int row, int column, double x, double y, double z);
        void Copy(IPointMatrix_DG iArray);
        int GetRows();
        int GetColumns();
    }

    /// <summary>
    /// Point set whose colors are also stored as an IPointArray_DG, with ColorPerVertex as a flag.
    /// </summary>
    public interface IPointSetGeometry_DG : IUnk
    {
        bool ColorPerVertex { get; set; }
        IPointArray_DG GetPoints();
        IPointArray_DG GetColors();
    }

    /// <summary>
    /// Points with matching parameters, both replaceable through their properties.
    /// </summary>
    public interface IPolygon3D_DG : IUnk
    {
        IPointArray_DG Points { get; set; }
        IArrayDouble_DG Parameters { get; set; }
        int GetPointCount();
        bool IsClosed();
    }

    public interface IProfiles_DG : IUnk
    {
        IStrip_DG GetProfile(int id);
        IStrip_DG GetNamedProfile(string paramName);
    }

    /// <summary>
    /// Per-side color stops. SetColorCount fixes how many stops a side has, and each stop is set by
    /// index with a float location.
    /// </summary>
    public interface IRectangleColor_DG : IUnk
    {
        void SetStockStyle(ColorRectangleStockStyle style, Color color0, Color color1);
        void SetColorCount(RectangleSide side, int count);
        int GetColorCount(RectangleSide side);
        void SetColor(RectangleSide side, int index, float location, Color color);
        Color GetColor(RectangleSide side, int index, out float location);
    }

    /// <summary>
    /// Surface trimmed to a rectangle in parameter space, set whole as a RectangleDg or per
    /// direction by bool.
    /// </summary>
    public interface IRectangularTrimmedSurface_DG : IUnk
    {
        RectangleDg Trim { get; set; }
        IUVSurface_DG Surface { get; set; }
        void GetTrimRange(bool u, out double min, out double max);
        RangeDg GetTrimRange(bool u);
        void SetTrimRange(bool u, double min, double max);
        void SetTrimRange(bool u, RangeDg range);
    }

    /// <summary>
    /// STL settings: binary flag, object separation, crease angle, tree building and analysis type.
    /// </summary>
    public interface ISTLDataContext_DG : IUnk
    {
        bool Binary { get; set; }
        bool SeparateObjects { get; set; }
        double CreaseAngle { get; set; }
        bool BuildTree { get; set; }
        STLAnalysisType_DG AnalysisType { get; set; }
    }

    /// <summary>
    /// Scene presentation: creates or updates entities that present IObject_DG items, tracks the
    /// current selection set, and toggles visibility.
    /// </summary>
    public interface IScene_DG : IUnk
    {
        bool ShadowsEnabled { get; set; }
        IEntity_DG CreatePresentationEntity(IObject_DG obj, bool addToScene, IDictionary_DG optionsOrNull);
        void UpdatePresentationEntity(IObject_DG obj, IEntity_DG entity, IDictionary_DG optionsOrNull);
        ISelection_DG GetCurrentItemSet();
        bool IsLocalFrameVisible(IEntity_DG entity);
        void ShowLocalFrame(IEntity_DG entity, bool show);
        bool IsVisible(IEntity_DG entity);
        void Show(IEntity_DG entity, bool show);
        void Show(IEntity_DG entity, bool show, bool includeDescendants);
    }

    /// <summary>
    /// A point set plus an int index array.
    /// </summary>
    public interface ISegmentStripGeometry_DG : IUnk
    {
        IPointSetGeometry_DG GetPointSet();
        IArrayInt_DG GetIndex();
    }

    /// <summary>
    /// Selection can be changed for an IEntity_DG or an IObject_DG; GetSelectedItems returns an
    /// untyped IArray_DG.
    /// </summary>
    public interface ISelection_DG : IUnk
    {
        IArray_DG GetSelectedItems();
        void SetSelected(IEntity_DG entity, bool selected);
        void SetSelected(IObject_DG item, bool selected);
        void ClearSelection();
    }

    /// <summary>
    /// Read-only set of parameter ranges, fetched by index below GetRangeCount.
    /// </summary>
    public interface ISetR1_DG : IUnk
    {
        bool IsEmpty();
        int GetRangeCount();
        RangeDg GetRange( int index );
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Shape list with a read-only Count. RemoveShape returns bool, whereas RemoveAt returns
    /// nothing.
    /// </summary>
    public interface IShapeArray_DG : IUnk
    {
        int Count { get; }
        bool IsEmpty();
        IBRepShape_DG GetAt( int index );
        void SetAt( int index, IBRepShape_DG shape );
        void Add( IBRepShape_DG shape );
        void InsertAt( int indexAt, IBRepShape_DG shape );
        int Find( IBRepShape_DG shape );
        void RemoveAt( int index );
        void RemoveAll();
        bool RemoveShape( IBRepShape_DG shape );
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Triangle of a mesh. Corners and sides are int indices, GetVertexPosition returns a UInt64
    /// handle, and neighbours come from GetAdjacentSimplex.
    /// </summary>
    public interface ISimplex_DG : IUnk
    {
        UInt64 GetVertexPosition(int corner);
        VectDg GetFaceNormal();
        void GetFaceNormal(out double vx, out double vy, out double vz);
        VectDg GetNormal(int corner);
        void GetNormal(int corner, out double vx, out double vy, out double vz);
        int GetNormalIndex(int corner);
        void SetNormalIndex(int corner, int index);
        IVertexSegment_DG GetEdge(int side);
        ISimplex_DG GetAdjacentSimplex(int side);
        bool IsInteriorSimplex();
    }

    /// <summary>
    /// Label creation, automatic or per entity, with a template label and a margin between text and
    /// rectangle.
    /// </summary>
    public interface ISmartLabelManager_DG : IUnk
    {
        StringSource_DG StringSource { get; set; }
        float TextToRectangleMargin { get; set; }
        ILabel_DG GetLabel(int index);
        void CreateLabelsAutomatic();
        void CreateObjectLabelAutomatic(IEntity_DG entity, bool includeChildren, bool childrenOnly);
        ILabel_DG AddNewLabel(IEntity_DG parent);
        ILabel_DG GetLabelCreationTemplate();
        IContext_DG GetExtendedProperties();
    }

    /// <summary>
    /// Sphere with settable radius, center and frame, plus area and volume.
    /// </summary>
    public interface ISphere_DG : IUnk
    {
        double Radius { get; set; }
        PointDg Center { get; set; }
        IFrame_DG Location { get; set; }
        void Init(PointDg center, double radius);
        void Init(IFrame_DG frame, double radius);
        double GetArea();
        double GetVolume();
        void Copy(ISphere_DG sphere);
        ISphere_DG Clone();
    }

    /// <summary>
    /// Spin animation set up with an entity and a view, with millisecond durations for Begin and
    /// End.
    /// </summary>
    public interface ISpinEffect_DG : IUnk
    {
        void Setup( IEntity_DG objectSpan, IView_DG iView );
        void Begin( int durationMilliSeconds );
        void End( int durationMilliSeconds );
    }

    /// <summary>
    /// Offers the same thirteen shapes as IStdShape_DG but hands each result back through a ref
    /// parameter instead of a return value. The caller's variable is overwritten.
    /// </summary>
    public interface IStdShapeRef_DG : IUnk
    {
        void Cylinder(double baseRadius, double topRadius, double height, ref IEntity_DG cylinder);
        void Disk(double innerRadius, double outerRadius, ref IEntity_DG disk);
        void Sphere(double radius, ref IEntity_DG sphere);
        void Box(double width, double height, double length, ref IEntity_DG box);
        void Torus(double radius, double radiusTube, ref IEntity_DG torus);
        void Triangle(PointDg pt0, PointDg pt1, PointDg pt2, ref IEntity_DG obj);
        void Rectangle(double width, double height, ref IEntity_DG obj);
        void Polygon(PointDg pt0, PointDg pt1, PointDg pt2, PointDg pt3, ref IEntity_DG obj);
        void Line(PointDg pt0, PointDg pt1, ref IEntity_DG obj);
        void LineInf(PointDg origin, VectDg direction, bool ray, ref IEntity_DG obj);
        void Circle(double radius, ref IEntity_DG obj);
        void Arc(double radius, double angle, ref IEntity_DG obj);
        void Ellipse(double a, double b, ref IEntity_DG obj);
    }

    /// <summary>
    /// Shape factory whose methods each return the new IEntity_DG directly.
    /// </summary>
    public interface IStdShape_DG : IUnk
    {
        IEntity_DG Cylinder( double baseRadius, double topRadius, double height );
        IEntity_DG Disk( double innerRadius, double outerRadius );
        IEntity_DG Sphere( double radius );
        IEntity_DG Box( double width, double height, double length );
        IEntity_DG Torus( double radius, double radiusTube );
        IEntity_DG Triangle( PointDg pt0, PointDg pt1, PointDg pt2 );
        IEntity_DG Rectangle( double width, double height );
        IEntity_DG Polygon( PointDg pt0, PointDg pt1, PointDg pt2, PointDg pt3 );
        IEntity_DG Line( PointDg pt0, PointDg pt1 );
        IEntity_DG LineInf( PointDg origin, VectDg direction, bool ray );
        IEntity_DG Circle( double radius );
        IEntity_DG Arc( double radius, double angle );
        IEntity_DG Ellipse( double a, double b );
    }

    /// <summary>
    /// Attaches this object to a surface entity. IsAttached reports the state that StickTo and
    /// Detach change.
    /// </summary>
    public interface ISticky_DG : IUnk
    {
        void StickTo( IEntity_DG surface );
        void Detach();
        bool IsAttached();
    }
}
