using static ELBEZO.DgPi;
using System;
using System.Linq;

namespace ELBEZO
{
	/// <summary>
	/// <para>Represents a directed line in 2d space. This is a ray with support for shifting the endpoint.
	/// This is infinite and may be projected in forwards or backwards directions.
	/// </para>
	/// </summary>
	internal class Line2d_DG : UnkPi, ILine2d_DG
	{
        public Line2d_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// Get/set the start (sometimes 0'th) of the two end points. 
        /// </summary>
        public T2DDg Origin
        {
            get
            {
                return SerialiserDouble.DeSerialiseT2DDg(
                    DgPi_Ptr_Voi1_0("ILine2d_DG", m_iNative, "GetOrigin"), true);
            }
            set
            {
                // The host copies from the serialised buffer, so later changes to value do not
                // affect the line.
                nint iArg = SerialiserDouble.Serialise(value);
                DgPi_Voi_Ptr1_32("ILine2d_DG", m_iNative, "SetOrigin", iArg);
            }
        }

        /// <summary>
        /// Get/set the direction vector (this+1 - this) of the line.
        /// </summary>
        public T2DDg Direction
        {
            get
            {
                return SerialiserDouble.DeSerialiseT2DDg(
                    DgPi_Ptr_Voi1_0("ILine2d_DG", m_iNative, "GetDirection"), true);
            }
            set
            {
                // The direction is a vector, not an end point; a zero vector is passed through
                // unchecked.
                DgPi_Voi_Ptr1_32("ILine2d_DG", m_iNative, "SetDirection",
                    SerialiserDouble.Serialise(value));
            }
        }

        /// <summary>
        /// Copy values from two T2DDg points.
        /// </summary>
        public void Init(T2DDg origin, T2DDg direction)
        {
            // Init takes an origin and a direction vector, whereas Init1 takes two end points;
            // swapping them gives a different line.
            DgPi_Voi_Ptr2_50("ILine2d_DG", m_iNative, "Init",
                SerialiserDouble.Serialise(origin), SerialiserDouble.Serialise(direction));
        }

        /// <summary>
        /// Interpolate points and copy values.
        /// </summary>
        public void Init1(T2DDg end0, T2DDg end1)
        {
            // Direction here becomes end1 minus end0, so end0 (0,0) and end1 (3,4) give direction
            // (3,4).
            DgPi_Voi_Ptr2_50("ILine2d_DG", m_iNative, "Init1",
                SerialiserDouble.Serialise(end0), SerialiserDouble.Serialise(end1));
        }

        /// <summary>
        /// Modify the direction so that the vector points towards the target.
        /// </summary>
        public bool DirectTowards(T2DDg target)
        {
            // The host reports success as a nonzero integer; false means the direction was left
            // unchanged.
            return DgPi_Int_Ptr1_39("ILine2d_DG", m_iNative, "DirectTowards",
                SerialiserDouble.Serialise(target)) != 0;
        }

        /// <summary>
        /// Calculate a point on the line.
        /// </summary>
        /// <param name="u">
        /// If 0, it returns the origin. If 1, the result is the sum of the origin and direction.
        /// </param>
        public T2DDg GetPoint(double u)
        {
            // The point is origin plus u times direction, e.g. origin (1,1), direction (2,0), u
            // 0.5 gives (2,1). Negative u is valid because the line is infinite.
            return SerialiserDouble.DeSerialiseT2DDg(
                DgPi_Ptr_Dbl1_59("ILine2d_DG", m_iNative, "GetPoint", u), true);
        }

        /// <summary>
        /// Reverse the direction vector of this line.
        /// </summary>
        public void ReverseDirection()
        {
            DgPi_Voi_Voi1_15("ILine2d_DG", m_iNative, "ReverseDirection");
        }

        /// <summary>
        /// Calculates the distance (and closest point) of this line to the point.
        /// Ignores the validity of u.
        /// </summary>
        /// <param name="paramOnThis">The parameter of the nearest point on this line.</param>
        public double GetDistance(T2DDg point, out T2DDg pointNearestOnThis, out double paramOnThis)
        {
            // Output buffers are created before the call so the host can write the nearest point
            // and its parameter into them.
            nint iArgref1 = SerialiserDouble.Serialise(new T2DDg());
            nint iArgref2 = SerialiserDouble.Serialise(new double[1]);
            double dRet = DgPi_Dbl_Ptr3_93("ILine2d_DG", m_iNative, "GetDistance",
                SerialiserDouble.Serialise(point), iArgref1, iArgref2);
            // The T2DDg buffer is read back as two raw doubles, x then y.
            double[] arg1 = SerialiserDouble.DeSerialiseIntPtr<double>(iArgref1, 2, true);
            pointNearestOnThis = new T2DDg(arg1[0], arg1[1]);
            // The parameter is unrestricted; it may be negative or above 1.
            paramOnThis = SerialiserDouble.DeSerialiseIntPtr<double>(iArgref2, 1, true)[0];
            return dRet;
        }

        /// <summary>
        /// Calculates the angle between the lines.
        /// </summary>
        public double GetAngle(ILine2d_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            // Only Line2d_DG instances can be passed, because the cast is needed to reach the
            // native pointer.
            return DgPi_Dbl_Ptr1_46("ILine2d_DG", m_iNative, "GetAngle", ((Line2d_DG)line).Handle());
        }

        /// <summary>
        /// Check whether a point is to the left or right of the line.
        /// </summary>
        public PointVs2dLineLocation_DG GetPointLocation(T2DDg point)
        {
            return (PointVs2dLineLocation_DG)(int)DgPi_Int_Ptr1_39("ILine2d_DG", m_iNative, "GetPointLocation",
                SerialiserDouble.Serialise(point));
        }

        /// <summary>
        /// Check whether a point is to the left or right of the line with a tolerance.
        /// </summary>
        public PointVs2dLineLocation_DG GetPointLocation(T2DDg point, double tolerance)
        {
            // The native signature places the tolerance before the point, the reverse of the
            // managed parameter order.
            return (PointVs2dLineLocation_DG)(int)DgPi_Int_Dbl1Ptr1_56("ILine2d_DG", m_iNative, "GetPointLocation1",
                tolerance, SerialiserDouble.Serialise(point));
        }

        /// <summary>
        /// Tests if two lines are on the same line.
        /// </summary>
        public bool IsCollinear(ILine2d_DG line)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            return DgPi_Int_Ptr1_39("ILine2d_DG", m_iNative, "IsCollinear", ((Line2d_DG)line).Handle()) != 0;
        }

        /// <summary>
        /// Checks if two lines are collinear.
        /// </summary>
        public bool IsCollinear(ILine2d_DG line, double tolerance)
        {
            if (line == null) { throw new ArgumentNullException("line"); }
            // Same argument order as GetPointLocation with tolerance: tolerance first, then the
            // other line.
            return DgPi_Int_Dbl1Ptr1_56("ILine2d_DG", m_iNative, "IsCollinear1",
                tolerance, ((Line2d_DG)line).Handle()) != 0;
        }

        /// <summary>
        /// Copy members of the supplied line.
        /// </summary>
        public void Copy(ILine2d_DG ray)
        {
            if (ray == null) { throw new ArgumentNullException("ray"); }
            // Copies into this native line; the source keeps its own state.
            DgPi_Voi_Ptr1_32("ILine2d_DG", m_iNative, "Copy", ((Line2d_DG)ray).Handle());
        }

        /// <summary>
        /// Make a copy similar to the operator=.
        /// </summary>
        public ILine2d_DG Clone()
        {
            // Unlike Copy, this creates a new native line owned by the returned wrapper.
            nint ret = DgPi_Ptr_Voi1_0("ILine2d_DG", m_iNative, "Clone");
            if (ret == IntPtr.Zero) return null;
            return new Line2d_DG(ret);
        }
    }
}
