/*
 * Represents an axis-aligned box as three RangeDg intervals, with index 0, 1 and 2 standing for x,
 * y and z, and adds tuple deconstruction for arrays. Most box operations loop over the three axes
 * and hand each coordinate to the matching range, so the box follows whatever RangeDg does with
 * empty or unlimited limits. Corners and points are addressed through per-axis ratios:
 * GetCornerRatios turns a corner into a ratio point, and GetPoint turns ratios into coordinates.
 * Distance, line intersection and plane location instead serialise the box into unmanaged memory,
 * call the native DgPi entry points and free the buffers afterwards.
 */
using System;
using TELTALIA;

namespace ELBEZO
{
    /// <summary>
    /// Lets an array be unpacked with tuple syntax, such as var (x, y, z) = arr. Elements past the
    /// requested count are ignored, and an array that is too short throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static class ArrayExtensions
    {
        public static void Deconstruct<T>(this T[] array, out T x, out T y, out T z)
        {
            if (array.Length < 3) throw new ArgumentOutOfRangeException(nameof(array), "array doesn't have enough elements");
            (x, y, z) = (array[0], array[1], array[2]);
        }
        /// <summary>
        /// The overloads for two to five targets differ only in the minimum length they check.
        /// </summary>
        public static void Deconstruct<T>(this T[] array, out T A, out T B, out T C, out T D, out T E)
        {
            if (array.Length < 5) throw new ArgumentOutOfRangeException(nameof(array), "array doesn't have enough elements");
            (A, B, C, D, E) = (array[0], array[1], array[2], array[3], array[4]);
        }
        public static void Deconstruct<T>(this T[] array, out T A, out T B, out T C, out T D)
        {
            if (array.Length < 4) throw new ArgumentOutOfRangeException(nameof(array), "array doesn't have enough elements");
            (A, B, C, D) = (array[0], array[1], array[2], array[3]);
        }
        public static void Deconstruct<T>(this T[] array, out T x, out T y)
        {
            if (array.Length < 2) throw new ArgumentOutOfRangeException(nameof(array), "array doesn't have enough elements");
            (x, y) = (array[0], array[1]);
        }
    }
    public class BoxDg
    {
        /// <summary>
        /// Allocates a fresh array holding three new RangeDg objects. Every constructor calls this
        /// first, because the constructors and Copy write Min and Max into existing range objects
        /// rather than creating them.
        /// </summary>
        private void Construct()
        {
            m_range = new RangeDg[3];
            for(byte i=0; i < 3; ++i)
            {
                m_range[i] = new RangeDg();
            }
        }
        /// <summary>
        /// Slot 0 is x, 1 is y and 2 is z, matching the parameter order of the six-value
        /// constructor.
        /// </summary>
        private RangeDg[] m_range = new RangeDg[3];
        public BoxDg() 
        {
            Construct();
        }
        /// <summary>
        /// Construct runs first so this box gets its own three ranges, and values are then copied
        /// into them through RangeDg.Copy; a null box throws.
        /// </summary>
        public BoxDg(BoxDg box) // Copy Constructor
        {
            Construct();
            Copy(box);
        }
        public BoxDg(double minx, double maxx, double miny, double maxy, double minz, double maxz)
        {
            Construct();
            m_range[0].Min = minx;
            m_range[0].Max = maxx;
            m_range[1].Min = miny;
            m_range[1].Max = maxy;
            m_range[2].Min = minz;
            m_range[2].Max = maxz;
        }
        /// <summary>
        /// Only Min and Max are read from the arguments and written into this box's own ranges, so
        /// later changes to the argument ranges do not reach the box.
        /// </summary>
        public BoxDg(RangeDg rangeX, RangeDg rangeY, RangeDg rangeZ)
        {
            Construct();
            m_range[0].Min = rangeX.Min;
            m_range[0].Max = rangeX.Max;
            m_range[1].Min = rangeY.Min;
            m_range[1].Max = rangeY.Max;
            m_range[2].Min = rangeZ.Min;
            m_range[2].Max = rangeZ.Max;
        }
        /// <summary>
        /// With false the box keeps the default ranges from Construct; with true each axis is
        /// filled by RangeDg.MakeRandom.
        /// </summary>
        public BoxDg(bool random)
        {
            Construct();
            if (random)
                MakeRandom();
        }
        public void Copy(BoxDg box)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Copy(box.m_range[i]);
            }
        }
        /// <summary>
        /// The getter returns the stored element itself and the setter replaces the slot, unlike
        /// SetRange, which writes into the existing range through Set or Copy; an index outside
        /// 0..2 throws IndexOutOfRangeException.
        /// </summary>
        public RangeDg this[int index]
        {
            get { return m_range[index]; }
            set { m_range[index] = value; }
        }
        public RangeDg GetRange(int axis)
        {
            return m_range[axis];
        }
        public void SetRange(int axis, double min, double max)
        {
            m_range[axis].Set(min, max);
        }
        public void SetRange(int axis, RangeDg rg)
        {
            m_range[axis].Copy(rg);
        }
        public void SetAllRanges(double min, double max)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Set(min, max);
            }
        }
        /// <summary>
        /// Empties every axis, although IsEmpty needs only one empty axis to report true.
        /// </summary>
        public void SetEmpty()
        {
            m_range[0].SetEmpty();
            m_range[1].SetEmpty();
            m_range[2].SetEmpty();
        }
        /// <summary>
        /// Each axis moves independently: the point at ratios[i] along range i is brought to
        /// target[i] by RangeDg.MovePointTo, using the same ratio convention as GetCornerRatios.
        /// </summary>
        public void MovePointTo(PointDg ratios, PointDg target)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].MovePointTo(ratios[i], target[i]);
            }
        }
        public void MoveCenterTo(PointDg pt)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].MoveCenterTo(pt[i]);
            }
        }
        /// <summary>
        /// Turns the corner into a ratio point, for example bottomRightFront into (1, 0, 1), and
        /// then makes the same per-axis move as MovePointTo with pt as the target.
        /// </summary>
        public void MoveCornerTo(BoxCorner corner, PointDg pt)
        {
            PointDg ratios = GetCornerRatios(corner);
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].MovePointTo(ratios[i], pt[i]);
            }
        }
        public void Expand(double by)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Expand(by);
            }
        }
        /// <summary>
        /// Scales about the box's own center: each axis length is multiplied by ratio and handed to
        /// SetLengthKeepCenter, so a range of length 4 with ratio 0.5 is given a new length of 2.
        /// </summary>
        public void Scale(double ratio)
        {
            for (byte i = 0; i < 3; ++i)
            {
                double length = m_range[i].GetLength();
                double newLength = ratio * length;
                m_range[i].SetLengthKeepCenter(newLength);
            }
        }
        /// <summary>
        /// Unlike Scale(ratio), the fixed point here is center, with center[i] used on axis i.
        /// </summary>
        public void Scale(double ratio, PointDg center)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Scale(ratio, center[i]);
            }
        }
        /// <summary>
        /// Same as the overload above, but with a separate ratio per axis, read as ratios[0] to
        /// ratios[2].
        /// </summary>
        public void Scale(T2DDg ratios, PointDg center)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Scale(ratios[i], center[i]);
            }
        }
        public void Include(PointDg pt)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Include(pt[i]);
            }
        }
        /// <summary>
        /// Each axis range of box is passed to the matching RangeDg.Include through the indexer; a
        /// null box throws.
        /// </summary>
        public void Include(BoxDg box)
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].Include(box[i]);
            }
        }
        /// <summary>
        /// RangeDg.Intersect is called on all three axes even after one returns false, so every
        /// axis is processed; the result is true only when all three return true.
        /// </summary>
        public bool Intersect(BoxDg box)
        {
            bool isIntersect = true;
            for (byte i = 0; i < 3; ++i)
            {
                if (!m_range[i].Intersect(box.m_range[i]))
                    isIntersect = false;
            }
            return isIntersect;
        }
        /// <summary>
        /// Works on a copy made by the copy constructor, so this box is not touched, and the copy
        /// is returned whatever Intersect reports.
        /// </summary>
        public BoxDg GetIntersection(BoxDg box)
        {
            BoxDg tb = new BoxDg(this);
            tb.Intersect(box);
            return tb;
        }
        /// <summary>
        /// When min is true, index 0 is passed to RangeDg.GetLimit; when it is false, index 1 is
        /// passed.
        /// </summary>
        public double GetLimit(int axis, bool min)
        {
            return m_range[axis].GetLimit(min ? 0 : 1);
        }
        /// <summary>
        /// Each ratio is converted on its own axis by GetPointAtRatio; GetCornerRatios supplies 0
        /// and 1 for the two ends of each axis.
        /// </summary>
        public PointDg GetPoint(double r0, double r1, double r2)
        {
            return new PointDg(m_range[0].GetPointAtRatio(r0),
                                m_range[1].GetPointAtRatio(r1),
                                m_range[2].GetPointAtRatio(r2));
        }
        public PointDg GetPoint(PointDg ratios)
        {
            return GetPoint(ratios[0], ratios[1], ratios[2]);
        }
        /// <summary>
        /// Works as the per-axis inverse of GetPoint(PointDg): each coordinate is turned back into
        /// a ratio by RangeDg.GetRatio.
        /// </summary>
        public PointDg GetRatios(PointDg point)
        {
            PointDg result = new PointDg();
            for (byte i = 0; i < 3; ++i)
            {
                result[i] = GetRange(i).GetRatio(point[i]);
            }
            return result;
        }
        public PointVsSolidLocation_DG GetPointLocation(PointDg point)
        {
            return GetPointLocation(point, Cs.Tol);
        }
        /// <summary>
        /// Classifies in order: a point not in the closed box within tolerance gives Outside, and a
        /// point strictly inside gives Open; only boundary points reach the per-axis count below.
        /// </summary>
        public PointVsSolidLocation_DG GetPointLocation(PointDg point, double tolerance)
        {
            if (!IsIn(point, tolerance))
                return PointVsSolidLocation_DG.Outside;
            if (IsInOpen(point, tolerance))
                return PointVsSolidLocation_DG.Open;
            RangeLocation[] loc = new RangeLocation[3];
            for (byte i = 0; i < 3; ++i)
            {
                loc[i] = m_range[i].GetPointLocation(point[i], tolerance);
            }
            // The number of axes whose RangeLocation is Interval picks the kind: zero gives
            // Vertex, one gives Edge, and two or more fall through to Face.
            int nIntervals = 0;
            for (byte i = 0; i < 3; ++i)
                if (loc[i] == RangeLocation.Interval)
                    nIntervals++;
            if (nIntervals == 0)
                return PointVsSolidLocation_DG.Vertex;
            if (nIntervals == 1)
                return PointVsSolidLocation_DG.Edge;
            return PointVsSolidLocation_DG.Face;
        }
        /// <summary>
        /// Returns a default RectangleDg when either axis is outside 0..2 or both axes are the
        /// same; otherwise the rectangle is built from the two ranges with axis0 first, so (0, 2)
        /// gives the x–z section.
        /// </summary>
        public RectangleDg GetCrossSection(int axis0, int axis1)
        {
            RectangleDg res = new RectangleDg();
            if (axis0 < 0 || axis0 >= 3)
                return res;
            if (axis1 < 0 || axis1 >= 3)
                return res;
            if (axis0 == axis1)
                return res;
            return new RectangleDg(m_range[axis0], m_range[axis1]);
        }
        public PointDg GetCenter()
        {
            return new PointDg(m_range[0].GetCenter(),
                                m_range[1].GetCenter(),
                                m_range[2].GetCenter());
        }
        public PointDg GetDimensions()
        {
            PointDg result = new PointDg();
            for (byte i = 0; i < 3; ++i)
            {
                result[i] = m_range[i].GetLength();
            }
            return result;
        }
        public double GetDimension(int axis)
        {
            return m_range[axis].GetLength();
        }
        /// <summary>
        /// Starts from 0, so the result is never negative; when every length is 0 or less, the
        /// result is 0.
        /// </summary>
        public double GetMaxDimension()
        {
            double result = 0;
            for (byte i = 0; i < 3; ++i)
            {
                double d = m_range[i].GetLength();
                if (d > result)
                    result = d;
            }
            return result;
        }
        /// <summary>
        /// Starts from Cs.Inf (1e100), so a length at or above that value leaves the result at
        /// Cs.Inf.
        /// </summary>
        public double GetMinDimension()
        {
            double result = Cs.Inf;
            for (byte i = 0; i < 3; ++i)
            {
                double d = m_range[i].GetLength();
                if (d < result)
                    result = d;
            }
            return result;
        }
        /// <summary>
        /// The int is cast to BoxCorner without a range check, so any value that matches none of
        /// the seven checks in GetCornerRatios ends up at ratios (0, 1, 1).
        /// </summary>
        public PointDg GetCorner(int corner)
        {
            return GetCorner((BoxCorner) corner);
        }
        public PointDg GetCorner(BoxCorner corner)
        {
            PointDg ratios = GetCornerRatios(corner);
            return GetPoint(ratios);
        }
        /// <summary>
        /// Ratio 0 or 1 on each axis selects one end: left/right on x, bottom/top on y and
        /// back/front on z, as the seven checks show; the final return covers the remaining corner
        /// and any value not listed.
        /// </summary>
        public PointDg GetCornerRatios(BoxCorner corner)
        {
            if (corner == BoxCorner.bottomLeftBack)
                return new PointDg(0, 0, 0);
            if (corner == BoxCorner.bottomRightBack)
                return new PointDg(1, 0, 0);
            if (corner == BoxCorner.topRightBack)
                return new PointDg(1, 1, 0);
            if (corner == BoxCorner.topLeftBack)
                return new PointDg(0, 1, 0);
            if (corner == BoxCorner.bottomLeftFront)
                return new PointDg(0, 0, 1);
            if (corner == BoxCorner.bottomRightFront)
                return new PointDg(1, 0, 1);
            if (corner == BoxCorner.topRightFront)
                return new PointDg(1, 1, 1);
            return new PointDg(0, 1, 1);
        }
        /// <summary>
        /// Multiplies the three lengths, so dimensions 2, 3 and 4 give 24, and a zero length on any
        /// axis gives 0.
        /// </summary>
        public double GetVolume()
        {
            double result = 1;
            for (byte i = 0; i < 3; ++i)
            {
                result *= m_range[i].GetLength();
            }
            return result;
        }
        /// <summary>
        /// An empty box returns a new default RangeDg. Otherwise all eight corners, b from 0 to 7
        /// through GetCorner(int), are projected onto the line, and each parameter is passed to
        /// rg.Include.
        /// </summary>
        public RangeDg GetProjectionToLine(LineDg line)
        {
            RangeDg rg = new RangeDg();
            if(IsEmpty())
            {
                return rg;
            }
            for (byte b = 0; b < 8; ++b)
            {
                PointDg corner = GetCorner(b);
                double param = line.ProjectPoint(ref corner);
                rg.Include(param);
            }
            return rg;
        }
        /// <summary>
        /// Serialises the box and the line to unmanaged buffers and lets the native
        /// BoxDg.GetLineIntersection compute the result. Both input buffers are freed only after
        /// that call returns, since the native side reads them, and the returned buffer is then
        /// read into a RangeDg.
        /// </summary>
        public RangeDg GetLineIntersection(LineDg line)
        {
            IntPtr ptrBox = SerialiserDouble.Serialise(this);
            IntPtr ptrLine = SerialiserDouble.Serialise(line);
            IntPtr ptrRes = DgPi.DgPi_Ptr_Ptr1_36("BoxDg", ptrBox, "GetLineIntersection", ptrLine);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrBox);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrLine);
            return SerialiserDouble.DeSerialiseRangeDg(ptrRes);
        }
        /// <summary>
        /// Checks axis by axis with RangeDg.Is and returns false at the first axis whose check
        /// fails.
        /// </summary>
        public bool Is(double xmin, double xmax, double ymin, double ymax, double zmin, double zmax, 
                        double tolerance)
        {
            if(!m_range[0].Is(xmin, xmax, tolerance))
                return false;
            if (!m_range[1].Is(ymin, ymax, tolerance))
                return false;
            if (!m_range[2].Is(zmin, zmax, tolerance))
                return false;
            return true;
        }
        /// <summary>
        /// A single empty axis is enough to make the whole box report empty.
        /// </summary>
        public bool IsEmpty()
        {
            for (byte i = 0; i < 3; ++i)
            {
                if (m_range[i].IsEmpty())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false as soon as any axis is unlimited.
        /// </summary>
        public bool IsFinite()
        {
            for (int i = 0; i < 3; ++i)
            {
                if (m_range[i].IsUnlimited())
                    return false;
            }
            return true;
        }
        public bool IsSame(BoxDg box)
        {
            return IsSame(box, Cs.Tol);
        }
        public  bool IsSame(BoxDg box, double tolerance)
        {
            for (byte i = 0; i < 3; ++i)
            {
                if (!m_range[i].IsSame(box.m_range[i], tolerance))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Compares x with y and x with z only, so y and z may differ by up to twice the tolerance;
        /// with tolerance 0.1, dimensions 1.0, 1.1 and 0.9 pass.
        /// </summary>
        public bool IsCube(double tolerance)
        {
            PointDg dims = GetDimensions();
            if (Math.Abs(dims[0] - dims[1]) > tolerance)
                return false;
            if (Math.Abs(dims[0] - dims[2]) > tolerance)
                return false;
            return true;
        }
        public bool IsIn(PointDg point)
        {
            return IsIn(point, Cs.Tol);
        }
        /// <summary>
        /// This is the closed test: every coordinate must pass RangeDg.IsIn for its axis within
        /// tolerance.
        /// </summary>
        public bool IsIn(PointDg point, double tolerance)
        {
            for (byte i = 0; i < 3; ++i)
            {
                if (!m_range[i].IsIn(point[i], tolerance))
                    return false;
            }
            return true;
        }
        public bool IsIn(BoxDg box)
        {
            return IsIn(box, Cs.Tol);
        }
        public bool IsIn(BoxDg box, double tolerance)
        {
            for (byte i = 0; i < 3; ++i)
            {
                if (!m_range[i].IsIn(box.m_range[i], tolerance))
                    return false;
            }
            return true;
        }
        public bool IsInOpen(PointDg point)
        {
            return IsInOpen(point, Cs.Tol);
        }
        /// <summary>
        /// This is the open counterpart, which GetPointLocation uses to separate Open points from
        /// boundary points.
        /// </summary>
        public bool IsInOpen(PointDg point, double tolerance)
        {
            for (byte i = 0; i < 3; ++i)
            {
                if (!m_range[i].IsInOpen(point[i], tolerance))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Each coordinate is drawn from its own axis range by RangeDg.Rand.
        /// </summary>
        public PointDg Rand()
        {
            return new PointDg(m_range[0].Rand(), m_range[1].Rand(), m_range[2].Rand());
        }
        public void MakeRandom()
        {
            for (byte i = 0; i < 3; ++i)
            {
                m_range[i].MakeRandom();
            }
        }
        /// <summary>
        /// The point's three coordinates are copied 48 bytes, or six doubles, into the box buffer.
        /// After the native Dist call, the same three slots are read back as the nearest point, so
        /// ds[0..2] holds the input and ds[3..5] the output. The buffer is freed only after that
        /// read.
        /// </summary>
        public double Dist(PointDg point, out PointDg pointNearest)
        {
            IntPtr ptrBox = SerialiserDouble.Serialise(this, 6);
            double[] ds = new double[6];
            ds[0] = point[0];
            ds[1] = point[1];
            ds[2] = point[2];
            System.Runtime.InteropServices.Marshal.Copy(ds, 0, ptrBox + 48, 3);
            double res = DgPi.DgPi_Dbl_Voi1_41("BoxDg", ptrBox, "Dist");
            System.Runtime.InteropServices.Marshal.Copy(ptrBox + 48, ds, 3, 3);
            pointNearest = new PointDg(ds[3], ds[4], ds[5]);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrBox);
            return res;
        }
        public SurfaceVsSurfaceLocation_DG GetLocationWrtPlane(PlaneDg plane)
        {
            return GetLocationWrtPlane(plane, Cs.Tol);
        }
        /// <summary>
        /// The tolerance travels inside the plane buffer, 48 bytes (six doubles) in, rather than as
        /// a separate argument; the native int result is cast straight to
        /// SurfaceVsSurfaceLocation_DG.
        /// </summary>
        public SurfaceVsSurfaceLocation_DG GetLocationWrtPlane(PlaneDg plane, double tolerance)
        {
            IntPtr ptrBox = SerialiserDouble.Serialise(this);
            IntPtr ptrPlane = SerialiserDouble.Serialise(plane, 1);
            double[] ds = new double[1];
            ds[0] = tolerance;
            System.Runtime.InteropServices.Marshal.Copy(ds, 0, ptrPlane + 48, ds.Length);
            int res = (int)DgPi.DgPi_Int_Ptr1_39("BoxDg", ptrBox, "GetLocationWrtPlane", ptrPlane);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrBox);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrPlane);
            return (SurfaceVsSurfaceLocation_DG)res;
        }
    }
}
