namespace ELBEZO
{
    /// <summary>
    /// Explicit values, so these presumably match the native orientation codes; do not renumber
    /// them.
    /// </summary>
    public enum BRepOrientation_DG
    {
        Forward = 0x0,
        Reversed = 0x1,
        Internal = 0x2,
        External = 0x3
    }

    public enum BackgroundType
    {
        flat,
        gradient
    }

    public enum BoxCorner
    {
        bottomLeftBack,
        bottomRightBack,
        topRightBack,
        topLeftBack,
        bottomLeftFront,
        bottomRightFront,
        topRightFront,
        topLeftFront
    }

    /// <summary>
    /// Values follow declaration order; inserting a member in the middle shifts every later value,
    /// including Unknown.
    /// </summary>
    public enum CADFormat_DG
    {
        GLM,
        VRML,
        STL,
        AutoCADDXF,
        AutoCADDWG,
        SAT,
        CSV,
        XYZ,
        PLY,
        STEP,
        IGES,
        BREP,
        CSFDB,
        Dat,
        MDG,
        OBJ,
        Unknown
    }

    public enum ColorRectangleStockStyle
    {
        horizontalGradient = 0,
        verticalGradient,
        cornerBottomLeft,
        cornerBottomRight,
        cornerTopRight,
        cornerTopLeft,
        horizontalGradientTwoThirds,
        verticalGradientTwoThirds,
        horizontalGradientOneThird,
        verticalGradientOneThird
    }

    /// <summary>
    /// Explicit codes for the type of a context parameter; keep them in step with the native side.
    /// </summary>
    public enum ContextParamType_DG
    {
        eUnknown = 0x0,
        eDouble = 0x1,
        eSingle = 0x2,
        eLong = 0x3,
        eShort = 0x4,
        eString = 0x5,
        eBool = 0x6,
        eIUnknown = 0x7,
        eColor = 0x8
    }

    /// <summary>
    /// Ordered from weakest to strongest smoothness, with G1 placed below C1 and G2 below C2. This
    /// ordering only helps if the values are compared by size.
    /// </summary>
    public enum Continuity_DG
    {
        C0,
        G1,
        C1,
        G2,
        C2,
        C3,
        CN
    }

    public enum CurveVsSurfaceLocation_DG
    {
        Unknown,
        UnknownOutside,
        NegativeSide,
        PositiveSide,
        Intersection,
        Surface
    }

    /// <summary>
    /// The primitive that IDraw_DG.Begin starts. The members follow the OpenGL immediate-mode
    /// order, so Points is 0 and Polygon is 9; do not renumber them.
    /// </summary>
    public enum DrawPrimitive
    {
        Points,
        Lines,
        LineLoop,
        LineStrip,
        Triangles,
        TriangleStrip,
        TriangleFan,
        Quads,
        QuadStrip,
        Polygon
    }

    /// <summary>
    /// The stored type of an IDictionary_DG item, one per Get/Set pair; eUnknown is 0, for a name
    /// with no item.
    /// </summary>
    public enum EDictionaryType_DG
    {
        eUnknown,
        eInt,
        eDouble,
        eBool,
        e3State,
        eString,
        eInterface
    }

    /// <summary>
    /// Topological dimension of an element: vertex, edge, face, solid. The values equal the
    /// dimension, so casting to int gives it directly.
    /// </summary>
    public enum EDim_DG
    {
        e0D,
        e1D,
        e2D,
        e3D
    }

    /// <summary>
    /// The kind of surface behind an IUVSurface_DG; eUnknown is 0.
    /// </summary>
    public enum ESurfaceType_DG
    {
        eUnknown,
        ePlane,
        eCylinder,
        eCone,
        eSphere,
        eTorus,
        eRevolution,
        eBezier,
        eBSpline,
        eTrimmed
    }
}
