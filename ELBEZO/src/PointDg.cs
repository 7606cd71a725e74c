using System;
using System.Diagnostics;


namespace ELBEZO
{
    /// <summary>
    /// Shows the three coordinates in the debugger without calling into any member.
    /// </summary>
    [DebuggerDisplay ("[{m_x[0]}, {m_x[1]}, {m_x[2]}]")]
    public class PointDg
    {
        /// <summary>
        /// Always exactly three coordinates, x, y and z; indexing outside 0 to 2 throws
        /// IndexOutOfRangeException. A class rather than a struct, so Origin[0] = x written through
        /// a property changes the point that the property returns.
        /// </summary>
        private double[] m_x;

        public PointDg (double x, double y, double z)
        {
            m_x = new double[3];
            m_x[0] = x;
            m_x[1] = y;
            m_x[2] = z;
        }

        public PointDg () : this (0d, 0d, 0d)
        {}

        /// <summary>
        /// False leaves the point at the origin; true fills it with random coordinates in -1 to 1.
        /// </summary>
        public PointDg (bool random) : this ()
        {
            if (random)
            {
                MakeRandom ();
            }
        }

        public void Copy (PointDg pt)
        {
            Set (pt[0], pt[1], pt[2]);
        }

        public void Get (out double x, out double y, out double z)
        {
            x = m_x[0];
            y = m_x[1];
            z = m_x[2];
        }

        public void Set (double x, double y, double z)
        {
            m_x[0] = x;
            m_x[1] = y;
            m_x[2] = z;
        }

        public double this[int index]
        {
            get
            {
                return m_x[index];
            }

            set
            {
                m_x[index] = value;
            }
        }

        /// <summary>
        /// A point moved by a vector gives a new point; neither operand changes.
        /// </summary>
        public static PointDg operator + (PointDg pt, VectDg v)
        {
            return new PointDg (pt[0] + v[0], pt[1] + v[1], pt[2] + v[2]);
        }

        /// <summary>
        /// Euclidean distance. For example (0,0,0) to (1,2,2) gives 3.
        /// </summary>
        public double Dist (PointDg pt)
        {
            double dx = m_x[0] - pt[0];
            double dy = m_x[1] - pt[1];
            double dz = m_x[2] - pt[2];

            return Math.Sqrt (dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Largest difference of any single coordinate (Chebyshev distance). Is and IsSame use it
        /// to test closeness, as VectDg does.
        /// </summary>
        private double DistMax (double x, double y, double z)
        {
            double dd = Math.Max (Math.Abs (m_x[0] - x), Math.Abs (m_x[1] - y));

            return Math.Max (Math.Abs (m_x[2] - z), dd);
        }

        public bool Is (double x, double y, double z, double tolerance)
        {
            return DistMax (x, y, z) < tolerance;
        }

        public bool IsSame (PointDg pt, double tolerance)
        {
            return DistMax (pt[0], pt[1], pt[2]) < tolerance;
        }

        /// <summary>
        /// The vector from this point to pt, that is pt - this. For example (1,1,1) to (2,3,4)
        /// gives (1,2,3).
        /// </summary>
        public VectDg GetOffsetVector (PointDg pt)
        {
            return new VectDg (pt[0] - m_x[0], pt[1] - m_x[1], pt[2] - m_x[2]);
        }

        /// <summary>
        /// A new point moved by vectBy; this point is left unchanged, unlike Offset.
        /// </summary>
        public PointDg GetOffset (VectDg vectBy)
        {
            return this + vectBy;
        }

        /// <summary>
        /// Moves this point in place by vectBy, the same as Translate(VectDg).
        /// </summary>
        public void Offset (VectDg vectBy)
        {
            Translate (vectBy[0], vectBy[1], vectBy[2]);
        }

        public void Translate (double dx, double dy, double dz)
        {
            m_x[0] += dx;
            m_x[1] += dy;
            m_x[2] += dz;
        }

        public void Translate (VectDg v)
        {
            Translate (v[0], v[1], v[2]);
        }

        /// <summary>
        /// Each coordinate is drawn from -1 to 1 by Cs.Rand. Unlike VectDg, a zero draw is kept,
        /// since the origin is a valid point.
        /// </summary>
        public void MakeRandom ()
        {
            for (int i = 0; i < 3; i++)
            {
                m_x[i] = Cs.Rand ();
            }
        }
    }
}
