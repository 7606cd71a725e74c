using System;
using System.Collections;
using System.Drawing;

namespace ELBEZO
{
    /// <summary>
    /// 2D counterpart of IBSplineCurve_DG. Points, tangents and derivatives are T2DDg values rather
    /// than PointDg and VectDg, and the 2D interface adds an explicit SetPeriodic in place of a
    /// Periodic property.
    /// </summary>
    public interface IBSplineCurve2d_DG : IUnk
    {
        int Degree { get; set; }
        void Init(I2DPointArray_DG poles, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic);

        void Init(I2DPointArray_DG poles, IArrayDouble_DG weights, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic);

        void InitFromPoints(I2DPointArray_DG points, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance);

        void InitFromPoints(I2DPointArray_DG points, IArrayDouble_DG parameters, int degreeMin, int degreeMax, Continuity_DG continuity, double tolerance);

        void InitFromPoints(I2DPointArray_DG points, double smoothingWeight0, double smoothingWeight1, double smoothingWeight2, int degreeMax, Continuity_DG continuity, double tolerance);

        void Interpolate(I2DPointArray_DG points, bool periodic, double tolerance);

        void Interpolate(I2DPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance);

        /// <summary>
        /// Tangents given here constrain only the two ends. paramsOrNull may be null, and the shown
        /// signature leaves the parameter choice to the implementation in that case.
        /// </summary>
        void Interpolate(I2DPointArray_DG points, T2DDg tangentStart, T2DDg tangentEnd, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance);

        /// <summary>
        /// tangents and tangentFlags are parallel arrays: each flag says whether the tangent at the
        /// same index is used.
        /// </summary>
        void Interpolate(I2DPointArray_DG points, I2DPointArray_DG tangents, IArrayBool_DG tangentFlags, IArrayDouble_DG paramsOrNull, bool periodic, double tolerance);

        int GetKnotCount();

        double GetKnot(int index);

        IArrayDouble_DG GetKnots();

        void SetKnot(int index, double knot);

        /// <summary>
        /// Setting the multiplicity together with the value keeps the knot and multiplicity arrays
        /// aligned at the same index.
        /// </summary>
        void SetKnot(int index, double knot, int multiplicity);

        void SetKnots(IArrayDouble_DG knots);

        int GetMultiplicity(int indexKnot);

        IArrayInt_DG GetMultiplicities();

        void SetMultiplicity(int indexKnot, int multiplicity);

        /// <summary>
        /// The overload with two knot indices applies one multiplicity to a span of knots.
        /// </summary>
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

        void GetJet1(double u, out T2DDg pt, out T2DDg v1);

        /// <summary>
        /// Unlike GetJet1, the point is passed in here rather than returned, so callers get back
        /// only the two derivative vectors.
        /// </summary>
        void GetJet2(double u, T2DDg pt, out T2DDg v1, out T2DDg v2);

        T2DDg GetJetN(double u, int n);

        Continuity_DG GetContinuity();

        double GetEndParameter(bool first);

        T2DDg GetEndPoint(bool first);

        void InsertKnot(double u, int multiplicity, double tolerance);

        /// <summary>
        /// add is passed through here and in the 3D InsertKnot. The 2D InsertKnot has no such flag.
        /// </summary>
        void InsertKnots(IArrayDouble_DG knots, IArrayInt_DG multiplicities, double tolerance, bool add);

        void RemoveKnot(int index, int multiplicity);

        void Reverse();

        void SetRange(double min, double max);

        /// <summary>
        /// u is taken by ref, so the caller's variable is rewritten in place.
        /// </summary>
        void NormalizePeriodic(ref double u);

        void SetOrigin(int indexKnot);
        /// <summary>
        /// The two out values report the range of pole indices that were changed, so callers can
        /// refresh just that span. indexPoleFrom and indexPoleTo bound the poles that may move.
        /// </summary>
        void ModifyPoint(double u, T2DDg pt, int indexPoleFrom, int indexPoleTo, out int firstModifiedPole, out int lastModifiedPole);

        int ModifyPointAndTangent(double u, T2DDg pt, T2DDg tangent, double tolerance, int startingCondition, int endingCondition);

        int GetEndKnotIndex(bool first);

        /// <summary>
        /// GetKnots returns distinct knot values, whose repeats live in GetMultiplicities. This
        /// returns a sequence that is a separate array from those two.
        /// </summary>
        IArrayDouble_DG GetKnotSequence();

        int GetKnotDistributionType();

        /// <summary>
        /// Both indices come back through out parameters. withKnotRepetition chooses whether they
        /// count the flat knot sequence or the distinct knots.
        /// </summary>
        void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition);
    }
    /// <summary>
    /// Builder for interpolated curves. Call Init before InitEx, then Build, which returns a new
    /// IBSplineCurve_DG.
    /// </summary>
    public interface IBSplineCurveInterpolator_DG : IUnk
    {
        void Init(IPointArray_DG points, bool periodic, double tolerance);
        void Init(IPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance);

        void InitEx(VectDg initialTangent, VectDg finalTangent, bool scale);

        /// <summary>
        /// tangentFlags is an int array here, while the curve's own Interpolate overload takes a
        /// bool array.
        /// </summary>
        void InitEx(IPointArray_DG tangents, IArrayInt_DG tangentFlags, bool scale);

        IBSplineCurve_DG Build();
    }

    public interface IBSplineCurve_DG : IUnk
    {
        int Degree { get; set; }
        bool Periodic { get; set; }
        void Init(IPointArray_DG poles, IArrayDouble_DG knots, IArrayInt_DG multiplicities, int degree, bool periodic);

        /// <summary>
        /// checkRational exists only on the weighted overload, since weights are what make a curve
        /// rational.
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
        /// scale is a separate flag from the tangent vectors themselves. paramsOrNull may be null.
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

        void SetOrigin(double u, double tolerance);

        /// <summary>
        /// Same contract as the 2D version: the out indices report the first and last pole actually
        /// modified.
        /// </summary>
        void ModifyPoint(double u, PointDg pt, int indexPoleFrom, int indexPoleTo, out int firstModifiedPole, out int lastModifiedPole);

        int ModifyPointAndTangent(double u, PointDg pt, VectDg tangent, double tolerance, int startingCondition, int endingCondition);

        int GetEndKnotIndex(bool first);

        IArrayDouble_DG GetKnotSequence();

        int GetKnotDistributionType();

        void FindParameter(double u, double tolerance, out int i0, out int i1, bool withKnotRepetition);
    }
    public interface IBSplineSurface_DG : IUnk
    {
        /// <summary>
        /// Poles are a matrix and every other argument comes in U and V pairs. The knot and
        /// multiplicity arrays for one direction go together.
        /// </summary>
        void Init(IPointMatrix_DG poles, IArrayDouble_DG knotsU, IArrayDouble_DG knotsV, IArrayInt_DG multiplicitiesU, IArrayInt_DG multiplicitiesV,
                int   degreeU, int degreeV, bool periodicU, bool periodicV);

        void Init(IPointMatrix_DG poles, IMatrix_DG weights, IArrayDouble_DG knotsU, IArrayDouble_DG knotsV, IArrayInt_DG multiplicitiesU, 
        IArrayInt_DG multiplicitiesV, int degreeU, int degreeV, bool periodicU, bool periodicV);

        IPartialSplineProps_DG GetAxialSplineProps(bool u);

        /// <summary>
        /// The pair holds the pole counts along U and V.
        /// </summary>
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
        /// Output order: point, first derivatives in u and v, second derivatives in u and v, then
        /// the mixed uv derivative.
        /// </summary>
        void GetJet2(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v, out VectDg d2u, out VectDg d2v, out VectDg d2uv);

        /// <summary>
        /// Nu and Nv give the derivative order along each direction separately.
        /// </summary>
        VectDg GetJetN(T2DDg uv, int Nu, int Nv);

        ICurve_DG GetIsoCurve(bool u, double paramAt);

        /// <summary>
        /// The four index arguments are ref, so they carry a pole range in and return the range
        /// actually changed.
        /// </summary>
        void ModifyPoint(T2DDg uv, PointDg point, ref int firstIndexU, ref int lastIndexU, ref int firstIndexV, ref int lastIndexV);

        /// <summary>
        /// Exchanges the roles of the two parameter directions, including the U and V sizes
        /// reported by GetPoleMatrixSize.
        /// </summary>
        void SwapUV();
    }

    public interface IBezierSurface_DG : IUnk
    {
        void Init(IPointMatrix_DG poles);
        void Init(IPointMatrix_DG poles, IMatrix_DG weights);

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

        /// <summary>
        /// Overloads share a name and differ only by how many derivative outputs they return.
        /// </summary>
        void GetJet(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v, out VectDg d2u, out VectDg d2v, out VectDg d2uv);

        VectDg GetJetN(T2DDg uv, int Nu, int Nv);

        ICurve_DG GetIsoCurve(bool u, double paramAt);

        void SwapUV();

        void Transform(IFrame_DG transform);

        /// <summary>
        /// Clone returns a new interface, whereas Transform changes this surface in place.
        /// </summary>
        IBezierSurface_DG Clone();
    }

    public interface IBitmap_DG : IUnk
    {
        IBlob_DG GetBitmapData();

        Bitmap_DG GetInfo();

        IBlob_DG GetBits();
    }
    public interface IBlob_DG : IUnk
    {
        /// <summary>
        /// Size has a setter, so callers can resize the buffer directly as well as through Copy.
        /// </summary>
        int Size { get; set; }
        bool Load(string filePath);

        bool Save(string filePath);

        void Copy(byte[] data);

        byte[] GetData();

        void CopyBlob(IBlob_DG blob);

        IBlob_DG Clone();

        /// <summary>
        /// Compares against another blob.
        /// </summary>
        bool IsSame(IBlob_DG blob);

        /// <summary>
        /// Get and Set address single bytes by index.
        /// </summary>
        byte Get(int indexByte);

        void Set(int indexByte, byte val);
    }

    public interface IBooleanEntity_DG : IUnk
    {
        void Subtract(IEntity_DG entity);
        void Unite(IEntity_DG entity);
        void Intersect(IEntity_DG entity);

        /// <summary>
        /// Unlike the three methods above, which change this entity and return nothing, this
        /// returns the result as a new entity.
        /// </summary>
        IEntity_DG SurfaceIntersection(IEntity_DG entity);
    }

    public interface IBoundary : IUnk
    {
        /// <summary>
        /// Edges are addressed by the index nEdge, which runs up to GetEdgeCount.
        /// </summary>
        void CoverEdge(int nEdge, bool bCover);
        bool GetCoverEdgeFlag(int nEdge);

        int GetEdgeCount();

        double GetEdgePosition(int nEdge);

        IStrip_DG GetEdge(int nEdge);
    }

    public interface IBox_DG : IUnk
    {
        IFrame_DG Location { get; set; }
        void Init(double minx, double maxx, double miny, double maxy, double minz, double maxz);

        /// <summary>
        /// axis selects one of the three ranges set by Init in the order x, y, z. Two overloads
        /// return the same range, either as separate out values or as a RangeDg.
        /// </summary>
        void GetRange(int axis, out double min, out double max);

        RangeDg GetRange(int axis);

        void SetRange(int axis, double min, double max);

        void SetRange(int axis, RangeDg range);

        void SetAll(double min, double max);

        double GetLimit(int axis, bool min);

        bool IsEmpty();

        void SetEmpty();

        /// <summary>
        /// Point tests take an explicit tolerance, so a point just outside the box can still count
        /// as in.
        /// </summary>
        bool IsIn(PointDg point, double tolerance);

        bool IsIn(double x, double y, double z, double tolerance);

        int GetPointLocation(PointDg point, double tolerance);

        void Include(PointDg point);

        void Include(double x, double y, double z);

        void Expand(double by);

        void Translate(double vx, double vy, double vz);

        PointDg GetCentre();

        PointDg GetCorner(int index);

        /// <summary>
        /// Maps ratios to a point in the box. GetRatios is the inverse.
        /// </summary>
        PointDg GetPoint(PointDg ratiosAt);

        PointDg GetRatios(PointDg point);

        double GetSize(int axis);

        /// <summary>
        /// The flag picks the largest or the smallest of the per-axis sizes.
        /// </summary>
        double GetMaxSize(bool maxNotMin);

        double GetDiagonalLength();

        double GetVolume();

        IPlane_DG GetPlane(int axis, bool min);

        double GetDist(PointDg point);
        double GetDist(PointDg point, out PointDg pointNearest);

        double GetDistBox(IBox_DG box);

        /// <summary>
        /// The returned int comes with uInside, the line parameter range that lies within the box.
        /// </summary>
        int GetLineIntersection(ILine_DG line, out RangeDg uInside);

        void Copy(IBox_DG box);

        IBox_DG Clone();

        IEnumerator GetEnumerator();
    }

    public interface ICircle2d_DG : IUnk
    {
        double Radius { get; set; }
        T2DDg Center { get; set; }
        IFrame2d_DG Location { get; set; }
        void Init(T2DDg center, double radius);
        void Init(T2DDg center, T2DDg axisX, double radius);

        void Init(IFrame2d_DG frame, double radius);

        /// <summary>
        /// Builds the circle from two end points and a radius, so the centre is derived rather than
        /// given.
        /// </summary>
        void InitFromEnds(T2DDg point0, T2DDg point1, double radius);

        void Init(T2DDg point0, T2DDg point1, T2DDg point2);
        T2DDg GetPoint(double angle);

        T2DDg GetTangent(double angle);

        T2DDg GetNormal(double angle);
        void Copy(ICircle2d_DG circle);
    }
    public interface ICircle_DG : IUnk
    {
        double Radius { get; set; }
        PointDg Center { get; set; }
        IFrame_DG Location { get; set; }
        void Init(PointDg center, VectDg normal, double radius);
        void Init(IFrame_DG frame, double radius);

        void Init(PointDg point0, PointDg point1, PointDg point2);

        /// <summary>
        /// Arc ends plus normal and radius. The normal settles the plane that two points alone
        /// leave open.
        /// </summary>
        void Init(PointDg endArc0, PointDg endArc1, VectDg normal, double radius);

        void Init(PointDg center, VectDg normal, VectDg axisX, double radius);

        PointDg GetPoint(double angle);

        VectDg GetTangent(double angle);

        VectDg GetNormal();

        void Copy(ICircle_DG circle);

        ICircle_DG Clone();

        void SetNormal(VectDg normal);
    }

    public interface ICone_DG : IUnk
    {
        double SemiAngle { get; set; }
        IFrame_DG Location { get; set; }
        PointDg Apex { get; set; }
        ILine_DG Axis { get; set; }
        VectDg AxisDirection { get; set; }
        void Init(IFrame_DG frame, double semiAngle);

        double GetRadiusAt(double z);

        /// <summary>
        /// Changing the radius at a height alters the cone's definition through the same frame and
        /// semi-angle.
        /// </summary>
        void SetRadiusAt(double z, double radius);

        void Copy(ICone_DG cone);

        ICone_DG Clone();
    }

    public interface IConstraint_DG : IUnk
    {
        bool Enabled { get; set; }
        /// <summary>
        /// dims is set per navigation type, and GetFreedom reads it back for the same type.
        /// </summary>
        void SetFreedom(ViewNavigationType_DG navigationType, int dims);

        int GetFreedom(ViewNavigationType_DG navigationType);

        ILine_DG GetConstraint(ViewNavigationType_DG navigationType);
    }

    public interface IContext_DG : IUnk
    {
        /// <summary>
        /// Parameters are addressed by int id, and each typed getter and setter pair reads and
        /// writes by that id.
        /// </summary>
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

        T2DDg GetPointAtRatio(double ratio);

        T2DDg GetTangent(double u);

        /// <summary>
        /// end is an int index, not the bool used by the B-spline GetEndPoint.
        /// </summary>
        T2DDg GetEndPoint(int end);

        bool SlideEndPoint(int end, T2DDg point);

        /// <summary>
        /// The return value is a double that comes with the nearest point, which is given back
        /// through the out parameter.
        /// </summary>
        double GetNearestPoint(T2DDg point, out T2DDg pointNearest);

        PointVs2dCurveLocation_DG GetPointLocation(T2DDg point);

        PointVs2dCurveLocation_DG GetPointLocation(T2DDg point, double tolerance);

        double GetLength();

        double GetLengthAt(double u);

        double GetParameterAtLength(double length);

        double GetParameterAtRatio(double ratio);

        double GetRatioAt(double u);

        int GetIntersection(ICurve2d_DG curve, double tolerance, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection);

        /// <summary>
        /// This overload returns parameter sets plus per-intersection tangency flags. The int
        /// overload returns plain arrays and one combined tangency flag.
        /// </summary>
        bool GetIntersection(ICurve2d_DG curve, double tolerance, out ISetR1_DG paramsThis, out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential);
    }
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

    public interface ICurveFreeForm_DG : IUnk
    {
        int InterpolationDegree { get; set; }
        IPointArray_DG GetData();

        void Extend(ICurveFreeForm_DG curve);

        IArcSpline3DCurve_DG ConstructFilletedLineStrip(double radius);

        IArcSpline3DCurve_DG ConstructFilletedLineStrip(IArrayDouble_DG radii);
    }
    public interface ICurveGeometry_DG : IUnk
    {
        ICurve_DG Curve { get; set; }
        
    }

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
        /// The overloads without tolerance leave the tolerance to the implementation.
        /// </summary>
        int GetIntersection(ICurve_DG curve, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection);
        int GetIntersection(ICurve_DG curve, double tolerance, out IArrayDouble_DG paramsThis, out IArrayDouble_DG paramsCurve, out bool haveTangentialIntersection);

        bool GetIntersection(ICurve_DG curve, out ISetR1_DG paramsThis, out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential);

        bool GetIntersection(ICurve_DG curve, double tolerance, out ISetR1_DG paramsThis, out ISetR1_DG paramsCurve, out IArrayBool_DG flagsTangential);

        PointVsCurveLocation_DG GetPointLocation(PointDg point);

        PointVsCurveLocation_DG GetPointLocation(PointDg point, double tolerance);

        void Reverse();
    }
    public interface ICutEffect_DG : IUnk
    {
        void Setup(IEntity_DG entity);

        /// <summary>
        /// Order of use: Setup with the entity, Begin with a move, repeated Show calls, then End.
        /// Chain links the effect used for the following move.
        /// </summary>
        void Begin(IMove_DG path);

        /// <summary>
        /// t is a float position along the move.
        /// </summary>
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

    public interface IDataContext_DG : IUnk
    {
        bool Verbose { get; set; }
        bool NoWarnings { get; set; }
        
    }

    public interface IDictionary_DG : IUnk
    {
        int GetItemCount(EDictionaryType_DG type);

        string GetItemName(int id);

        string GetItemDescription(string name);

        EDictionaryType_DG GetItemType(string name);

        int GetInt(string name);

        void SetInt(string name, int val);

        double GetDouble(string name);

        void SetDouble(string name, double val);

        bool GetBool(string name);

        /// <summary>
        /// Unlike the other setters, SetBool returns a three-state value.
        /// </summary>
        ThreeState_DG SetBool(string name, bool val);

        ThreeState_DG Get3State(string name);

        void Set3State(string name, ThreeState_DG val);

        string GetString(string name);

        void SetString(string name, string val);

        object Get(string name);

        void Set(string name, object param);

        IUnk GetInterface(string name);

        /// <summary>
        /// Items are keyed by name. Use HasItem to check for a name before a typed Get.
        /// </summary>
        void SetInterface(string name, IUnk interf);

        bool HasItem(string name);

        void RemoveItem(string name);
    }

    public interface IDiffSurface_DG : IUnk
    {
        int GetNormalAt(PointDg pointAt, out VectDg normal);

        IVertex_DG GetProximity(PointDg pointAt);

        IBSplineSurface_DG GetLocalParametrization(PointDg pointAt);
    }

    public interface IDraw_DG : IUnk
    {
        /// <summary>
        /// Calls between Begin and End describe one primitive. End returns the entity that was
        /// built.
        /// </summary>
        void Begin(DrawPrimitive mode);

        IEntity_DG End();

        /// <summary>
        /// BeginUpdate pairs with EndUpdate to rewrite an existing entity instead of creating one.
        /// </summary>
        void BeginUpdate(IEntity_DG obj);

        void EndUpdate();

        void Vertex(double x, double y, double z);

        void Normal(double nx, double ny, double nz);

        void Color(double red, double green, double blue, double alpha);

        void LineWidth(float width);

        void PointSize(float size);

        /// <summary>
        /// Push and pop calls are expected to come in matching pairs.
        /// </summary>
        void PushAttrib();

        void PopAttrib();

        void PushMatrix();

        void PopMatrix();

        void Translate(double vx, double vy, double vz);

        void Rotate(double angle, double vx, double vy, double vz);

        void LoadIdentity();
        void SetCurrentFrame(IFrame_DG frame);

        /// <summary>
        /// Selects whether vertices are read in eye space.
        /// </summary>
        bool IsEyeFrameSpace();

        void SetEyeFrameSpace(bool val);

        bool IsTransient();

        void SetTransient(bool val);
    }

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

    public interface IDynamicScreenItem_DG : IUnk
    {
        T2DDg Size { get; set; }
        PointDg AttachmentPoint { get; set; }
        
    }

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

    public interface IEllipse_DG : IUnk
    {
        double MajorRadius { get; set; }
        double MinorRadius { get; set; }
        PointDg Center { get; set; }
        IFrame_DG Location { get; set; }
        void Init(double R, double r);

        void Init(PointDg center, VectDg normal, double R, double r);

        void Init(IFrame_DG frame, double R, double r);

        void Init(PointDg center, VectDg normal, VectDg axisX, double R, double r);

        double GetEccentricity();

        double GetFocalDistance();

        PointDg GetFocus(int index0or1);

        PointDg GetPoint(double angle);

        VectDg GetTangent(double angle);

        VectDg GetNormal();

        void Copy(IEllipse_DG ellipse);

        IEllipse_DG Clone();
    }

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

        bool RemoveEntity(IEntity_DG entity, bool searchDescendants);

        void RemoveEntities(IEntityArray_DG entities);

        void Append(IEntityArray_DG entities);

        IEnumerator GetEnumerator();
    }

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
        /// Companion to GetLocation with a separate name, returning the location in detached form.
        /// </summary>
        IFrame_DG GetLocationDetached();

        IAppearance_DG GetAppearance();

        void SetColor(Color clr);

        void SetVisible(bool visible, bool includeDescendents);

        int GetChildCount();

        IEntity_DG GetChildAt(int index);

        IEntity_DG GetEntity(string path);

        IEntity_DG GetLastChild();

        void AddChild(IEntity_DG entity);

        /// <summary>
        /// insertAtOrNegative: a negative value is a valid input, as the name states.
        /// </summary>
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

        /// <summary>
        /// The flag controls whether descendants are also removed from their parents.
        /// </summary>
        void RemoveAll(bool includingDescendantsFromParents);

        int Find(IEntity_DG entity);

        /// <summary>
        /// Builds a map from each child to its parent.
        /// </summary>
        IMapUnkn_DG BuildChildToParentMap();

        BoxDg GetBoundingBox(bool includeDescendants);

        bool SaveAs(string filePath, bool includeChildren);

        void Copy(IEntity_DG entity);

        IEntity_DG Clone();

        IDictionary_DG GetExtendedProperties();

        IGeometry_DG SetGeometryTypeEx(string type, IDictionary_DG context);

        IEnumerator GetEnumerator();
    }

    public interface IError_DG : IUnk
    {
        int Count { get; }
        string GetError();

        string GetErrorEx(int index);
    }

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

        /// <summary>
        /// Calculate takes checkValidInput. MakeInputValid can be called first when that check is
        /// skipped.
        /// </summary>
        void MakeInputValid();

        void Calculate(bool checkValidInput);

        ICurve_DG GetOutputPath();

        /// <summary>
        /// pathOnly limits the reset to computed paths and leaves inputs and objects in place.
        /// </summary>
        void Reset(bool pathOnly);

        ISurfacePointArray_DG GetOutputPath2();

        ISurfacePointArray_DG Calculate(PointDg from, PointDg to);

        ISurfacePointArray_DG CalculatePerSegment();

        IArray_DG GetObjects();

        /// <summary>
        /// Copies inputs and objects but not computed paths.
        /// </summary>
        IEuclideanShortestPath_DG CloneNoPaths();
    }

    public interface IFont_DG : IUnk
    {
        int Size { get; set; }
        string FaceName { get; set; }
        void Copy(IFont_DG font);
    }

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
        /// Points, vectors, lines and frames are converted in place through ref.
        /// </summary>
        void ToLocal(ref T2DDg point2d);

        void ToGlobal(ref T2DDg point2d);

        void ToLocalVector(ref T2DDg vect2d);

        void ToGlobalVector(ref T2DDg vect2d);
        
        void ToLocalLine(ref ILine2d_DG ray);

        void ToGlobalLine(ref ILine2d_DG ray);

        void ToLocalFrame(ref IFrame2d_DG frame);

        void ToGlobalFrame(ref IFrame2d_DG frame);

        /// <summary>
        /// Replaces this frame with its inverse rather than returning a new one.
        /// </summary>
        void Invert();

        bool IsIdentity();

        bool IsIdentity(double tolerance);
    }
    public interface IFrameArray_DG : IUnk
    {
        /// <summary>
        /// Count has a setter, so the array can be resized directly.
        /// </summary>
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
}
