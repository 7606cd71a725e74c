/*
 * Wraps a native line object behind ILine_DG, forwarding every property and method through DgPi
 * with the interface name, the native handle m_iNative and a method name string. Points, vectors
 * and lines go out as buffers made by SerialiserDouble.Serialise and come back through its
 * DeSerialise methods. Methods with out parameters pass placeholder buffers, let the native call
 * write into them, and read them back afterwards. Line_DG adds no fields, so every read reaches
 * the native object. Native integer results become bools by comparison with zero, except in
 * GetLineIntersection.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// The wrapped line is reached only through the inherited handle m_iNative, so two wrappers
    /// over one handle see the same line.
    /// </summary>
    internal class Line_DG : UnkPi, ILine_DG
    {
        public Line_DG(IntPtr iNative) : base(iNative) { }

        /// <summary>
        /// Each get deserialises a new PointDg from a native call and each set serialises the value
        /// first, so changing a returned point does not move the line until it is assigned back.
        /// </summary>
        public PointDg Origin
        {
            get { return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("ILine_DG", m_iNative, "GetOrigin"), true); }
            set 
            {
                IntPtr arg = SerialiserDouble.Serialise(value);
                DgPi.DgPi_Voi_Ptr1_32("ILine_DG", m_iNative, "SetOrigin", arg);
            }
        }

        public VectDg Direction
        {
            get {return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0("ILine_DG", m_iNative, "GetDirection"), true);}
            set 
            {
                IntPtr arg = SerialiserDouble.Serialise(value);
                DgPi.DgPi_Voi_Ptr1_32("ILine_DG", m_iNative, "SetDirection", arg);
            }
        }

        /// <summary>
        /// The three Init overloads reach different native methods, Init, Init1 and Init2, so the
        /// argument types pick which one runs; here the second argument is a direction, in the next
        /// overload a second point.
        /// </summary>
        public void Init(PointDg origin, VectDg direction)
        {
            DgPi.DgPi_Voi_Ptr2_50("ILine_DG", m_iNative, "Init", 
                SerialiserDouble.Serialise(origin), SerialiserDouble.Serialise(direction));
        }

        public void Init(PointDg end0, PointDg end1)
        {
            DgPi.DgPi_Voi_Ptr2_50("ILine_DG", m_iNative, "Init1",
                SerialiserDouble.Serialise(end0), SerialiserDouble.Serialise(end1));
        }

        public void Init(LineDg line)
        {
            DgPi.DgPi_Voi_Ptr1_32("ILine_DG", m_iNative, "Init2", SerialiserDouble.Serialise(line));
        }

        public bool DirectTowards(PointDg target)
        {
            return DgPi.DgPi_Int_Ptr1_39("ILine_DG", m_iNative, "DirectTowards", SerialiserDouble.Serialise(target)) != 0;
        }

        public PointDg GetPoint(double u)
        {
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59("ILine_DG", m_iNative, "GetPoint", u), true);
        }

        public void ReverseDirection()
        {
            DgPi.DgPi_Voi_Voi1_15("ILine_DG", m_iNative, "ReverseDirection");
        }

        /// <summary>
        /// The nearest point and parameter start as placeholder buffers; the native method writes
        /// into them and the out values come only from reading them back after the call.
        /// </summary>
        public double GetDistance(PointDg point, out PointDg pointNearestOnThis, out double paramOnThis)
        {
            IntPtr pPoint = SerialiserDouble.Serialise(point);
            IntPtr pPointNearest = SerialiserDouble.Serialise(new PointDg());
            // A one-element array carries the parameter, and element 0 of what is read back
            // becomes paramOnThis.
            IntPtr pParam = SerialiserDouble.Serialise(new double[1] { 0.0 });

            double retVal = DgPi.DgPi_Dbl_Ptr3_93("ILine_DG", m_iNative, "GetDistance", pPoint, pPointNearest, pParam);

            pointNearestOnThis = SerialiserDouble.DeSerialisePointDg(pPointNearest, true);
            paramOnThis = SerialiserDouble.DeSerialiseIntPtr<double>(pParam, 1, true)[0];
            return retVal;
        }

        public double GetDistanceLine(ILine_DG line, out double paramNearestThis, out double paramNearestLine)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            // The two-element buffer returns both parameters: element 0 goes to paramNearestThis
            // and element 1 to paramNearestLine.
            IntPtr pParams = SerialiserDouble.Serialise(new double[2] { 0.0, 0.0 });
            // Passing the other line needs its native handle, so only Line_DG instances work here;
            // any other ILine_DG makes the cast null and fails at Handle().
            double retVal = DgPi.DgPi_Dbl_Ptr2_61("ILine_DG", m_iNative, "GetDistanceLine", (line as Line_DG).Handle(), pParams);
            (paramNearestThis, paramNearestLine) = SerialiserDouble.DeSerialiseIntPtr<double>(pParams, 2, true);
            return retVal;
        }

        public bool GetLineIntersection(ILine_DG line, double tolerance, out double paramThis, out double paramLine, out PointDg intersection)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            IntPtr pParams = SerialiserDouble.Serialise(new double[2] { 0.0, 0.0 });
            IntPtr pPoint = SerialiserDouble.Serialise(new PointDg());
            // Parameters return in the same order as GetDistanceLine, this line first, while the
            // intersection point has its own buffer.
            long value = DgPi.DgPi_Int_Dbl1Ptr3_137("ILine_DG", m_iNative, "GetLineIntersection", tolerance, (line as Line_DG).Handle(), pParams, pPoint);
            (paramThis, paramLine) = SerialiserDouble.DeSerialiseIntPtr<double>(pParams, 2, true);
            intersection = SerialiserDouble.DeSerialisePointDg(pPoint, true);
            // Only a native result of exactly 1 reports an intersection; 0, 2 or -1 all give
            // false, and the out values are read back either way.
            return value == 1;
        }

        public double GetAngle(ILine_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return DgPi.DgPi_Dbl_Ptr1_46("ILine_DG", m_iNative, "GetAngle", (line as Line_DG).Handle());
        }

        /// <summary>
        /// The native integer is cast straight to PointVsLineLocation_DG, and C# allows this even
        /// for a number that names no member.
        /// </summary>
        public PointVsLineLocation_DG GetPointLocation(PointDg point)
        {
            return (PointVsLineLocation_DG)DgPi.DgPi_Int_Ptr1_39("ILine_DG", m_iNative,
                "GetPointLocation", SerialiserDouble.Serialise(point));
        }

        public PointVsLineLocation_DG GetPointLocation(PointDg point, double tolerance)
        {
            // The tolerance overload calls the separate native method GetPointLocation1, with the
            // tolerance ahead of the serialised point.
            return (PointVsLineLocation_DG)DgPi.DgPi_Int_Dbl1Ptr1_56("ILine_DG", m_iNative, 
                "GetPointLocation1", tolerance, SerialiserDouble.Serialise(point));
        }

        public double GetPointPosition(PointDg point)
        {
            return DgPi.DgPi_Dbl_Ptr1_46("ILine_DG", m_iNative, "GetPointPosition",
                SerialiserDouble.Serialise(point));
        }

        public bool IsCollinear(ILine_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return DgPi.DgPi_Int_Ptr1_39("ILine_DG", m_iNative, "IsCollinear", (line as Line_DG).Handle()) != 0;
        }

        public bool IsCollinear(ILine_DG line, double tolerance)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return DgPi.DgPi_Int_Dbl1Ptr1_56("ILine_DG", m_iNative, "IsCollinear1", tolerance, (line as Line_DG).Handle()) != 0;
        }

        public bool IsCoplanar(ILine_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return DgPi.DgPi_Int_Ptr1_39("ILine_DG", m_iNative, "IsCoplanar", (line as Line_DG).Handle()) != 0;
        }

        public bool IsCoplanar(ILine_DG line, double tolerance)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return DgPi.DgPi_Int_Dbl1Ptr1_56("ILine_DG", m_iNative, "IsCoplanar1", tolerance, (line as Line_DG).Handle()) != 0;
        }

        public LineVsLineLocation_DG GetLineLocation(ILine_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return (LineVsLineLocation_DG)DgPi.DgPi_Int_Ptr1_39("ILine_DG", m_iNative, "GetLineLocation", (line as Line_DG).Handle());
        }

        public LineVsLineLocation_DG GetLineLocation(ILine_DG line, double tolerance)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return (LineVsLineLocation_DG)DgPi.DgPi_Int_Dbl1Ptr1_56("ILine_DG", m_iNative,
                "GetLineLocation1", tolerance, (line as Line_DG).Handle());
        }

        public void Rotate(ILine_DG axis, double angleBy)
        {
            if (axis == null) { throw new ArgumentNullException("axis"); }
            // The axis line goes by its handle, after the angle, and nothing is returned.
            DgPi.DgPi_Voi_Dbl1Ptr1_51("ILine_DG", m_iNative, "Rotate", angleBy, (axis as Line_DG).Handle());
        }

        public void Slide(double dist)
        {
            DgPi.DgPi_Voi_Dbl1_44("ILine_DG", m_iNative, "Slide", dist);
        }

        public void Copy(ILine_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            DgPi.DgPi_Voi_Ptr1_32("ILine_DG", m_iNative, "Copy", (line as Line_DG).Handle());
        }

        public ILine_DG Clone()
        {
            IntPtr pClone = DgPi.DgPi_Ptr_Voi1_0("ILine_DG", m_iNative, "Clone");
            // A zero handle from the native Clone gives null rather than a wrapper around
            // IntPtr.Zero.
            if (pClone == IntPtr.Zero)
                return null;
            return new Line_DG(pClone);
        }

        public PointDg GetPointProjection(PointDg point)
        {
            // GetPointProjection deserialises a point from a pointer result, while
            // GetPointProjection1 calls another native method that returns a double.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("ILine_DG", m_iNative,
                "GetPointProjection", SerialiserDouble.Serialise(point)), true);
        }

        public double GetPointProjection1(PointDg point)
        {
            return DgPi.DgPi_Dbl_Ptr1_46("ILine_DG", m_iNative, "GetPointProjection1",
                SerialiserDouble.Serialise(point));
        }

        public VectDg GetVectorProjection(VectDg vector)
        {
            return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("ILine_DG", m_iNative,
                "GetVectorProjection", SerialiserDouble.Serialise(vector)), true);
        }
    }
}
