/*
 * Wraps a native 2D geometric object behind IGeometricObject2d_DG, forwarding moves, rotations,
 * scaling, mirroring and frame changes to DgPi. The T2DDg overloads of Translate and Rotate unpack
 * components 0 and 1 and call the double overloads, so both reach the native Translate1 and
 * Rotate1. Frame arguments pass their handle as a Frame2d_DG.
 */
using System;
using System.Runtime.CompilerServices;

namespace ELBEZO
{
    class GeometricObject2d_DG : UnkPi, IGeometricObject2d_DG
    {
        public GeometricObject2d_DG(IntPtr iNative) : base(iNative) {}

        public void Translate(T2DDg vectBy)
        {
            Translate(vectBy[0], vectBy[1]);
        }

        public void Translate(double vx, double vy)
        {
            DgPi.DgPi_Voi_Dbl2_58("IGeometricObject2d_DG", m_iNative, "Translate1", vx, vy);
        }

        public void Rotate(double angle, T2DDg center)
        {
            Rotate(angle, center[0], center[1]);
        }
        
        public void Rotate(double angle, double xCenter, double yCenter)
        {
            DgPi.DgPi_Voi_Dbl3_42("IGeometricObject2d_DG", m_iNative, "Rotate1", angle, xCenter, yCenter);
        }

        public void Scale(T2DDg center, double factor)
        {
            // The centre is unpacked into two doubles and the factor is sent last, so the native
            // order is x, y, factor.
            DgPi.DgPi_Voi_Dbl3_42("IGeometricObject2d_DG", m_iNative, "Scale", center[0], center[1], factor);
        }

        public void Mirror(int axis, double position)
        {
            DgPi.DgPi_Voi_Int1Dbl1_48("IGeometricObject2d_DG", m_iNative, "Mirror", axis, position);
        }

        public void Mirror(Line2DDg line)
        {
            IntPtr pLine = SerialiserDouble.Serialise(line);
            // The line is serialized to a pointer and sent as Mirror1, kept apart from the
            // axis-and-position Mirror.
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject2d_DG", m_iNative, "Mirror1", pLine);
        }

        public void ToGlobal(IFrame2d_DG frameOfThis)
        {
            if (frameOfThis == null)
            {
                throw new ArgumentNullException("frameOfThis");
            }
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject2d_DG", m_iNative, "ToGlobal", (frameOfThis as Frame2d_DG).Handle());
        }

        public void ToLocal(IFrame2d_DG frameOfOther)
        {
            if (frameOfOther == null)
            {
                throw new ArgumentNullException("frameOfOther");
            }
            DgPi.DgPi_Voi_Ptr1_32("IGeometricObject2d_DG", m_iNative, "ToLocal", (frameOfOther as Frame2d_DG).Handle());
        }
        
        public Line2DDg GetGeomLocation()
        {
            IntPtr pLine = DgPi.DgPi_Ptr_Voi1_0("IGeometricObject2d_DG", m_iNative, "GetGeomLocation");
            // A zero pointer returns null before deserialization is tried.
            if (pLine == IntPtr.Zero)
                return null;

            return SerialiserDouble.DeSerialiseLine2DDg(pLine,true);
        }
    }
}
