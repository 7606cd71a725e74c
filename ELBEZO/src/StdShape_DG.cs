/*
 * Creates standard primitive entities in native code and returns them, with one factory method per
 * shape. Sizes go as doubles and points and vectors as SerialiserDouble buffers. Each returned
 * handle is wrapped in a new Entity_DG, or null when native code returns zero. The shapes match
 * StdShapeRef_DG, which builds into a caller-supplied entity instead of returning one.
 */
using System;

namespace ELBEZO
{
	internal class StdShape_DG : UnkPi, IStdShape_DG, IUnk
	{
		#region Constructors

		public StdShape_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region IStdShape_DG

		public IEntity_DG Cylinder ( double baseRadius, double topRadius, double height )
		{
			// Base radius, top radius and height pass in parameter order; a zero handle is the
			// only sign of failure, and no exception is raised here.
			var pCylinder = DgPi.DgPi_Ptr_Dbl3_121 ( "IStdShape_DG", m_iNative, "Cylinder", baseRadius, topRadius, height );
			if ( pCylinder == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pCylinder );
		}

		public IEntity_DG Disk ( double innerRadius, double outerRadius )
		{
			var pDisk = DgPi.DgPi_Ptr_Dbl2_122 ( "IStdShape_DG", m_iNative, "Disk", innerRadius, outerRadius );
			if ( pDisk == IntPtr.Zero ) {return null;}
			return new Entity_DG ( pDisk );
		}

		public IEntity_DG Sphere ( double radius )
		{
			// Sphere and Circle share the one-double call and differ only in the member name
			// string.
			var pSphere = DgPi.DgPi_Ptr_Dbl1_59 ( "IStdShape_DG", m_iNative, "Sphere", radius );
			if ( pSphere == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pSphere );
		}

		public IEntity_DG Box ( double width, double height, double length )
		{
			var pBox = DgPi.DgPi_Ptr_Dbl3_121 ( "IStdShape_DG", m_iNative, "Box", width, height, length );
			if ( pBox == IntPtr.Zero ) { return null;}
			return new Entity_DG ( pBox );
		}

		public IEntity_DG Torus ( double radius, double radiusTube )
		{
			var pTorus = DgPi.DgPi_Ptr_Dbl2_122 ( "IStdShape_DG", m_iNative, "Torus", radius, radiusTube );
			if ( pTorus == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pTorus );
		}

		public IEntity_DG Triangle ( PointDg pt0, PointDg pt1, PointDg pt2 )
		{
			// Each point is serialised into its own buffer before the call, and the buffer
			// pointers are all that native code receives.
			var pTriangle = DgPi.DgPi_Ptr_Ptr3_124 ( "IStdShape_DG", m_iNative, "Triangle", SerialiserDouble.Serialise ( pt0 ), SerialiserDouble.Serialise ( pt1 ), SerialiserDouble.Serialise ( pt2 ) );
			if ( pTriangle == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pTriangle );
		}

		public IEntity_DG Rectangle ( double width, double height )
		{
			var pRectangle = DgPi.DgPi_Ptr_Dbl2_122 ( "IStdShape_DG", m_iNative, "Rectangle", width, height );
			if ( pRectangle == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pRectangle );
		}

		public IEntity_DG Polygon ( PointDg pt0, PointDg pt1, PointDg pt2, PointDg pt3 )
		{
			// Polygon takes exactly four corner points, serialised in order from pt0 to pt3.
			var pPolygon = DgPi.DgPi_Ptr_Ptr4_125 ( "IStdShape_DG", m_iNative, "Polygon", SerialiserDouble.Serialise ( pt0 ), SerialiserDouble.Serialise ( pt1 ), SerialiserDouble.Serialise ( pt2 ), SerialiserDouble.Serialise ( pt3 ) );
			if ( pPolygon == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pPolygon );
		}

		public IEntity_DG Line ( PointDg pt0, PointDg pt1 )
		{
			var pLine = DgPi.DgPi_Ptr_Ptr2_123 ( "IStdShape_DG", m_iNative, "Line", SerialiserDouble.Serialise ( pt0 ), SerialiserDouble.Serialise ( pt1 ) );
			if ( pLine == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pLine );
		}

		public IEntity_DG LineInf ( PointDg origin, VectDg direction, bool ray )
		{
			// The ray flag is converted to 0 or 1 and placed before the origin and direction
			// buffers.
			var pLineInf = DgPi.DgPi_Ptr_Int1Ptr2_126 ( "IStdShape_DG", m_iNative, "LineInf", Convert.ToInt32 ( ray ), SerialiserDouble.Serialise ( origin ), SerialiserDouble.Serialise ( direction ) );
			if ( pLineInf == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pLineInf );
		}

		public IEntity_DG Circle ( double radius )
		{
			var pCircle = DgPi.DgPi_Ptr_Dbl1_59 ( "IStdShape_DG", m_iNative, "Circle", radius );
			if ( pCircle == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pCircle );
		}

		public IEntity_DG Arc ( double radius, double angle )
		{
			// Radius and angle are passed through unchanged, with no unit conversion on the
			// managed side.
			var pArc = DgPi.DgPi_Ptr_Dbl2_122 ( "IStdShape_DG", m_iNative, "Arc", radius, angle );
			if ( pArc == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pArc );
		}

		public IEntity_DG Ellipse ( double a, double b )
		{
			// a and b are passed unchanged; which axis each one names is settled by native code.
			var pEllipse = DgPi.DgPi_Ptr_Dbl2_122 ( "IStdShape_DG", m_iNative, "Ellipse", a, b );
			if ( pEllipse == IntPtr.Zero ) { return null; }
			return new Entity_DG ( pEllipse );
		}

		#endregion

	}
}
