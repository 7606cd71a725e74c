/*
 * Wraps native B-rep geometry that holds a current shape, read and replaced through the Shape
 * property; it can also create new shapes of a given ShapeType_DG and be cleared.
 */
namespace ELBEZO;

internal class BRepGeometry_DG : UnkPi, IBRepGeometry_DG
{
    public BRepGeometry_DG(IntPtr iNative) : base(iNative)
    { }

    public IBRepShape_DG? Shape { get => ShapeGet(); set => ShapeSet(value); }

    private IBRepShape_DG? ShapeGet()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepGeometry_DG", m_iNative, "GetShape");
        return _res == IntPtr.Zero ? null : new BRepShape_DG(_res);
    }

    private void ShapeSet(IBRepShape_DG? value)
    {
        // Assigning null to Shape throws on the Handle() call, even though the property is typed
        // nullable.
        DgPi.DgPi_Voi_Ptr1_32("IBRepGeometry_DG", m_iNative, "SetShape", (value as BRepShape_DG).Handle());
    }

    public IBRepShape_DG? CreateShape(ShapeType_DG type)
    {
        // The shape type enum crosses as its Int32 value; a zero native pointer yields null.
        IntPtr _res = DgPi.DgPi_Ptr_Int1_34("IBRepGeometry_DG", m_iNative, "CreateShape", (Int32)type);
        return _res == IntPtr.Zero ? null : new BRepShape_DG(_res);
    }

    public void Clear()
    {
        DgPi.DgPi_Voi_Voi1_15("IBRepGeometry_DG", m_iNative, "Clear");
    }
}
