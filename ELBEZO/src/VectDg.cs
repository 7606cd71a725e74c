/*
 * A mutable three-component double vector. Arithmetic, tolerance tests and normalisation run in
 * managed code, while Rotate and MakeOrtho copy the vector into unmanaged buffers, call DgPi, copy
 * three doubles back and free the buffers. Most tests come in pairs: one form takes an explicit
 * tolerance and the other uses Cs.Tol. Is, IsSame, IsZero and IsCollinear measure the largest
 * absolute component, not the Euclidean length.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;


namespace ELBEZO
{
    /// <summary>
    /// The debugger shows the three components directly from the private array.
    /// </summary>
    [DebuggerDisplay ("[{m_v[0]}, {m_v[1]}, {m_v[2]}]")]
    public class VectDg
    {
        /// <summary>
        /// Every constructor allocates exactly three elements, so any index outside 0 to 2 throws
        /// IndexOutOfRangeException through Get(int) and the indexer.
        /// </summary>
        private Double[] m_v;

        public VectDg (double vx, double vy, double vz)
        {
            m_v = new Double[3];
            m_v[0] = vx;
            m_v[1] = vy;
            m_v[2] = vz;
        }

        public VectDg () : this (0d, 0d, 0d)
        {}

        /// <summary>
        /// Copies the components, so later changes to v do not affect the new vector. A null
        /// argument throws ArgumentException rather than NullReferenceException.
        /// </summary>
        public VectDg (VectDg v)
        {
            if (v == null)
            {
                throw new ArgumentException ("Null parameter in VectDg(VectDg)");
            }

            m_v = new double[3];
            m_v[0] = v[0];
            m_v[1] = v[1];
            m_v[2] = v[2];
        }

        /// <summary>
        /// Passing false gives the zero vector, because a new double array starts at 0. Passing
        /// true fills it through MakeRandom, which replaces a near-zero draw with a fixed vector.
        /// </summary>
        public VectDg (bool random)
        {
            m_v = new double[3];

            if (random)
            {
                MakeRandom ();
            }
        }

        /// <summary>
        /// A null v throws NullReferenceException from the indexer, unlike the copy constructor.
        /// </summary>
        public void Copy (VectDg v)
        {
            Set (v[0], v[1], v[2]);
        }

        public void Get (out double vx, out double vy, out double vz)
        {
            vx = m_v[0];
            vy = m_v[1];
            vz = m_v[2];
        }

        public double Get (Int32 i)
        {
            return m_v[i];
        }

        [System.Runtime.CompilerServices.IndexerName ("Item")]
        public double this[int index]
        {
            get
            {
                return m_v[index];
            }

            set
            {
                m_v[index] = value;
            }
        }

        public static VectDg operator + (VectDg v0, VectDg v1)
        {
            return new VectDg (v0[0] + v1[0], v0[1] + v1[1], v0[2] + v1[2]);
        }

        public static VectDg operator - (VectDg v0, VectDg v1)
        {
            return new VectDg (v0[0] - v1[0], v0[1] - v1[1], v0[2] - v1[2]);
        }

        /// <summary>
        /// The ^ operator is the cross product, with the same formula as CrossProduct: (1,0,0) ^
        /// (0,1,0) gives (0*0-1*0, 0*0-1*0, 1*1-0*0) = (0,0,1). C# gives ^ lower precedence than +,
        /// -, * and ==, so a + b ^ c means (a + b) ^ c; use parentheses.
        /// </summary>
        public static VectDg operator ^ (VectDg v0, VectDg v1)
        {
            return new VectDg (
                v0[1] * v1[2] - v1[1] * v0[2],
                v1[0] * v0[2] - v0[0] * v1[2],
                v0[0] * v1[1] - v1[0] * v0[1]);
        }

        /// <summary>
        /// Between two vectors, * is the dot product and returns a double, the same value as
        /// Product. For scaling only double * VectDg is defined, so v * 2.0 does not compile.
        /// </summary>
        public static double operator * (VectDg v0, VectDg v1)
        {
            return v0[0] * v1[0] + v0[1] * v1[1] + v0[2] * v1[2];
        }

        public static VectDg operator * (double m, VectDg v)
        {
            return new VectDg (v[0] * m, v[1] * m, v[2] * m);
        }

        /// <summary>
        /// Scales in place, unlike double * VectDg, which returns a new vector.
        /// </summary>
        public void Scale (double m)
        {
            for (int i = 0; i < 3; i++)
            {
                m_v[i] = m_v[i] * m;
            }
        }

        /// <summary>
        /// Returns the unsigned angle in radians, from 0 to pi, worked out from the dot product
        /// divided by both lengths. If either vector is shorter than Cs.Tol, it throws.
        /// </summary>
        public double Angle (VectDg v)
        {
            double prd = Product (v);

            double vl = v.Length ();
            double tl = Length ();

            if (tl < Cs.Tol || vl < Cs.Tol)
            {
                throw new Exception ("Angle(): One of vectors has zero length");
            }

            prd /= vl;
            prd /= tl;

            // Near a cosine of 1 or -1, acos magnifies rounding in its input, so the sine from the
            // cross product of the unit vectors is used instead. Example: for this (1,0,0) and v
            // (1,1e-4,0) the cosine is about 1-5e-9, past the threshold, and asin of the cross
            // length 1e-4 gives about 1e-4 radians.
            if (prd > 0.9999999 || prd < -0.9999999)
            {
                VectDg tmpThis = new VectDg (this);
                VectDg tmpV = new VectDg (v);
                tmpThis.Normalize ();
                tmpV.Normalize ();

                VectDg cross = tmpThis ^ tmpV;
                double ret = Math.Asin (cross.Length ());

                // Asin only yields 0 to pi/2. A negative cosine in this branch means the vectors
                // point nearly opposite ways, so the small angle is measured back from pi.
                if (prd < -Cs.Tol)
                {
                    ret = Math.PI - ret;
                }

                return ret;
            }

            return Math.Acos (prd);
        }

        public void Set (double vx, double vy, double vz)
        {
            this[0] = vx;
            this[1] = vy;
            this[2] = vz;
        }

        public Double Dist (VectDg vec)
        {
            return (this - vec).Length ();
        }

        /// <summary>
        /// Takes the largest absolute component difference, not the Euclidean distance: from
        /// (0,0,0) to (1,-3,2) it gives 3, where Dist gives sqrt(14), about 3.74.
        /// </summary>
        public double DistMax (VectDg v)
        {
            double d1 = Math.Abs (this[0] - v[0]);
            double d2 = Math.Abs (this[1] - v[1]);
            double dd = Math.Max (d1, d2);

            return Math.Max (Math.Abs (this[2] - v[2]), dd);
        }

        /// <summary>
        /// The test is strict, so a difference exactly equal to tolerance counts as different.
        /// </summary>
        public bool Is (double vx, double vy, double vz, double tolerance)
        {
            return DistMax (new VectDg (vx, vy, vz)) < tolerance;
        }

        public bool Is (double vx, double vy, double vz)
        {
            return DistMax (new VectDg (vx, vy, vz)) < Cs.Tol;
        }

        /// <summary>
        /// Uses the raw dot product rather than the cosine, so the result depends on the lengths:
        /// long, nearly orthogonal vectors can fail where short ones pass.
        /// </summary>
        public bool IsOrtho (VectDg vec)
        {
            return Math.Abs (Product (vec)) < Cs.Tol;
        }

        public bool IsOrtho (VectDg vec, double tolerance)
        {
            return Math.Abs (Product (vec)) < tolerance;
        }

        public bool IsSame (VectDg v)
        {
            return DistMax (v) < Cs.Tol;
        }

        public bool IsSame (VectDg v, double tolerance)
        {
            return DistMax (v) < tolerance;
        }

        public bool IsCollinear (VectDg v)
        {
            return IsCollinear (v, Cs.Tol);
        }

        /// <summary>
        /// This test also depends on length, since it measures the largest component of the cross
        /// product. A zero vector counts as collinear with any vector, and opposite directions
        /// count as collinear too.
        /// </summary>
        public bool IsCollinear (VectDg v, double tolerance)
        {
            return CrossProduct (v).LengthMax () < tolerance;
        }

        public bool IsCoplanar (VectDg v0, VectDg v1)
        {
            return IsCoplanar (v0, v1, Cs.Tol);
        }

        /// <summary>
        /// Tests the triple product this · (v0 × v1), the signed volume spanned by the three
        /// vectors, against tolerance.
        /// </summary>
        public bool IsCoplanar (VectDg v0, VectDg v1, double tolerance)
        {
            return Math.Abs (Product (v0.CrossProduct (v1))) < tolerance;
        }

        public bool IsUnitary ()
        {
            return IsUnitary (Cs.Tol);
        }

        /// <summary>
        /// Compares the squared length with 1, which avoids a square root. Because len² - 1 is
        /// about 2(len - 1) near 1, a length that is off by d passes when 2d is under tolerance.
        /// </summary>
        public bool IsUnitary (double tolerance)
        {
            return Math.Abs (LengthSquare () - 1d) < tolerance;
        }

        public bool IsZero ()
        {
            return IsZero (Cs.Tol);
        }

        public bool IsZero (double tolerance)
        {
            return LengthMax () < tolerance;
        }

        public double Length ()
        {
            return Math.Sqrt (this * this);
        }

        public double LengthMax ()
        {
            return Math.Max (
                Math.Max (Math.Abs (m_v[0]), Math.Abs (m_v[1])),
                Math.Abs (m_v[2]));
        }

        public double LengthSquare ()
        {
            return this * this;
        }

        /// <summary>
        /// If the length is under Cs.Tol, Normalize fails and the copy comes back unchanged, not of
        /// unit length.
        /// </summary>
        public VectDg GetNormalized ()
        {
            VectDg t = new VectDg (this);
            t.Normalize ();
            return t;
        }

        public bool Normalize ()
        {
            return Normalize (Cs.Tol);
        }

        /// <summary>
        /// When the length is under tolerance, it returns false and leaves the vector as it was,
        /// which also avoids dividing by zero. Example: (3,0,4) has length 5 and becomes
        /// (0.6,0,0.8).
        /// </summary>
        public bool Normalize (double tolerance)
        {
            double m = Length ();
            if (m < tolerance)
            {
                return false;
            }

            m_v[0] /= m;
            m_v[1] /= m;
            m_v[2] /= m;

            return true;
        }

        public Double Product (VectDg vec)
        {
            return this[0] * vec[0] + this[1] * vec[1] + this[2] * vec[2];
        }

        public VectDg CrossProduct (VectDg vec)
        {
            return new VectDg (
                this[1] * vec[2] - vec[1] * this[2],
                vec[0] * this[2] - this[0] * vec[2],
                this[0] * vec[1] - vec[0] * this[1]);
        }

        public void SwapDirection ()
        {
            m_v[0] = -m_v[0];
            m_v[1] = -m_v[1];
            m_v[2] = -m_v[2];
        }

        /// <summary>
        /// Rotation is done in native code: this vector and the axis are each copied into an
        /// unmanaged buffer, the angle is added to the axis buffer, and the result is read back
        /// from this vector's buffer.
        /// </summary>
        public void Rotate (VectDg axis, double angle)
        {
            IntPtr vIn = ELBEZO.SerialiserDouble.Serialise (this, 0);
            IntPtr vAxis = ELBEZO.SerialiserDouble.Serialise (axis, 1);
            double[] angleArr = { angle };
            // Byte offset 24 lies just past three 8-byte doubles, so the angle sits as a fourth
            // double after the axis components, and the native call reads axis and angle through
            // one pointer.
            Marshal.Copy (angleArr, 0, vAxis + 24, angleArr.Length);
            ELBEZO.DgPi.DgPi_Voi_Ptr1_32 ("VectDg", vIn, "Rotate", vAxis);

            double[] tmpIn = new double[3];
            // Only the first three doubles of vIn are read back. FreeCoTaskMem requires that
            // Serialise allocated both buffers with the COM task allocator.
            Marshal.Copy (vIn, tmpIn, 0, tmpIn.Length);
            Set (tmpIn[0], tmpIn[1], tmpIn[2]);

            Marshal.FreeCoTaskMem (vIn);
            Marshal.FreeCoTaskMem (vAxis);
        }

        /// <summary>
        /// Rotates a copy and leaves this vector as it was.
        /// </summary>
        public VectDg GetRotated (VectDg axis, double angle)
        {
            VectDg copy = new VectDg (this);
            copy.Rotate (axis, angle);
            return copy;
        }

        /// <summary>
        /// Projects v onto this vector's direction as (n · v) n, where n is the unit vector of
        /// this. For this (2,0,0) and v (3,4,0), n is (1,0,0) and the result is (3,0,0). If this is
        /// shorter than Cs.Tol, the result is the zero vector.
        /// </summary>
        public VectDg GetVectorProjection (VectDg v)
        {
            if (Length () < Cs.Tol)
            {
                return new VectDg ();
            }

            VectDg n = GetNormalized ();
            return new VectDg (n.Product (v) * n);
        }

        public bool MakeOrtho (VectDg v)
        {
            IntPtr vIn = ELBEZO.SerialiserDouble.Serialise (this);
            IntPtr vOther = ELBEZO.SerialiserDouble.Serialise (v);

            // The native MakeOrtho works on this vector's buffer. Its values are copied back only
            // when the call returns nonzero, so on false this vector is unchanged.
            bool bRet = ELBEZO.DgPi.DgPi_Int_Ptr1_39 ("VectDg", vIn, "MakeOrtho", vOther) != 0;

            if (bRet)
            {
                double[] tmpIn = new double[3];
                Marshal.Copy (vIn, tmpIn, 0, tmpIn.Length);
                Set (tmpIn[0], tmpIn[1], tmpIn[2]);
            }

            Marshal.FreeCoTaskMem (vIn);
            Marshal.FreeCoTaskMem (vOther);

            return bRet;
        }

        /// <summary>
        /// Picks the coordinate axis least aligned with this vector, makes it orthogonal to this
        /// vector and normalises it. Example: (1,0.1,0) lies about 0.0997 rad from x, under pi/4,
        /// so y (about 1.471) and z (pi/2) are tried, and z wins. Angle throws if this vector is
        /// shorter than Cs.Tol.
        /// </summary>
        public VectDg GetAnyOrthoVector ()
        {
            VectDg axis = new VectDg (1.0, 0.0, 0.0);
            Int32 index = 0;
            // An axis and its opposite are one line, so the angle to it is taken up to 90 degrees.
            Double angle = Angle (axis);
            angle = Math.Min (angle, Math.PI - angle);

            // Under 45 degrees to the x line, x is too close, so the y and z axes are tried as well.
            if (angle < Math.PI / 4)
            {
                for (byte i = 1; i < 3; i++)
                {
                    axis.Set (0, 0, 0);
                    axis[i] = 1;
                    double angle1 = Angle (axis);
                    angle1 = Math.Min (angle1, Math.PI - angle1);
                    // The strict > keeps the earlier axis when two angles tie.
                    if (angle1 > angle)
                    {
                        angle = angle1;
                        index = i;
                    }
                }
            }

            VectDg res = new VectDg ();
            res[index] = 1;
            // If MakeOrtho returns false, res stays the chosen unit axis and is not made
            // orthogonal to this vector.
            res.MakeOrtho (this);
            res.Normalize ();
            return res;
        }

        /// <summary>
        /// Each component comes from Cs.Rand. A draw that IsZero treats as zero is replaced by a
        /// fixed vector, so the result is never that near-zero draw.
        /// </summary>
        public void MakeRandom ()
        {
            for (int i = 0; i < 3; i++)
            {
                m_v[i] = Cs.Rand ();
            }

            if (IsZero ())
            {
                Set (-0.2344, 0.9961, 0.192634);
            }
        }
    }
}
