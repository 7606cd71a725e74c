/*
 * Wraps a native box handle and forwards its queries and edits to DgPi with the interface name,
 * this object's native pointer and a method name. Points, ranges and vectors cross the boundary as
 * serialised double buffers. Out parameters work by serialising a default buffer, letting the
 * native call write into it, then deserialising it. Integer results become booleans by comparing
 * with zero, and returned object pointers become new wrappers, or null when zero. BoxEnum presents
 * the box as its three per-axis ranges through GetRange.
 */
using System;

namespace ELBEZO
{
	internal class Box_DG : UnkPi, IBox_DG
	{
		public Box_DG(nint iNative) : base(iNative)
		{
		}
		public IFrame_DG? Location
		{
			get
			{
				nint location = DgPi.DgPi_Ptr_Voi1_0("IBox_DG", m_iNative, "GetLocation");
				if (location == IntPtr.Zero)
				{
					return null;
				}
				return new Frame_DG(location);
			}
			set
			{
				DgPi.DgPi_Voi_Ptr1_32("IBox_DG", m_iNative, "SetLocation", (value as Frame_DG).Handle());
			}
		}
		public void Init(double minx, double maxx, double miny, double maxy, double minz, double maxz)
		{
			DgPi.DgPi_Voi_Dbl6_150("IBox_DG", m_iNative, "Init", minx, maxx, miny, maxy, minz, maxz);
		}
		public void GetRange(int axis, out double min, out double max)
		{
			// A two-element zero buffer is handed to the native side, which writes min then max
			// into it. The buffer is read back as two doubles and deconstructed into the out
			// parameters in that order.
			nint rangeBuffer = SerialiserDouble.Serialise(new double[] { 0, 0 });
			DgPi.DgPi_Voi_Int1Ptr1_35("IBox_DG", m_iNative, "GetRange", axis, rangeBuffer);
			(min, max) = SerialiserDouble.DeSerialiseIntPtr<double>(rangeBuffer, 2, true);
		}
		public RangeDg GetRange(int axis)
		{
			return SerialiserDouble.DeSerialiseRangeDg(DgPi.DgPi_Ptr_Int1_34("IBox_DG", m_iNative, "GetRange1", axis), true)!;
		}
		public void SetRange(int axis, double min, double max)
		{
			DgPi.DgPi_Voi_Int1Dbl2_72("IBox_DG", m_iNative, "SetRange", axis, min, max);
		}
		public void SetRange(int axis, RangeDg range)
		{
			DgPi.DgPi_Voi_Int1Ptr1_35("IBox_DG", m_iNative, "SetRange1", axis, SerialiserDouble.Serialise(range));
		}
		public void SetAll(double min, double max)
		{
			DgPi.DgPi_Voi_Dbl2_58("IBox_DG", m_iNative, "SetAll", min, max);
		}
		public double GetLimit(int axis, bool min)
		{
			// The min flag selects which end of the axis range is read, sent as 1 for true and 0
			// for false.
			return DgPi.DgPi_Dbl_Int2_110("IBox_DG", m_iNative, "GetLimit", axis, min ? 1 : 0);
		}
		public bool IsEmpty()
		{
			return DgPi.DgPi_Int_Voi1_31("IBox_DG", m_iNative, "IsEmpty") != 0;
		}
		public void SetEmpty()
		{
			DgPi.DgPi_Voi_Voi1_15("IBox_DG", m_iNative, "SetEmpty");
		}
		public bool IsIn(PointDg point, double tolerance)
		{
			return DgPi.DgPi_Int_Dbl1Ptr1_56("IBox_DG", m_iNative, "IsIn", tolerance, SerialiserDouble.Serialise(point)) != 0;
		}
		public bool IsIn(double x, double y, double z, double tolerance)
		{
			return DgPi.DgPi_Int_Dbl4_151("IBox_DG", m_iNative, "IsIn1", x, y, z, tolerance) != 0;
		}
		public int GetPointLocation(PointDg point, double tolerance)
		{
			// Uses the same native signature as IsIn, but returns the raw integer result instead
			// of testing it against zero.
			return (int)DgPi.DgPi_Int_Dbl1Ptr1_56("IBox_DG", m_iNative, "GetPointLocation", tolerance, SerialiserDouble.Serialise(point));
		}
		public void Include(PointDg point)
		{
			DgPi.DgPi_Voi_Ptr1_32("IBox_DG", m_iNative, "Include", SerialiserDouble.Serialise(point));
		}
		public void Include(double x, double y, double z)
		{
			DgPi.DgPi_Voi_Dbl3_42("IBox_DG", m_iNative, "Include1", x, y, z);
		}
		public void Expand(double by)
		{
			DgPi.DgPi_Voi_Dbl1_44("IBox_DG", m_iNative, "Expand", by);
		}
		public void Translate(double vx, double vy, double vz)
		{
			DgPi.DgPi_Voi_Dbl3_42("IBox_DG", m_iNative, "Translate", vx, vy, vz);
		}
		public PointDg GetCentre()
		{
			return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("IBox_DG", m_iNative, "GetCentre"), true)!;
		}
		public PointDg GetCorner(int index)
		{
			return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int1_34("IBox_DG", m_iNative, "GetCorner", index), true)!;
		}
		public PointDg GetPoint(PointDg ratiosAt)
		{
			return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IBox_DG", m_iNative, "GetPoint", SerialiserDouble.Serialise(ratiosAt)), true)!;
		}
		public PointDg GetRatios(PointDg point)
		{
			return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("IBox_DG", m_iNative, "GetRatios", SerialiserDouble.Serialise(point)), true)!;
		}
		public double GetSize(int axis)
		{
			return DgPi.DgPi_Dbl_Int1_47("IBox_DG", m_iNative, "GetSize", axis);
		}
		public double GetMaxSize(bool maxNotMin)
		{
			return DgPi.DgPi_Dbl_Int1_47("IBox_DG", m_iNative, "GetMaxSize", maxNotMin ? 1 : 0);
		}
		public double GetDiagonalLength()
		{
			return DgPi.DgPi_Dbl_Voi1_41("IBox_DG", m_iNative, "GetDiagonalLength");
		}
		public double GetVolume()
		{
			return DgPi.DgPi_Dbl_Voi1_41("IBox_DG", m_iNative, "GetVolume");
		}
		public IPlane_DG? GetPlane(int axis, bool min)
		{
			nint plane = DgPi.DgPi_Ptr_Int2_109("IBox_DG", m_iNative, "GetPlane", axis, min ? 1 : 0);
			if (plane == IntPtr.Zero)
			{
				return null;
			}
			return new Plane_DG(plane);
		}
		public double GetDist(PointDg point)
		{
			return DgPi.DgPi_Dbl_Ptr1_46("IBox_DG", m_iNative, "GetDist", SerialiserDouble.Serialise(point));
		}
		public double GetDist(PointDg point, out PointDg pointNearest)
		{
			// The buffer starts as a default PointDg and is filled by the native GetDist1 call,
			// then deserialised into pointNearest. The distance comes back as the call's return
			// value.
			nint nearestBuffer = SerialiserDouble.Serialise(new PointDg());
			var result = DgPi.DgPi_Dbl_Ptr2_61("IBox_DG", m_iNative, "GetDist1", SerialiserDouble.Serialise(point), nearestBuffer);
			pointNearest = SerialiserDouble.DeSerialisePointDg(nearestBuffer, true)!;
			return result;
		}
		public double GetDistBox(IBox_DG box)
		{
			if (box == null)
			{
				throw new ArgumentNullException(nameof(box));
			}
			return DgPi.DgPi_Dbl_Ptr1_46("IBox_DG", m_iNative, "GetDistBox", (box as Box_DG).Handle());
		}
		public int GetLineIntersection(ILine_DG line, out RangeDg uInside)
		{
			if (line == null)
			{
				throw new ArgumentNullException(nameof(line));
			}
			// A default RangeDg buffer is filled natively and deserialised after the call, and the
			// integer result is passed back unchanged.
			nint uInsideBuffer = SerialiserDouble.Serialise(new RangeDg());
			var result = DgPi.DgPi_Int_Ptr2_45("IBox_DG", m_iNative, "GetLineIntersection", (line as Line_DG).Handle(), uInsideBuffer);
			uInside = SerialiserDouble.DeSerialiseRangeDg(uInsideBuffer, true)!;
			return (int)result;
		}
		public void Copy(IBox_DG box)
		{
			if (box == null)
			{
				throw new ArgumentNullException(nameof(box));
			}
			DgPi.DgPi_Voi_Ptr1_32("IBox_DG", m_iNative, "Copy", (box as Box_DG).Handle());
		}
		/// <summary>
		/// Unlike Copy, which passes another box's handle to this object's native Copy method,
		/// Clone gets a new native object wrapped in a separate Box_DG, or null for a zero pointer.
		/// </summary>
		public IBox_DG? Clone()
		{
			nint clone = DgPi.DgPi_Ptr_Voi1_0("IBox_DG", m_iNative, "Clone");
			if (clone == IntPtr.Zero)
			{
				return null;
			}
			return new Box_DG(clone);
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new BoxEnum(this);
		}
	}

	/// <summary>
	/// A foreach over a Box_DG yields one RangeDg per axis, three items for axis indices 0, 1 and
	/// 2.
	/// </summary>
	internal class BoxEnum : System.Collections.IEnumerator
	{
		private Box_DG m_o;
		private int m_ind = -1;

		public BoxEnum(Box_DG o)
		{
			m_o = o;
		}

		/// <summary>
		/// Increments first, so successive calls give indices 0, 1 and 2 returning true, then 3
		/// returning false. Later calls keep incrementing and stay false.
		/// </summary>
		public bool MoveNext()
		{
			m_ind++;
			return m_ind < 3;
		}

		public void Reset()
		{
			m_ind = -1;
		}

		/// <summary>
		/// Each read calls GetRange on the box, so the range is fetched from the native side every
		/// time rather than cached.
		/// </summary>
		object System.Collections.IEnumerator.Current => m_o.GetRange(m_ind);
	}
}
