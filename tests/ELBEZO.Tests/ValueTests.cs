/*
 * Unit tests that pin down, through worked numbers, the geometry of lines, ranges, boxes, vectors
 * and planes, and the flat double and int layouts that SerialiserDouble writes to unmanaged memory
 * and reads back.
 */
using System.Runtime.InteropServices;
using TELTALIA;

namespace ELBEZO.Tests
{
    /// <summary>
    /// The value types' own rules: the math BoxDg, PlaneDg, LineDg and RangeDg rest on, and the
    /// serialiser's block layouts.
    /// </summary>
    public class ValueTests
    {
        [Fact]
        public void LineProjectsMeasuresAndRotatesPoints()
        {
            // The direction has length 2, yet the projection below returns 5, the distance from
            // the origin along the line, not 2.5, and moves p onto the line at (1, 0, 5).
            LineDg line = new LineDg(new PointDg(1, 0, 0), new VectDg(0, 0, 2));
            PointDg p = new PointDg(3, 0, 5);
            Assert.Equal(5, line.ProjectPoint(ref p), 9);
            Assert.True(p.Is(1, 0, 5, 1e-9));
            Assert.Equal(2, line.Dist(new PointDg(1, 2, 7), out PointDg nearest), 9);
            Assert.True(nearest.Is(1, 0, 7, 1e-9));
            PointDg q = new PointDg(2, 0, 0);
            // Relative to the axis point, q is (1, 0, 0). A quarter turn about +z takes it to (0,
            // 1, 0), so q ends at (1, 1, 0).
            line.RotatePoint(ref q, Math.PI / 2);
            Assert.True(q.Is(1, 1, 0, 1e-9));
        }

        [Fact]
        public void RangeLocatesIntersectsAndIncludes()
        {
            RangeDg r = new RangeDg(0, 4);
            // With tolerance 1e-6 each end counts as its own location, apart from the open
            // interior and the outside on either side.
            Assert.Equal(RangeLocation.Before, r.GetPointLocation(-1, 1e-6));
            Assert.Equal(RangeLocation.FirstEnd, r.GetPointLocation(0, 1e-6));
            Assert.Equal(RangeLocation.Interval, r.GetPointLocation(2, 1e-6));
            Assert.Equal(RangeLocation.LastEnd, r.GetPointLocation(4, 1e-6));
            Assert.Equal(RangeLocation.After, r.GetPointLocation(5, 1e-6));

            RangeDg touching = new RangeDg(0, 1);
            // Ranges that only touch still intersect and leave the single value 1. Disjoint ranges
            // return false and leave the range empty.
            Assert.True(touching.Intersect(new RangeDg(1, 2)));
            Assert.True(touching.Is(1, 1, 0));
            RangeDg apart = new RangeDg(0, 1);
            Assert.False(apart.Intersect(new RangeDg(2, 3)));
            Assert.True(apart.IsEmpty());

            RangeDg empty = new RangeDg();
            Assert.True(empty.IsEmpty());
            // An empty range has no ends or interior, so every point is Outside. Including into it
            // starts from the first value given.
            Assert.Equal(RangeLocation.Outside, empty.GetPointLocation(0, 1e-6));
            empty.Include(3);
            empty.Include(new RangeDg(-1, 1));
            Assert.True(empty.Is(-1, 3, 0));
            // r is still [0, 4] with centre 2. A length of 8 spreads 4 each way to [-2, 6].
            r.SetLengthKeepCenter(8);
            Assert.True(r.Is(-2, 6, 0));
        }

        [Fact]
        public void BoxClassifiesPointsByTheRangesTheyLieIn()
        {
            BoxDg box = new BoxDg(0, 2, 0, 2, 0, 2);
            // The count of coordinates sitting on a range end picks the class: none is Open, one
            // Face, two Edge, three Vertex.
            Assert.Equal(PointVsSolidLocation_DG.Open, box.GetPointLocation(new PointDg(1, 1, 1)));
            Assert.Equal(PointVsSolidLocation_DG.Face, box.GetPointLocation(new PointDg(0, 1, 1)));
            Assert.Equal(PointVsSolidLocation_DG.Edge, box.GetPointLocation(new PointDg(0, 0, 1)));
            Assert.Equal(PointVsSolidLocation_DG.Vertex, box.GetPointLocation(new PointDg(2, 2, 2)));
            Assert.Equal(PointVsSolidLocation_DG.Outside, box.GetPointLocation(new PointDg(3, 1, 1)));
            // 2.05 lies 0.05 past the end, inside the 0.1 tolerance, so it counts as on the face.
            Assert.Equal(PointVsSolidLocation_DG.Face, box.GetPointLocation(new PointDg(2.05, 1, 1), 0.1));
            RangeDg along = box.GetProjectionToLine(new LineDg(new PointDg(0, 0, 0), new VectDg(1, 0, 0)));
            Assert.True(along.Is(0, 2, 1e-9));
            Assert.Equal(8, box.GetVolume(), 9);
        }

        [Fact]
        public void VectorsAlongOneLineMakeNoNaNAngleAndGetATrueOrthogonal()
        {
            // The cosine of these parallel vectors rounds to just above 1.
            Assert.Equal(0, new T2DDg(6.42, 0.29).Angle(new T2DDg(6.42 * 1.7, 0.29 * 1.7)));
            VectDg back = new VectDg(-1, 0, 0);
            // The product with the returned vector is compared to the scalar 0, so any orthogonal
            // vector passes, including for a vector pointing along negative x.
            Assert.Equal(0, back * back.GetAnyOrthoVector(), 9);
        }

        [Fact]
        public void PlaneSidesProjectionAndDistance()
        {
            PlaneDg plane = new PlaneDg(new PointDg(0, 0, 1), new VectDg(0, 0, 1));
            // The positive side is the one the normal points to.
            Assert.Equal(PointVsSurfaceLocation_DG.PositiveSide, plane.GetPointLocation(new PointDg(5, 5, 3)));
            Assert.Equal(PointVsSurfaceLocation_DG.NegativeSide, plane.GetPointLocation(new PointDg(5, 5, -3)));
            Assert.Equal(PointVsSurfaceLocation_DG.Surface, plane.GetPointLocation(new PointDg(5, 5, 1)));
            Assert.True(plane.GetPointProjection(new PointDg(2, 3, 7)).Is(2, 3, 1, 1e-9));
            // The point lies 4 below the plane, and the expected distance is 4, not -4.
            Assert.Equal(4, plane.Dist(new PointDg(0, 0, -3)), 9);
        }

        [Fact]
        public void SerialiserWritesTheLayoutsItReadsBack()
        {
            IntPtr box = SerialiserDouble.Serialise(new BoxDg(1, 2, 3, 4, 5, 6));
            double[] d = new double[6];
            Marshal.Copy(box, d, 0, 6);
            // A box is six doubles, in the order its constructor takes them.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, d);
            // A tolerance of 0 shows the round trip is exact.
            Assert.True(SerialiserDouble.DeSerialiseBoxDg(box).Is(1, 2, 3, 4, 5, 6, 0));

            IntPtr line = SerialiserDouble.Serialise(new LineDg(new PointDg(1, 2, 3), new VectDg(0, 1, 0)));
            Marshal.Copy(line, d, 0, 6);
            // A line is its origin's three doubles followed by its direction's.
            Assert.Equal(new double[] { 1, 2, 3, 0, 1, 0 }, d);
            LineDg back = SerialiserDouble.DeSerialiseLineDg(line);
            Assert.True(back.Origin.Is(1, 2, 3, 1e-12) && back.Direction.Is(0, 1, 0, 1e-12));

            IntPtr plane = SerialiserDouble.Serialise(new PlaneDg(new PointDg(7, 8, 9), new VectDg(1, 0, 0)));
            Assert.True(SerialiserDouble.DeSerialisePlaneDg(plane).Is(7, 8, 9, 1, 0, 0));

            IntPtr rect = SerialiserDouble.Serialise(new RectangleDg(1, 2, 3, 4));
            RectangleDg rc = SerialiserDouble.DeSerialiseRectangleDg(rect);
            Assert.True(rc[0].Is(1, 2, 0) && rc[1].Is(3, 4, 0));

            // An int array has its own Serialise extension, and its first two values are read back
            // as the pair's first and second.
            IntPtr ints = new[] { 4, 5 }.Serialise();
            PairIntDg pair = SerialiserDouble.DeSerialisePairIntDg(ints);
            Assert.Equal((4, 5), (pair.first, pair.second));
        }
    }
}
