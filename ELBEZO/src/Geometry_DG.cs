/*
 * Wraps a native geometry object behind IGeometry_DG, forwarding the type and dimension queries,
 * bounding box, emptiness, clearing, copy, clone and SetModified to DgPi. Results arrive as a
 * string, a deserialized BoxDg, ints turned into bool or EDim_DG, or a pointer wrapped in a new
 * Geometry_DG.
 */
using System;
using System.Runtime.CompilerServices;

namespace ELBEZO
{
    class Geometry_DG : UnkPi, IGeometry_DG
    {
        public Geometry_DG(IntPtr iNative) : base(iNative) { }

        public string GetGeometryType()
        {
            return DgPi.DgPi_Str_Voi1_13("IGeometry_DG", m_iNative, "GetGeometryType");
        }

        public BoxDg GetBoundingBox()
        {
            return SerialiserDouble.DeSerialiseBoxDg(DgPi.DgPi_Ptr_Voi1_0("IGeometry_DG", m_iNative, "GetBoundingBox"), true);
        }

        public bool IsEmpty()
        {
            // Any nonzero native result means empty.
            return DgPi.DgPi_Int_Voi1_31("IGeometry_DG", m_iNative, "IsEmpty") != 0;
        }

        public void Clear()
        {
            DgPi.DgPi_Voi_Voi1_15("IGeometry_DG", m_iNative, "Clear");
        }

        public void Copy(IGeometry_DG geometry)
        {
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry");
            }
            DgPi.DgPi_Voi_Ptr1_32("IGeometry_DG", m_iNative, "Copy", (geometry as Geometry_DG).Handle());
        }

        public IGeometry_DG Clone()
        {
            IntPtr pUnknow = DgPi.DgPi_Ptr_Voi1_0("IGeometry_DG", m_iNative, "Clone");
            if (pUnknow == IntPtr.Zero)
                return null;

            // A zero pointer gives null; otherwise a new Geometry_DG wrapper is made.
            return new Geometry_DG(pUnknow);
        }

        public void SetModified()
        {
            DgPi.DgPi_Voi_Voi1_15("IGeometry_DG", m_iNative, "SetModified");
        }

        public EDim_DG GetDimension()
        {
            // The native int is cast straight to EDim_DG; a value with no matching member still
            // casts without error.
            return (EDim_DG)DgPi.DgPi_Int_Voi1_31("IGeometry_DG", m_iNative, "GetDimension");
        }
    }
}
