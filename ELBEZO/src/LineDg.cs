using System;

namespace ELBEZO
{
    /// <summary>
    /// Infinite line given by an origin point and a direction. The point at parameter t is
    /// Origin + t * Direction, so with the unit direction the constructor leaves, t is the signed
    /// distance from the origin. The direction can also be set directly, without normalising, and
    /// the parameters stay consistent with GetPoint even then.
    /// </summary>
    public class LineDg
    {
        /// <summary>
        /// The x axis: origin (0,0,0) and direction (1,0,0).
        /// </summary>
        public LineDg()
        {
            m_origin    = new PointDg();
            m_direction = new VectDg(1.0, 0.0, 0.0);
        }

        /// <summary>
        /// Unlike PlaneDg(PointDg,VectDg), the arguments are copied, so the caller's point and
        /// vector never change; only the copy of the direction is normalised.
        /// </summary>
        public LineDg(PointDg origin, VectDg direction)
        {
            if (origin == null || direction == null)
            {
                throw new System.ArgumentException("Null parameters in LineDg(PointDg,VectDg)");
            }

            m_origin    = new PointDg(origin[0], origin[1], origin[2]);
            m_direction = new VectDg(direction);

            if (! m_direction.Normalize())
            {
                throw new System.ArgumentException("Zero length direction in LineDg(PointDg,VectDg)");
            }
        }

        /// <summary>
        /// Returns the stored point itself, so Origin[0] = x changes the line; the setter stores
        /// the given reference.
        /// </summary>
        public PointDg Origin
        {
            set
            {
                m_origin = value;
            }
            get
            {
                return m_origin;
            }
        }

        /// <summary>
        /// Returns the stored vector itself; the setter stores the given reference without
        /// normalising it.
        /// </summary>
        public VectDg Direction
        {
            set
            {
                m_direction = value;
            }
            get
            {
                return m_direction;
            }
        }

        public PointDg GetPoint(double param)
        {
            return m_origin.GetOffset(param * m_direction);
        }

        /// <summary>
        /// Parameter of the orthogonal projection of point: t = (P - O)·d / (d·d). A direction too
        /// short to define the line gives 0, so the projection is the origin.
        /// </summary>
        private double GetProjectionParam(PointDg point)
        {
            double lengthSquare = m_direction.LengthSquare();
            if (lengthSquare < Cs.Tol * Cs.Tol)
            {
                return 0.0;
            }

            return m_origin.GetOffsetVector(point).Product(m_direction) / lengthSquare;
        }

        /// <summary>
        /// The nearest point of the line to point, as a new point.
        /// </summary>
        public PointDg GetPointProjection(PointDg point)
        {
            return GetPoint(GetProjectionParam(point));
        }

        /// <summary>
        /// Replaces point by its projection on the line (a new object, as in PlaneDg.ProjectPoint)
        /// and returns its parameter. For example the x axis and (3,4,0) give (3,0,0) and 3.
        /// </summary>
        public double ProjectPoint(ref PointDg point)
        {
            double param = GetProjectionParam(point);
            point = GetPoint(param);
            return param;
        }

        /// <summary>
        /// Distance from point to the line; pointNearest gets the projection of point.
        /// </summary>
        public double Dist(PointDg point, out PointDg pointNearest)
        {
            pointNearest = GetPointProjection(point);
            return point.Dist(pointNearest);
        }

        /// <summary>
        /// Rotates point about this line by angle radians, counter-clockwise when seen from the tip
        /// of the direction (right-hand rule), using Rodrigues' formula on v = P - O with unit axis
        /// k: v cos a + (k x v) sin a + k (k·v)(1 - cos a). For example the z axis, (1,0,0) and pi/2
        /// give (0,1,0). The result replaces point as a new object. A zero-length direction gives
        /// no axis, and point is left unchanged.
        /// </summary>
        public void RotatePoint(ref PointDg point, double angle)
        {
            VectDg k = new VectDg(m_direction);
            if (! k.Normalize())
            {
                return;
            }

            VectDg v = m_origin.GetOffsetVector(point);
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);

            VectDg rotated = c * v + s * (k ^ v) + ((k * v) * (1.0 - c)) * k;

            point = m_origin.GetOffset(rotated);
        }

        private PointDg     m_origin;
        private VectDg      m_direction;
    } // class LineDg
}
