/*
 * Wraps a native draft-angle operation through DgPi calls on "IBRepDraftAngle_DG": Init passes the
 * shape's handle, each Add registers a face with a pull direction, angle and neutral plane, and
 * Build returns the native result wrapped in a new BRepShape_DG, or null when the native pointer
 * is zero.
 */
namespace ELBEZO;

internal class BRepDraftAngle_DG : UnkPi, IBRepDraftAngle_DG
{
    public BRepDraftAngle_DG(IntPtr iNative) : base(iNative)
    { }

    public void Init(IBRepShape_DG shape)
    {
        if (shape == null) throw new ArgumentNullException("shape");
        // A shape that is not a BRepShape_DG makes the cast null, and calling Handle() on it throws
        // NullReferenceException.
        DgPi.DgPi_Voi_Ptr1_32("IBRepDraftAngle_DG", m_iNative, "Init", (shape as BRepShape_DG).Handle());
    }

    public Boolean Add(IBRepFace_DG face, VectDg direction, Double angle, IPlane_DG neutralPlane)
    {
        if (face == null) throw new ArgumentNullException("face");
        if (neutralPlane == null) throw new ArgumentNullException("neutralPlane");
        // The angle comes first, then the face handle, the serialised direction buffer and the
        // plane handle, matching the Dbl1Ptr3 call form; any nonzero native result counts as
        // success.
        return DgPi.DgPi_Int_Dbl1Ptr3_137("IBRepDraftAngle_DG", m_iNative, "Add",
        angle, (face as BRepFace_DG).Handle(), SerialiserDouble.Serialise(direction), (neutralPlane as Plane_DG).Handle()) != 0;
    }

    public IBRepShape_DG? Build()
    {
        IntPtr _res = DgPi.DgPi_Ptr_Voi1_0("IBRepDraftAngle_DG", m_iNative, "Build");
        return _res == IntPtr.Zero ? null : new BRepShape_DG(_res);
    }
}
