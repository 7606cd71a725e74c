/*
 * Wraps a native B-rep shape: type, dimension, sub-shapes and ancestors, comparison with another
 * shape, hash, tolerance, validity and sub-shape removal all forward to DgPi calls on
 * "IBRepShape_DG". Color uses two native features: an optional appearance object, requested with
 * GetAppearance(true) and removed with DeleteAppearance, and color values read and written as four
 * doubles.
 */
using System.Drawing;
namespace ELBEZO;

internal class BRepShape_DG : UnkPi, IBRepShape_DG
{
    /// <summary>
    /// ColorEnabled is true while an appearance exists: the getter asks with create set to false so
    /// it does not make one, setting true requests one with create set to true, and setting false
    /// deletes it.
    /// </summary>
    public bool ColorEnabled
    {
        get => GetAppearance(false) != null;

        set
        {
            if (value)
                GetAppearance(true);
            else
                DeleteAppearance();
        }
    }

    public Color Color
    {
        get
        {
            // The native call fills a four-double buffer in red, green, blue, alpha order, treated
            // as fractions and scaled to 0..255 by truncation; for example 0.5 gives (int)127.5 =
            // 127. A component outside 0..1 would leave the 0..255 range, and Color.FromArgb then
            // throws ArgumentException.
            IntPtr colorBuffer = SerialiserDouble.Serialise(new Double[4]);
            DgPi.DgPi_Voi_Ptr1_32("IBRepShape_DG", m_iNative, "GetColor", colorBuffer);
            (double red, double green, double blue, double alpha) = SerialiserDouble.DeSerialiseIntPtr<Double>(colorBuffer, 4, true);
            return Color.FromArgb((int)(alpha * 255.0), (int)(red * 255.0), (int)(green * 255.0), (int)(blue * 255.0));
        }

        // The setter divides each byte by 255, so 255 becomes 1.0 and 0 stays 0.0, and sends the
        // values in red, green, blue, alpha order to match the getter.
        set => DgPi.DgPi_Voi_Dbl4_52("IBRepShape_DG", m_iNative, "SetColor",
            value.R / 255.0, value.G / 255.0, value.B / 255.0, value.A / 255.0);
    }

    public BRepShape_DG(IntPtr iNative) : base(iNative)
    { }

    public ShapeType_DG GetShapeType()
    {
        // The native Int64 result is narrowed to int and cast to ShapeType_DG without checking
        // that the value is a defined member.
        return (ShapeType_DG)(int)DgPi.DgPi_Int_Voi1_31("IBRepShape_DG", m_iNative, "GetShapeType");
    }

    public IShapeArray_DG? GetSubShapes(ShapeType_DG type)
    {
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepShape_DG", m_iNative, "GetSubShapes", (Int32)type);
        return _res == IntPtr.Zero ? null : new ShapeArray_DG(_res);
    }

    public IShapeArray_DG? GetAncestors(ShapeType_DG type)
    {
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepShape_DG", m_iNative, "GetAncestors", (Int32)type);
        return _res == IntPtr.Zero ? null : new ShapeArray_DG(_res);
    }

    /// <summary>
    /// IsPartner, IsSame and IsEqual each send the other shape's handle to a differently named
    /// native comparison and treat any nonzero result as true.
    /// </summary>
    public Boolean IsPartner(IBRepShape_DG other)
    {
        if (other == null) throw new ArgumentNullException("other");
        return DgPi.DgPi_Int_Ptr1_39("IBRepShape_DG", m_iNative, "IsPartner", (other as BRepShape_DG).Handle()) != 0;
    }

    public Boolean IsSame(IBRepShape_DG other)
    {
        if (other == null) throw new ArgumentNullException("other");
        return DgPi.DgPi_Int_Ptr1_39("IBRepShape_DG", m_iNative, "IsSame", (other as BRepShape_DG).Handle()) != 0;
    }

    public Boolean IsEqual(IBRepShape_DG other)
    {
        if (other == null) throw new ArgumentNullException("other");
        return DgPi.DgPi_Int_Ptr1_39("IBRepShape_DG", m_iNative, "IsEqual", (other as BRepShape_DG).Handle()) != 0;
    }

    public Int32 GetHash()
    {
        return (Int32)DgPi.DgPi_Int_Voi1_31("IBRepShape_DG", m_iNative, "GetHash");
    }

    public Double GetTolerance()
    {
        return DgPi.DgPi_Dbl_Voi1_41("IBRepShape_DG", m_iNative, "GetTolerance");
    }

    public Boolean IsValid()
    {
        return DgPi.DgPi_Int_Voi1_31("IBRepShape_DG", m_iNative, "IsValid") != 0;
    }

    public void RemoveSubShape(IBRepShape_DG shape)
    {
        if (shape == null) throw new ArgumentNullException("shape");
        DgPi.DgPi_Voi_Ptr1_32("IBRepShape_DG", m_iNative, "RemoveSubShape", (shape as BRepShape_DG).Handle());
    }

    public EDim_DG GetDimension()
    {
        return (EDim_DG)(int)DgPi.DgPi_Int_Voi1_31("IBRepShape_DG", m_iNative, "GetDimension");
    }

    public IAppearance_DG? GetAppearance(Boolean create)
    {
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepShape_DG", m_iNative, "GetAppearance", create ? 1 : 0);
        return _res == IntPtr.Zero ? null : new Appearance_DG(_res);
    }

    public void DeleteAppearance()
    {
        DgPi.DgPi_Voi_Voi1_15("IBRepShape_DG", m_iNative, "DeleteAppearance");
    }
}
