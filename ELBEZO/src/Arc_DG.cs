/*
 * Wraps a native 2D arc. Scalar properties and flag queries go straight through DgPi by method
 * name, while point-returning calls receive a native pointer and turn it into a T2DDg with
 * SerialiserDouble. The out-parameter overloads reuse those T2DDg versions and split the result
 * into x and y. Boolean results arrive as ints, and any nonzero value counts as true.
 */
using System;

namespace ELBEZO
{
    internal class Arc_DG : UnkPi, IArc_DG
    {
        public Arc_DG(IntPtr iNative) : base(iNative)
        {
        }

        public double Curvature { get { return DgPi.DgPi_Dbl_Voi1_41("IArc_DG", m_iNative, "GetCurvature"); } set { DgPi.DgPi_Voi_Dbl1_44("IArc_DG", m_iNative, "SetCurvature", value); } }

        public double Radius { get { return DgPi.DgPi_Dbl_Voi1_41("IArc_DG", m_iNative, "GetRadius"); } set { DgPi.DgPi_Voi_Dbl1_44("IArc_DG", m_iNative, "SetRadius", value); } }

        public T2DDg GetEndPoint(int end)
        {
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Int1_34("IArc_DG", m_iNative, "GetEndPoint", end), true);
        }

        /// <summary>
        /// Calls the T2DDg overload, then copies element 0 into x and element 1 into y; GetPoint
        /// and GetCenter below do the same.
        /// </summary>
        public void GetEndPoint(int end, out double x, out double y)
        {
            var pt = GetEndPoint(end);
            x = pt[0]; y = pt[1];
        }
        public void SetEndPoint(int end, T2DDg point)
        {
            var ptr = SerialiserDouble.Serialise(point);
            // The point is serialised into a native buffer and passed together with the end index;
            // the x, y overload below calls a separate native method named SetEndPoint1.
            DgPi.DgPi_Voi_Int1Ptr1_35("IArc_DG", m_iNative, "SetEndPoint", end, ptr);
        }
        public void SetEndPoint(int end, double x, double y)
        {
            DgPi.DgPi_Voi_Int1Dbl2_72("IArc_DG", m_iNative, "SetEndPoint1", end, x, y);
        }
        public bool Init()
        {
            // The native int is compared with zero, so any nonzero value, not only 1, reads as
            // true; IsValid and MakeValid map their results the same way.
            return DgPi.DgPi_Int_Voi1_31("IArc_DG", m_iNative, "Init") != 0;
        }

        public bool IsValid()
        {
            return DgPi.DgPi_Int_Voi1_31("IArc_DG", m_iNative, "IsValid") != 0;
        }

        public bool MakeValid()
        {
            return DgPi.DgPi_Int_Voi1_31("IArc_DG", m_iNative, "MakeValid") != 0;
        }
        public T2DDg GetPoint(double t)
        {
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59("IArc_DG", m_iNative, "GetPoint", t), true);
        }

        public void GetPoint(double t, out double x, out double y)
        {
            var pt = GetPoint(t);
            x = pt[0]; y = pt[1];
        }

        public T2DDg GetCenter()
        {
            return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Voi1_0("IArc_DG", m_iNative, "GetCenter"), true);
        }

        public void GetCenter(out double x, out double y)
        {
            var pt = GetCenter();
            x = pt[0]; y = pt[1];
        }

        public void GetAngleRange(out double min, out double max)
        {
            // A two-double buffer is handed to the native call, which fills it; the pair is then
            // read back in order as min, then max.
            IntPtr ptr = SerialiserDouble.Serialise(new double[2]);
            DgPi.DgPi_Voi_Ptr1_32("IArc_DG", m_iNative, "GetAngleRange", ptr);
            (min, max) = SerialiserDouble.DeSerialiseIntPtr<double>(ptr, 2, true);
        }

        public int PassThroughPoint(double x, double y)
        {
            return (int)DgPi.DgPi_Int_Dbl2_49("IArc_DG", m_iNative, "PassThroughPoint", x, y);
        }
    }
}
