/*
 * Represents a plane by an origin point and a normal vector and answers geometric queries against
 * it. Constructors given raw coordinates or vectors normalize the normal and throw
 * ArgumentException when it has zero length. The Origin and Normal setters store values unchecked,
 * and IsValid tests for a unit normal. Side, distance and projection queries rest on the product
 * of a point's offset from the origin with the normal, and overloads without a tolerance use
 * Cs.Tol. Transform methods change the origin and normal in place. Clone builds an IPlane_DG
 * through a new ObjGeneratorDg, and GetPlaneIntersection hands serialised planes to DgPi.
 */
using System;
using ELBEZO;

namespace TELTALIA
{
    public class PlaneDg
    {
        /// <summary>
        /// The default plane passes through a default PointDg with normal (0, 0, 1). The copying
        /// constructors chain here so that Copy has objects to write into.
        /// </summary>
        public PlaneDg() 
        {
            m_origin	= new PointDg();
            m_normal	= new VectDg(0.0, 0.0, 1.0);
        }

        public PlaneDg(PlaneDg plane) : this()
        {
            Copy(plane);
        }

        public PlaneDg(LineDg normal) : this()
        {
            Copy(normal);
            
			// A line's direction is taken as it is, so it must already have unit length; it is not
			// normalized here.
			if (m_normal.IsUnitary() == false )
			{
				throw new System.ArgumentException("Zero length direction in PlaneDg(LineDg)");
			}
        }

        public PlaneDg(double originX, double originY, double originZ,
            double nx, double ny, double nz) : this()
        {
            m_origin.Set(originX, originY, originZ);
            m_normal.Set(nx, ny, nz);
            
			if (! m_normal.Normalize() )
			{
				throw new System.ArgumentException("Zero length normal in PlaneDg(double...double)");
			}
        }

        public PlaneDg(double nx, double ny, double nz) : this()
        {
            m_origin = new PointDg();
            m_normal = new VectDg(nx, ny, nz);

            if (! m_normal.Normalize() )
			{
				throw new System.ArgumentException("Zero length normal in PlaneDg(double...double)");
			}
        }

        public PlaneDg(PointDg origin, VectDg normal)
        {
            m_origin			= origin;
            m_normal			= normal;
            if (origin == null || normal == null)
            {
                throw new System.ArgumentException("Null parameters in PlaneDg(PointDg,VectDg)");
			}

            // Normalize returns false for a zero vector, and that result is turned into an
            // ArgumentException.
            if (! m_normal.Normalize()) 
			{
				throw new System.ArgumentException("Zero length direction in PlaneDg(PointDg,VectDg)");
			}
        }

        public PlaneDg(VectDg normal)
		{
			m_origin = new PointDg();
			m_normal = normal;
			if (normal == null)
            {
                throw new System.ArgumentException("Null parameter in PlaneDg(VectDg)");
			}

            if (! m_normal.Normalize()) 
			{
				throw new System.ArgumentException("Zero length direction in PlaneDg(PointDg,VectDg)");
			}
		}

        /// <summary>
        /// Three points span the plane through pt0, and Init fails when they are collinear within
        /// Cs.Tol.
        /// </summary>
        public PlaneDg(PointDg pt0, PointDg pt1, PointDg pt2) : this()
        {
            if (! Init(pt0, pt1, pt2, Cs.Tol) ) 
			{
				throw new System.ArgumentException("collinear points in PlaneDg(PointDg,PointDg,PointDg)");
			}
        }

        public PlaneDg(IPlane_DG iPlane) : this()
        {
            Copy(iPlane);
        }

        public PlaneDg(bool random) : this()
        {
            if (random) MakeRandom();
        }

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

        public VectDg Normal
        {
            set
            {
                m_normal = value;
            }
            get
            {
                return m_normal;
            }
        }

        public LineDg GetNormalRay()
        {			
			return new LineDg(m_origin, m_normal);
        }

        public bool Init(PointDg pt0, PointDg pt1, PointDg pt2)
        {
			return Init(pt0, pt1, pt2, Cs.Tol);
        }

        /// <summary>
        /// The normal is the cross product of the edges pt0 to pt1 and pt0 to pt2, so its sign
        /// follows the point order: swapping pt1 and pt2 flips it. When normalizing fails, the
        /// origin and the cross product have already been stored.
        /// </summary>
        public bool Init(PointDg pt0, PointDg pt1, PointDg pt2, double tolerance)
        {
            if (m_origin == null)
            {
                m_origin = new PointDg();
            }

            m_origin = pt0; 
			
            VectDg v0 = pt0.GetOffsetVector(pt1);
            VectDg v1 = pt0.GetOffsetVector(pt2);

            if (m_normal == null)
            {
                m_normal = new VectDg();
            }
		
			m_normal = v0.CrossProduct(v1);

            return m_normal.Normalize(tolerance);
        }

        public void Copy(PlaneDg plane)
        {
            m_origin.Copy(plane.m_origin);
            m_normal.Copy(plane.m_normal);
        }

        public void Copy(LineDg line)
        {
			m_origin.Copy(line.Origin);
			m_normal.Copy(line.Direction);
        }

        public void Copy(IPlane_DG iPlane)
        {
            m_origin.Copy(iPlane.Origin);
            m_normal.Copy(iPlane.Normal);
        }

        /// <summary>
        /// Each call constructs a new ObjGeneratorDg, which starts the modules and fetches the
        /// generator again. The new plane is then assigned this plane's origin and normal.
        /// </summary>
        public IPlane_DG Clone()
        {
            var iGen = new ObjGeneratorDg();
            var iPlane = iGen.Create<IPlane_DG>();

            iPlane.Origin = m_origin;
            iPlane.Normal = m_normal;

            return iPlane;
        }

        public bool IsValid()
        {
            return m_normal.IsUnitary();
        }

        /// <summary>
        /// Moves the point by the offset from its foot on the normal line to the origin. For the
        /// plane z = 0 through (0, 0, 0), the point (3, 4, 5) has foot (0, 0, 5) and lands on (3,
        /// 4, 0).
        /// </summary>
        public PointDg GetPointProjection(PointDg point)
        {
			//nearest on normal
			VectDg vPointProjection = GetNormalRay().GetPointProjection(point).GetOffsetVector(m_origin);
			return point.GetOffset(vPointProjection);
        }

        public void ProjectPoint(ref PointDg point)
        {
			point = GetPointProjection(point); //no ref
        }

		public PointVsSurfaceLocation_DG GetPointLocation(PointDg point)
        {
            return GetPointLocation(point, Cs.Tol);
        }

        /// <summary>
        /// The tolerance is widened by 1.5 and compared with the signed offset along the normal.
        /// Within ten times that band, the offset is replaced by Dist with the same sign. With
        /// tolerance 0.001 the band is 0.0015, so an offset of 0.002 gives PositiveSide and -0.001
        /// gives Surface.
        /// </summary>
        private PointVsSurfaceLocation_DG GetPointLocation(PointDg point, double tolerance)
        {
            tolerance *= 1.5;
            double prod = m_origin.GetOffsetVector(point).Product(m_normal);
            if ( System.Math.Abs(prod) < 10.0*tolerance)
            {
                double distAbs = Dist(point);
                prod = prod >= 0.0 ? distAbs : -distAbs;
            }

            if (prod < - tolerance)
            {
                return PointVsSurfaceLocation_DG.NegativeSide;
            }
            else if (prod > tolerance)
            {
                return PointVsSurfaceLocation_DG.PositiveSide;
            }
            
			return PointVsSurfaceLocation_DG.Surface;
        }

        public CurveVsSurfaceLocation_DG GetLineLocation(LineDg line)
        {
            return GetLineLocation(line, Cs.Tol);
        }

        /// <summary>
        /// A direction that is not orthogonal to the normal must cross the plane. Otherwise the
        /// line is parallel and takes the side of its origin, or Surface when the origin lies on
        /// the plane.
        /// </summary>
        public CurveVsSurfaceLocation_DG GetLineLocation(LineDg line, double tolerance)
        {
			// the line is not parallel to the plane then intersects
			if ( ! m_normal.IsOrtho(line.Direction, tolerance) )
			{
				return CurveVsSurfaceLocation_DG.Intersection;
			}
			
			// the line is contained into the plane 
			// or is parallel to the plane but is not contained into
			PointVsSurfaceLocation_DG plocation = GetPointLocation(line.Origin, tolerance);
			if (plocation == PointVsSurfaceLocation_DG.NegativeSide)
            {
                return CurveVsSurfaceLocation_DG.NegativeSide;
            }
            else if ( plocation == PointVsSurfaceLocation_DG.PositiveSide)
            {
                return CurveVsSurfaceLocation_DG.PositiveSide;
            }
			
			return CurveVsSurfaceLocation_DG.Surface;
        }

        public bool IsPointIncident(PointDg point)
        {
            return IsPointIncident(point, Cs.Tol);
        }

        public bool IsPointIncident(PointDg point, double tolerance)
        {
            return GetPointLocation(point, tolerance) == PointVsSurfaceLocation_DG.Surface;
        }

        public bool IsVectorCoplanar(VectDg v)
        {
			return IsVectorCoplanar(v, Cs.Tol);
        }

        public bool IsVectorCoplanar(VectDg v, double tolerance)
        {
            return m_normal.IsOrtho(v, tolerance);
        }

        public double Dist(PointDg point)
        {
            return System.Math.Abs(m_origin.GetOffsetVector(point).Product(m_normal));
        }

        public double Dist(PointDg point, out PointDg pointThis)
        {
			PointDg pointOut;

			LineDg lineNormalRay = GetNormalRay();
            lineNormalRay.Dist(point, out pointOut); //no ref

			VectDg vDelta = pointOut.GetOffsetVector(m_origin);

            pointThis = point + vDelta;
            
			return (m_origin.Dist(pointOut));
        }

        public bool Is(double originX, double originY, double originZ, double nx, double ny, double nz)
        {
            return Is(originX, originY, originZ, nx, ny, nz, Cs.Tol);
        }

        public bool Is(double originX, double originY, double originZ, double nx, double ny, double nz, double tolerance)
        {
            if (! m_origin.Is(originX, originY, originZ, tolerance))
                return false;
 
            return m_normal.Is(nx, ny, nz, tolerance);
        }

        /// <summary>
        /// The normals may point either way as long as they are collinear, and the other origin
        /// only has to lie on this plane. A second description of the same plane with a different
        /// origin therefore still matches.
        /// </summary>
        public bool IsSameGeometric(PlaneDg plane)
        {
			if (! m_normal.IsCollinear(plane.m_normal)) //not parallel
			{
				return false;
			}

			//also
			return this.IsPointIncident(plane.m_origin);
		}

        public bool IsSameGeometric(PlaneDg plane, double tolerance )
        {
			if (! m_normal.IsCollinear(plane.m_normal, tolerance)) //not parallel
			{
				return false;
			}

			//also
			return IsPointIncident(plane.m_origin, tolerance);
		}

        public bool IsSame(PlaneDg plane)
        {
			return IsSame(plane, Cs.Tol);
		}

        /// <summary>
        /// Stricter than IsSameGeometric: the normal and the origin must both match, so two
        /// descriptions of one plane with different origins differ here.
        /// </summary>
        public bool IsSame(PlaneDg plane, double tolerance)
        {
			if (! m_normal.IsSame(plane.m_normal, tolerance) ) //not parallel
			{
				return false;
			}

			return m_origin.IsSame(plane.m_origin, tolerance);
		}

        public bool IsParallel(PlaneDg plane)
        {
			return IsParallel(plane, Cs.Tol);
        }

        public bool IsParallel(PlaneDg plane, double tolerance)
        {
            return m_normal.IsCollinear(plane.m_normal, tolerance);
        }

        public bool IsOrtho(VectDg v)
        {
            return IsOrtho(v, Cs.Tol);
        }

        /// <summary>
        /// True when v is collinear with the normal, that is, when v is perpendicular to the plane;
        /// IsCoplanar tests the opposite relation.
        /// </summary>
        public bool IsOrtho(VectDg v, double tolerance)
        {
            return m_normal.IsCollinear(v, tolerance);
        }

        public bool IsCoplanar(VectDg v)
        {
            return IsCoplanar(v, Cs.Tol);
        }

        public bool IsCoplanar(VectDg v, double tolerance)
        {
            return m_normal.IsOrtho(v, tolerance);
        }

        public bool GetLineIntersection(LineDg line, out PointDg pointIntersection, out double paramLine)
        {
			return GetLineIntersection(line, out pointIntersection, out paramLine, Cs.Tol);
        }

        /// <summary>
        /// The parameter is the normal's product with the offset from the line origin to the plane
        /// origin, divided by its product with the direction. For the plane z = 0 and a line from
        /// (0, 0, 2) with direction (0, 0, -1), this is -2 / -1 = 2. A denominator below the
        /// tolerance means the line is parallel, which gives false, a default point and parameter
        /// 0.
        /// </summary>
        public bool GetLineIntersection(LineDg line,  out PointDg pointIntersection, out double paramLine, double tolerance)
        {
			VectDg orVector = line.Origin.GetOffsetVector(m_origin);

			double num = m_normal.Product(orVector);
			double den = m_normal.Product(line.Direction);

            paramLine = 0.0;
			// line parallel to plane
			if (System.Math.Abs(den) < tolerance)
			{
                pointIntersection = new PointDg();
				return false;
			}

			paramLine = num / den; //parametro sulla linea
			pointIntersection = line.GetPoint(paramLine);
			return true;
        }

        public LineDg GetPlaneIntersection(PlaneDg plane)
		{
			// Both planes are serialised into unmanaged buffers, which are freed only after the
			// native call has returned; the line comes back through DeSerialiseLineDg.
			nint piPlane0 = SerialiserDouble.Serialise(this);
			nint piPlane1 = SerialiserDouble.Serialise(plane);

			nint piLine = DgPi.DgPi_Ptr_Ptr1_36(s_className, piPlane0, "GetPlaneIntersection", piPlane1);

			System.Runtime.InteropServices.Marshal.FreeCoTaskMem(piPlane0);
			System.Runtime.InteropServices.Marshal.FreeCoTaskMem(piPlane1);

			return SerialiserDouble.DeSerialiseLineDg(piLine, true);
		}

		/// <summary>
		/// Subtracting the normal's projection of v leaves the part of v that lies in the plane.
		/// </summary>
		public VectDg GetVectorProjection(VectDg v)
        {
            VectDg normalPart = m_normal.GetVectorProjection(v);
            return v - normalPart;
        }

		// decompose v in normal and coplanar components
        public void GetVectorDecomposition(VectDg v, out VectDg normalPart, out VectDg coplanarPart)
        {
			normalPart	 = m_normal.GetVectorProjection(v);
            coplanarPart = v - normalPart;
        }

        /// <summary>
        /// The origin is rotated about the axis line, while the normal, being a direction, turns
        /// about the axis direction only.
        /// </summary>
        public void Rotate(LineDg axis, double angle)
        {
			axis.RotatePoint(ref m_origin, angle);
			m_normal.Rotate(axis.Direction, angle);
        }

		// translate of dist along normal
		public void Offset(double dist)
		{
			// The distance scales the normal, so the origin moves exactly dist only while the
			// normal has unit length.
			VectDg offsetVector = dist * m_normal;
			m_origin.Offset(offsetVector);
		}

        public void Translate(double dx, double dy, double dz)
        {
			m_origin.Translate(dx,dy,dz);
        }

        public void Translate(VectDg offset)
        {
            m_origin.Translate(offset); //in-place
        }

        /// <summary>
        /// Reflects through the point's foot on the plane: the offset from the point to the foot is
        /// applied once more from the foot. Across z = 0, (3, 4, 5) becomes (3, 4, -5).
        /// </summary>
        public void Mirror(ref PointDg point)
        {
			PointDg ptProj = GetPointProjection(point);
			VectDg projInv = point.GetOffsetVector(ptProj); //inverted

            point = ptProj.GetOffset(projInv);
        }

        public void MirrorVector(ref VectDg v)
        {
			VectDg normalPart = new VectDg();
            VectDg coplanarPart = new VectDg();
			GetVectorDecomposition(v, out normalPart, out coplanarPart);

            // Keeping the in-plane part and negating the normal part mirrors the vector, and the
            // plane's position plays no part.
            v = coplanarPart - normalPart;
        }

        public void MirrorLine(ref LineDg line)
        {
            // Origin and Direction are copied into locals because properties cannot be passed by
            // ref, and the results are then written back.
            PointDg linePoint = line.Origin;
            Mirror(ref linePoint);
            //modifica stato
            line.Origin = linePoint;

            VectDg lineDir = line.Direction;  //copy
            MirrorVector(ref lineDir);

            line.Direction = lineDir;
        }

        public void MakeRandom()
		{
			m_origin.MakeRandom();
			m_normal.MakeRandom();

			// The random normal is rescaled to unit length, as the normalizing constructors
			// require.
			m_normal.Normalize();
		}
        
        private PointDg		m_origin;
        private VectDg		m_normal;
		
        private const string s_className = "PlaneDg";
    } // class PlaneDg
}
