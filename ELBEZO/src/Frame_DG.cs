/*
 * Wraps a native 3D frame behind IFrame_DG. Every member but the constructor either calls DgPi
 * directly or, like GetOrigin and MakeRandom, goes through other members that do. PointDg, VectDg,
 * LineDg and PlaneDg values are serialized with SerialiserDouble before the call, and returned
 * pointers are deserialized. Frame arguments pass their native handle as a Frame_DG. Overloads
 * taking a value type or the same data as loose doubles reach their own native names, such as
 * Rotate through Rotate4 and RotateGlobal through RotateGlobal2. Unlike the 2D frame, the ToLocal
 * and ToGlobal overloads return the converted value rather than writing it back into the argument.
 */
using System;
using System.Runtime.CompilerServices;
using TELTALIA;

namespace ELBEZO
{
    class Frame_DG : UnkPi, IFrame_DG
    {
        public Frame_DG(IntPtr iNative) : base(iNative) { }

        //IFrame_DG interface
        public PointDg Origin
        {
            get { 
                // Each read calls the native GetOrigin and deserializes the returned pointer as a
                // PointDg.
                return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("IFrame_DG", m_iNative, "GetOrigin"), true);
            }

            set { 
                // The point is serialized to a pointer and sent to SetOrigin; the three-double
                // overload below uses SetOrigin1 instead.
                IntPtr pPointValue = SerialiserDouble.Serialise(value);

                DgPi.DgPi_Voi_Ptr1_32("IFrame_DG", m_iNative, "SetOrigin", pPointValue);
            }
        }

        public void GetOrigin(out double x, out double y, out double z)
        {
            // Reads Origin once, making a single native call, then splits it by index 0, 1 and 2
            // into x, y and z.
            PointDg origin = Origin;
            x = origin[0];
            y = origin[1];
            z = origin[2];
        }

        public void SetOrigin(double x, double y, double z)
        {
            // Goes straight to SetOrigin1 with three doubles, without building a PointDg.
            DgPi.DgPi_Voi_Dbl3_42("IFrame_DG", m_iNative, "SetOrigin1", x, y, z);
        }
        
        public VectDg GetAxis(int index)
        {
            // The axis index is sent as an int and the returned pointer is deserialized as a
            // VectDg; no range check on index is made here.
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int1_34("IFrame_DG", m_iNative, "GetAxis", index), true);
        }

        /// <summary>
        /// GetAxisRay and GetPlane follow the same index-to-pointer pattern as GetAxis,
        /// deserializing a LineDg or a PlaneDg.
        /// </summary>
        public LineDg GetAxisRay(int index)
        {
            return SerialiserDouble.DeSerialiseLineDg(DgPi.DgPi_Ptr_Int1_34("IFrame_DG", m_iNative, "GetAxisRay", index), true);
        }

        public PlaneDg GetPlane(int index)
        {
            return SerialiserDouble.DeSerialisePlaneDg(DgPi.DgPi_Ptr_Int1_34("IFrame_DG", m_iNative, "GetPlane", index), true);
        }

        public void Translate(VectDg vectBy)
        {
            IntPtr pTranVect = SerialiserDouble.Serialise(vectBy);
            DgPi.DgPi_Voi_Ptr1_32("IFrame_DG", m_iNative, "Translate", pTranVect);
        }

        public void Translate(double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl3_42("IFrame_DG", m_iNative, "Translate1", vx, vy, vz);
        }

        public void TranslateGlobal(VectDg vectBy)
        {
            // TranslateGlobal and its double overload reach the native names TranslateGlobal and
            // TranslateGlobal1, separate from Translate and Translate1.
            IntPtr pTranVect = SerialiserDouble.Serialise(vectBy);
            DgPi.DgPi_Voi_Ptr1_32("IFrame_DG", m_iNative, "TranslateGlobal", pTranVect);
        }

        public void TranslateGlobal(double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl3_42("IFrame_DG", m_iNative, "TranslateGlobal1", vx, vy, vz);
        }

        public void Rotate(double angle, VectDg axis)
        {
            IntPtr pAxis = SerialiserDouble.Serialise(axis);
            // The angle is passed before the serialized axis pointer, as DgPi_Voi_Dbl1Ptr1_51
            // takes the double first.
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IFrame_DG", m_iNative, "Rotate", angle, pAxis);
        }
        
        public void Rotate(double angle, double vx, double vy, double vz)
        {
            DgPi.DgPi_Voi_Dbl4_52("IFrame_DG", m_iNative, "Rotate1", angle, vx, vy, vz);
        }

        public void Rotate(double angle, LineDg axis)
        {
            IntPtr pAxis = SerialiserDouble.Serialise(axis);
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IFrame_DG", m_iNative, "Rotate2", angle, pAxis);
        }

        public void Rotate(double angle, double xLocnAxis, double yLocnAxis, double zLocnAxis, double xDirAxis, double yDirAxis, double zDirAxis)
        {
            // Seven doubles go to Rotate3 without serialization: the angle, then a point on the
            // axis (x, y, z), then the axis direction (x, y, z).
            DgPi.DgPi_Voi_Dbl7_53("IFrame_DG", m_iNative, "Rotate3", angle, xLocnAxis, yLocnAxis, zLocnAxis, xDirAxis, yDirAxis, zDirAxis);
        }

        public void Rotate(double angle, int axis)
        {
            // The argument order is swapped for the native call: the int axis goes before the
            // angle, matching DgPi_Voi_Int1Dbl1_48.
            DgPi.DgPi_Voi_Int1Dbl1_48("IFrame_DG", m_iNative, "Rotate4", axis, angle);
        }

        public void RotateGlobal(double angle, VectDg axisGlobal)
        {
            IntPtr pAxis = SerialiserDouble.Serialise(axisGlobal);
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IFrame_DG", m_iNative, "RotateGlobal", angle, pAxis);
        }
        
        public void RotateGlobal(double angle, LineDg axisGlobal)
        {
            IntPtr pAxis = SerialiserDouble.Serialise(axisGlobal);
            DgPi.DgPi_Voi_Dbl1Ptr1_51("IFrame_DG", m_iNative, "RotateGlobal1", angle, pAxis);
        }

        public void RotateGlobal(double angle, int axis)
        {
            // Same int-then-double order as Rotate(angle, int), under the native name
            // RotateGlobal2.
            DgPi.DgPi_Voi_Int1Dbl1_48("IFrame_DG", m_iNative, "RotateGlobal2", axis, angle);
        }

        public void SetAxes(int axisInd0, VectDg axis0, int axisInd1, VectDg axis1)
        {
            IntPtr pAxis0 = SerialiserDouble.Serialise(axis0);
            IntPtr pAxis1 = SerialiserDouble.Serialise(axis1);
            // The native call takes both indices first and both axis pointers after. The
            // interleaved C# order axisInd0, axis0, axisInd1, axis1 is therefore regrouped here.
            DgPi.DgPi_Voi_Int2Ptr2_54("IFrame_DG", m_iNative, "SetAxes", axisInd0, axisInd1, pAxis0, pAxis1);
        }

        public void SetupAxes(int axis0, VectDg axis, int axis1)
        {
            IntPtr pAxis = SerialiserDouble.Serialise(axis);
            // Likewise regrouped: the two indices axis0 and axis1 come before the single
            // serialized axis vector.
            DgPi.DgPi_Voi_Int2Ptr1_55("IFrame_DG", m_iNative, "SetupAxes", axis0, axis1, pAxis);
        }

        public void Reset()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame_DG", m_iNative, "Reset");
        }

        public void ResetOrientation()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame_DG", m_iNative, "ResetOrientation");
        }

        public void Copy(IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            // Null is rejected first; the source frame's handle is taken from it as a Frame_DG.
            DgPi.DgPi_Voi_Ptr1_32("IFrame_DG", m_iNative, "Copy", (frame as Frame_DG).Handle());
        }

        public void Push()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame_DG", m_iNative, "Push");
        }

        public void Pop()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame_DG", m_iNative, "Pop");
        }

        public PointDg ToLocal(PointDg point)
        {
            IntPtr pPoint = SerialiserDouble.Serialise(point);
            // The native ToLocal returns a new pointer, and that pointer, not pPoint, is
            // deserialized into the result.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToLocal", pPoint), true);
        }

        public PointDg ToGlobal(PointDg point)
        {
            IntPtr pPoint = SerialiserDouble.Serialise(point);
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToGlobal", pPoint), true);
        }
        
        public VectDg ToLocal(VectDg vect)
        {
            IntPtr pVect = SerialiserDouble.Serialise(vect);
            // Vector overloads use the native names ToLocalVector and ToGlobalVector, though the
            // C# name ToLocal is shared with the point overload.
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToLocalVector", pVect), true);
        }

        public VectDg ToGlobal(VectDg vect)
        {
            IntPtr pVect = SerialiserDouble.Serialise(vect);
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToGlobalVector", pVect), true);
        }

        public LineDg ToLocal(LineDg line)
        {
            IntPtr pLine = SerialiserDouble.Serialise(line);
            // Line and plane overloads reach native names ending in LineDg or PlaneDg.
            return SerialiserDouble.DeSerialiseLineDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToLocalLineDg", pLine), true);
        }

        public LineDg ToGlobal(LineDg line)
        {
            IntPtr pLine = SerialiserDouble.Serialise(line);
            return SerialiserDouble.DeSerialiseLineDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToGlobalLineDg", pLine), true);
        }

        public PlaneDg ToLocal(PlaneDg plane)
        {
            IntPtr pPlane = SerialiserDouble.Serialise(plane);
            return SerialiserDouble.DeSerialisePlaneDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToLocalPlaneDg", pPlane), true);
        }

        public PlaneDg ToGlobal(PlaneDg plane)
        {
            IntPtr pPlane = SerialiserDouble.Serialise(plane);
            return SerialiserDouble.DeSerialisePlaneDg(DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToGlobalPlaneDg", pPlane), true);
        }

        public IFrame_DG ToLocal(IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            // The native call returns a frame pointer; zero gives null and any other value a new
            // Frame_DG wrapper.
            IntPtr pUnknow = DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToLocalFrame", (frame as Frame_DG).Handle());
            if (pUnknow == IntPtr.Zero)
                return null;

            return new Frame_DG(pUnknow);
        }

        public IFrame_DG ToGlobal(IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            IntPtr pUnknow = DgPi.DgPi_Ptr_Ptr1_36("IFrame_DG", m_iNative, "ToGlobalFrame", (frame as Frame_DG).Handle());
            if (pUnknow == IntPtr.Zero)
                return null;

            return new Frame_DG(pUnknow);
        }

        public void Invert()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame_DG", m_iNative, "Invert");
        }

        public IFrame_DG Clone()
        {
            IntPtr pUnknow = DgPi.DgPi_Ptr_Voi1_0("IFrame_DG", m_iNative, "Clone");
            if (pUnknow == IntPtr.Zero)
                return null;

            return new Frame_DG(pUnknow);
        }

        public bool IsSame(IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            // Any nonzero native result from IsSame means true.
            return DgPi.DgPi_Int_Ptr1_39("IFrame_DG", m_iNative, "IsSame", (frame as Frame_DG).Handle()) != 0;
        }

        public bool IsSame(IFrame_DG frame, double tolerance)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            // In the IsSame1 call the tolerance comes before the frame handle.
            return DgPi.DgPi_Int_Dbl1Ptr1_56("IFrame_DG", m_iNative, "IsSame1", tolerance, (frame as Frame_DG).Handle()) != 0;
        }

        public bool IsIdentity()
        {
            return DgPi.DgPi_Int_Voi1_31("IFrame_DG", m_iNative, "IsIdentity") != 0;
        }

        public bool IsIdentity(double tolerance)
        {
            return DgPi.DgPi_Int_Dbl1_57("IFrame_DG", m_iNative, "IsIdentity1", tolerance) != 0;
        }

        public void MakeRandom()
        {
            // Origin is assigned from new PointDg(true) first; the frame is then translated by new
            // VectDg(true).
            Origin = new PointDg(true);
            Translate(new VectDg(true));
            Random rnd = new Random();
            // NextDouble gives [0, 1), so the angle lies in [0, π), and Next(0, 3) excludes 3,
            // picking axis 0, 1 or 2. For example, 0.25 gives an angle of about 0.785 about the
            // chosen axis.
            Rotate(rnd.NextDouble() * Math.PI, rnd.Next(0, 3));
        }
    }
}
