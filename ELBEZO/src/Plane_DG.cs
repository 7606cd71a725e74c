namespace ELBEZO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implements the infinite plane in 3D space defined by an origin point and normal vector.
    /// </summary>
    internal class Plane_DG : UnkPi, IPlane_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public Plane_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets the origin (source) of the infinite plane.
        /// </summary>
        public PointDg Origin
        {
            get
            {
                // The native getter hands back a buffer that is read into a value and then freed
                // here.
                return SerialiserDouble.
                  DeSerialisePointDg(DgPi.
                   DgPi_Ptr_Voi1_0(
                     "IPlane_DG", m_iNative, "GetOrigin"), freeMemory: true);
            }

            set
            {
                // The serialised buffer is passed to the native setter and is not freed in this
                // method.
                IntPtr iPoint = SerialiserDouble.Serialise(value);

                DgPi.DgPi_Voi_Ptr1_32(
                  "IPlane_DG", m_iNative, "SetOrigin", iPoint);
            }
        }

        /// <summary>
        /// Gets or sets the normal of the plane.
        /// </summary>
        public VectDg Normal
        {
            get
            {
                return SerialiserDouble.
                  DeSerialiseVectDg(DgPi.
                   DgPi_Ptr_Voi1_0(
                     "IPlane_DG", m_iNative, "GetNormal"), freeMemory: true);
            }

            set
            {
                IntPtr iNormal = SerialiserDouble.Serialise(value);

                DgPi.DgPi_Voi_Ptr1_32(
                  "IPlane_DG", m_iNative, "SetNormal", iNormal);
            }
        }

        /// <summary>
        /// Gets or sets the location of the plane, the location is used to apply transformation to 
        /// the plane based on the frames underlying matrix.
        /// </summary>
        public IFrame_DG Location
        {
            get
            {
                IntPtr result = DgPi.DgPi_Ptr_Voi1_0(
                  "IPlane_DG", m_iNative, "GetLocation");

                if (result == System.IntPtr.Zero)
                {
                    return null;
                }

                return new Frame_DG(result);
            }

            set
            {
                // Passing null makes the cast yield null, so Handle() is called on null; callers must
                // supply a Frame_DG.
                DgPi.DgPi_Voi_Ptr1_32(
                  "IPlane_DG", m_iNative, "SetLocation", (value as Frame_DG).Handle());
            }
        }

        /// <summary>
        /// Defines the plane from three points; the native call returns zero when it cannot build a
        /// plane from them, for instance from collinear points.
        /// </summary>
        public bool Init(PointDg point0, PointDg point1, PointDg point2)
        {
            IntPtr iPoint0 = SerialiserDouble.Serialise(point0);
            IntPtr iPoint1 = SerialiserDouble.Serialise(point1);
            IntPtr iPoint2 = SerialiserDouble.Serialise(point2);

            long result = DgPi.DgPi_Int_Ptr3_99(
              "IPlane_DG", m_iNative, "Init", iPoint0, iPoint1, iPoint2);
            Marshal.FreeCoTaskMem(iPoint0);
            Marshal.FreeCoTaskMem(iPoint1);
            Marshal.FreeCoTaskMem(iPoint2);

            return result != 0;
        }

        /// <summary>
        /// Returns the closest distance between the point and the infinite plane. The nearest point in the plane is also returned.
        /// </summary>
        /// <param name="point">Input point for which to calculate the distance to the plane.</param>
        /// <param name="pointNearestInPlane">Ouput nearest point in the plane.</param>
        /// <returns>The distance from the point to the plane.</returns>
        public double GetDistance(PointDg point, out PointDg pointNearestInPlane)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(point);
            // A blank point buffer receives the nearest point from the native call.
            IntPtr iPointNearestInPlane = SerialiserDouble.Serialise(new PointDg());

            double result = DgPi.DgPi_Dbl_Ptr2_61(
              "IPlane_DG", m_iNative, "GetDistance", iPoint, iPointNearestInPlane);
            Marshal.FreeCoTaskMem(iPoint);

            pointNearestInPlane = SerialiserDouble.
              DeSerialisePointDg(iPointNearestInPlane, freeMemory: true);

            return result;
        }

        public PointVsSurfaceLocation_DG GetPointLocation(PointDg point)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(point);

            // The native integer result is cast straight to the enum, so its values must match the
            // native ordering.
            long location = DgPi.DgPi_Int_Ptr1_39("IPlane_DG",
              m_iNative, "GetPointLocation", iPoint);
            Marshal.FreeCoTaskMem(iPoint);
            return (PointVsSurfaceLocation_DG)location;
        }

        public PointVsSurfaceLocation_DG GetPointLocation(PointDg point, double tolerance)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(point);

            // The tolerance is passed before the point to match the argument order of the native
            // overload.
            long location = DgPi.DgPi_Int_Dbl1Ptr1_56("IPlane_DG",
              m_iNative, "GetPointLocation1", tolerance, iPoint);
            Marshal.FreeCoTaskMem(iPoint);
            return (PointVsSurfaceLocation_DG)location;
        }

        /// <summary>
        /// Gets the intersection of the infinite plane and the line if they intersect.
        /// </summary>
        /// <param name="line">IN line.</param>
        /// <param name="intersection">OUT intersection point.</param>
        /// <param name="positionLine">OUT Position on the intersection line, between 0.0 and 1.0.</param>
        /// <returns>True if the plane intersects the intersection line, else false.</returns>
        public bool GetLineIntersection(ILine_DG line, out PointDg intersection, out double positionLine)
        {
            if (line == null)
            {
                throw new ArgumentNullException(nameof(line));
            }

            IntPtr iIntersection =
              SerialiserDouble.Serialise(new PointDg());

            // A one-element double buffer receives the position along the line, which the summary
            // places between 0.0 and 1.0.
            IntPtr iPositionLine =
              SerialiserDouble.Serialise(new double[1]);

            long result = DgPi.DgPi_Int_Ptr3_99("IPlane_DG", m_iNative,
              "GetLineIntersection", (line as Line_DG).Handle(), iIntersection, iPositionLine);

            // Both outputs are read and freed whether or not the line meets the plane, so they are
            // only meaningful when the method returns true.
            intersection = SerialiserDouble.DeSerialisePointDg(iIntersection, freeMemory: true);

            positionLine = SerialiserDouble.DeSerialiseIntPtr<double>(iPositionLine,
              1, freeMemory: true)[0];

            return result != 0;
        }

        /// <summary>
        /// Gets the intersection of the infinite plane and the plane if they intersect.
        /// </summary>
        /// <param name="plane">IN plane.</param>
        /// <returns>Intersection line else null if they do not intersect.</returns>
        public ILine_DG GetPlaneIntersection(IPlane_DG plane)
        {
            if (plane == null)
            {
                throw new ArgumentNullException(nameof(plane));
            }

            IntPtr result = DgPi.DgPi_Ptr_Ptr1_36("IPlane_DG", m_iNative,
              "GetPlaneIntersection", (plane as Plane_DG).Handle());

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Line_DG(result);
        }

        /// <summary>
        /// Mirror given point across the infinite plane.
        /// </summary>
        /// <param name="point">Given point to be mirrored.</param>
        public void Mirror(ref PointDg point)
        {
            // The point is written into a buffer that the native call changes in place, then read
            // back into the ref argument.
            IntPtr iPoint = SerialiserDouble.Serialise(point);

            DgPi.DgPi_Voi_Ptr1_32("IPlane_DG", m_iNative, "Mirror", iPoint);

            point = SerialiserDouble.DeSerialisePointDg(iPoint, freeMemory: true);
        }

        /// <summary>
        /// Mirror given vector across the infinite plane.
        /// </summary>
        /// <param name="vector">Given vector to be mirrored.</param>
        public void MirrorVector(ref VectDg vector)
        {
            IntPtr iVector = SerialiserDouble.Serialise(vector);

            DgPi.DgPi_Voi_Ptr1_32("IPlane_DG", m_iNative, "MirrorVector", iVector);

            vector = SerialiserDouble.DeSerialiseVectDg(iVector, freeMemory: true);
        }

        /// <summary>
        /// Mirror given line across the infinite plane.
        /// </summary>
        /// <param name="line">Given line to be mirrored.</param>
        public void MirrorLine(ref ILine_DG line)
        {
            if (line == null)
            {
                throw new ArgumentNullException("line");
            }

            // The line is changed in place by native code; the ref reference itself is not
            // replaced.
            DgPi.DgPi_Voi_Ptr1_32("IPlane_DG", m_iNative, "MirrorLine", (line as Line_DG).Handle());
        }

        /// <summary>
        /// Copies the plane.
        /// </summary>
        /// <param name="plane">From plane.</param>
        public void Copy(IPlane_DG plane)
        {
            if (plane == null)
            {
                throw new ArgumentNullException("plane");
            }

            // Overwrites this plane with the state of the given plane.
            DgPi.DgPi_Voi_Ptr1_32("IPlane_DG", m_iNative, "Copy", (plane as Plane_DG).Handle());
        }

        /// <summary>
        /// Returns a new native plane, or null if the native side cannot create one.
        /// </summary>
        public IPlane_DG Clone()
        {
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("IPlane_DG", m_iNative, "Clone");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Plane_DG(result);
        }

        public PointDg GetPointProjection(PointDg point)
        {
            IntPtr iPoint = SerialiserDouble.Serialise(point);

            // The native call returns a new buffer holding the projection, which is freed after
            // reading, as is the input buffer.
            PointDg projection = SerialiserDouble.DeSerialisePointDg(DgPi.
              DgPi_Ptr_Ptr1_36("IPlane_DG", m_iNative, "GetPointProjection", iPoint),
              freeMemory: true);
            Marshal.FreeCoTaskMem(iPoint);
            return projection;
        }

        public VectDg GetVectorProjection(VectDg vector)
        {
            IntPtr iVector = SerialiserDouble.Serialise(vector);

            VectDg projection = SerialiserDouble.DeSerialiseVectDg(DgPi.
              DgPi_Ptr_Ptr1_36("IPlane_DG", m_iNative, "GetVectorProjection", iVector),
              freeMemory: true);
            Marshal.FreeCoTaskMem(iVector);
            return projection;
        }

        public ILine_DG GetNormalRay()
        {
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0(
                  "IPlane_DG", m_iNative, "GetNormalRay");

            if (result == IntPtr.Zero)
            {
                return null;
            }

            return new Line_DG(result);
        }
    }
}
