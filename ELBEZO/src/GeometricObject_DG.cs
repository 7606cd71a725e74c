/*
 * Wraps a native 3D geometric object behind IGeometricObject_DG, forwarding comparison, copy,
 * clone, translation, rotation, scaling, mirroring and frame changes to DgPi. VectDg, LineDg,
 * PointDg and PlaneDg arguments are serialized with SerialiserDouble inline in the call. Other
 * geometric objects and frames are passed as native handles taken from GeometricObject_DG or
 * Frame_DG. Overloads sharing a C# name reach numbered native names such as Rotate1 to Rotate3 and
 * Scale1. Null object and frame arguments are rejected with ArgumentNullException before any
 * native call.
 */
using System;
using System.Runtime.CompilerServices;
using TELTALIA;

namespace ELBEZO
{
    class GeometricObject_DG : UnkPi, IGeometricObject_DG
    {
        public GeometricObject_DG(IntPtr iNative) : base(iNative) {}

        /// <summary>
        /// The argument must be a GeometricObject_DG; a different IGeometricObject_DG gives a null
        /// cast and Handle() throws.
        /// </summary>
        public bool IsSame(IGeometricObject_DG obj, double tolerance)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            return DgPi.DgPi_Int_Dbl1Ptr1_56("IGeometricObject_DG", m_iNative, "IsSame", tolerance, (obj as GeometricObject_DG).Handle()) != 0;
        }

        public bool IsSameInstance(IGeometricObject_DG obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            // IsSameInstance takes no tolerance and goes to its own native name; a nonzero result
            // means true.
            return DgPi.DgPi_Int_Ptr1_39("IGeometricObject_DG", m_iNative, "IsSameInstance", (obj as GeometricObject_DG).Handle()) != 0;
        }

        public void Copy(IGeometricObject_DG obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject_DG", m_iNative, "Copy", (obj as GeometricObject_DG).Handle());
        }
        
        public IGeometricObject_DG Clone()
        {
            IntPtr pUnknow = DgPi.DgPi_Ptr_Voi1_0("IGeometricObject_DG", m_iNative, "Clone");
            if (pUnknow == IntPtr.Zero)
                return null;

            // Zero gives null; otherwise the pointer is wrapped in a new GeometricObject_DG.
            return new GeometricObject_DG(pUnknow);
        }

        public void Translate(VectDg vectBy)
        {
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject_DG", m_iNative, "Translate", SerialiserDouble.Serialise(vectBy));
        }
        
        public void Translate(double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl3_42("IGeometricObject_DG", m_iNative, "Translate1", vx, vy, vz);
        }

        public void Rotate(double angle, VectDg axis)
        {
            // The angle comes first, then the serialized axis, matching DgPi_Voi_Dbl1Ptr1_51.
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IGeometricObject_DG", m_iNative, "Rotate", angle, SerialiserDouble.Serialise(axis));
        }

        public void Rotate(double angle, double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl4_52("IGeometricObject_DG", m_iNative, "Rotate1", angle, vx, vy, vz);
        }

        public void Rotate(double angle, LineDg axis)
        {
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IGeometricObject_DG", m_iNative, "Rotate2", angle, SerialiserDouble.Serialise(axis));
        }

        public void Rotate(double angle, double xLocnAxis, double yLocnAxis, double zLocnAxis, double xDirAxis, double yDirAxis, double zDirAxis)
        {
            DgPi.DgPi_Voi_Dbl7_53("IGeometricObject_DG", m_iNative, "Rotate3", angle, xLocnAxis, yLocnAxis, zLocnAxis, xDirAxis, yDirAxis, zDirAxis);
        }

        public void Scale(PointDg center, double factor)
        {
            // The factor goes before the serialized centre, the reverse of the C# parameter order.
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IGeometricObject_DG", m_iNative, "Scale", factor, SerialiserDouble.Serialise(center));
        }

        public void Scale(PointDg center, double factorX, double factorY, double factorZ)
        {
            // Per-axis factors x, y and z come first and the centre pointer last, under the native
            // name Scale1.
            DgPi.DgPi_Voi_Dbl3Ptr1_100("IGeometricObject_DG", m_iNative, "Scale1", factorX, factorY, factorZ, SerialiserDouble.Serialise(center));
        }

        public void ToGlobal(IFrame_DG frameOfThis)
        {
            if (frameOfThis == null)
            {
                throw new ArgumentNullException("frameOfThis");
            }

            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject_DG", m_iNative, "ToGlobal", (frameOfThis as Frame_DG).Handle());
        }

        public void ToLocal(IFrame_DG frameOfOther)
        {
            if (frameOfOther == null)
            {
                throw new ArgumentNullException("frameOfOther");
            }
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject_DG", m_iNative, "ToLocal", (frameOfOther as Frame_DG).Handle());
        }

        public void ChangeFrame(IFrame_DG frameOfThisOld, IFrame_DG frameNew)
        {
            // Both frames are checked, frameOfThisOld first, so if both are null the exception
            // names frameOfThisOld; their handles then go in the same order as the parameters.
            if (frameOfThisOld == null)
            {
                throw new ArgumentNullException("frameOfThisOld");
            }
            if (frameNew == null)
            {
                throw new ArgumentNullException("frameNew");
            }

            DgPi.DgPi_Voi_Ptr2_50("IGeometricObject_DG", m_iNative, "ChangeFrame", (frameOfThisOld as Frame_DG).Handle(), (frameNew as Frame_DG).Handle());
        }

        public void Transform(IFrame_DG transform)
        {
            if (transform == null)
            {
                throw new ArgumentNullException("transform");
            }
            // The frame's handle is sent as the transform for the native Transform call.
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject_DG", m_iNative, "Transform", (transform as Frame_DG).Handle());
        }

        public void Mirror(int axis, double position)
        {
            DgPi.DgPi_Voi_Int1Dbl1_48("IGeometricObject_DG", m_iNative, "Mirror", axis, position);
        }
        
        public void Mirror1(PlaneDg plane)
        {
            // The C# method is named Mirror1, matching its native name, rather than overloading
            // Mirror.
            IntPtr pPlane = SerialiserDouble.Serialise(plane);
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject_DG", m_iNative, "Mirror1", pPlane);
        }
    }
}
