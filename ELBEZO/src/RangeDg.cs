using System;
using System.Diagnostics;

namespace ELBEZO
{
    /// <summary>
    /// Closed interval [min, max] on the real line. A range is empty when min is greater than
    /// max; new RangeDg() and SetEmpty give the canonical empty range [Cs.Inf, -Cs.Inf], so the
    /// first Include sets both ends to the included value. A singleton [a, a] is not empty. The
    /// bounds are stored as given, so new RangeDg(2, 1) is empty rather than swapped.
    /// </summary>
    [DebuggerDisplay("[{m_min}, {m_max}]")]
    public class RangeDg
    {
        /// <summary>
        /// Public so SerialiserDouble can read and write the bounds directly; Min and Max give the
        /// same values.
        /// </summary>
        public double m_min;
        public double m_max;

        /// <summary>
        /// One generator for every range, so values drawn in quick succession still differ.
        /// </summary>
        private static readonly Random s_random = new Random();

        public RangeDg()
        {
            SetEmpty();
        }
        public RangeDg(double min, double max)
        {
            Set(min, max);
        }

        public double Min
        {
            get { return m_min; }
            set { m_min = value; }
        }
        public double Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        public void Copy(RangeDg range)
        {
            m_min = range.m_min;
            m_max = range.m_max;
        }
        public void Set(double min, double max)
        {
            m_min = min;
            m_max = max;
        }
        public void SetEmpty()
        {
            m_min = Cs.Inf;
            m_max = -Cs.Inf;
        }

        /// <summary>
        /// True when d0 and d1 are within tolerance of each other, that is when [d0, d1] shrinks to
        /// one value. Equal values always count, even with a zero tolerance.
        /// </summary>
        public static bool IsSingleton(double d0, double d1)
        {
            return IsSingleton(d0, d1, Cs.Tol);
        }
        public static bool IsSingleton(double d0, double d1, double tolerance)
        {
            return Math.Abs(d1 - d0) <= tolerance;
        }

        /// <summary>
        /// A uniform value from min (inclusive) to max (exclusive); Cs.Rand uses it with -1 and 1.
        /// </summary>
        public static double Rand(double min, double max)
        {
            return min + (max - min) * s_random.NextDouble();
        }
        /// <summary>
        /// A uniform value inside this range. An empty range has no values, so it throws.
        /// </summary>
        public double Rand()
        {
            if (IsEmpty())
            {
                throw new InvalidOperationException("Empty range in RangeDg.Rand()");
            }
            return Rand(m_min, m_max);
        }
        /// <summary>
        /// Two values from -1 to 1, the smaller one as min, so the result is never empty.
        /// </summary>
        public void MakeRandom()
        {
            double d0 = Cs.Rand();
            double d1 = Cs.Rand();
            Set(Math.Min(d0, d1), Math.Max(d0, d1));
        }

        public bool IsEmpty()
        {
            return m_min > m_max;
        }
        /// <summary>
        /// True when either end is at or beyond Cs.SubInf in size, so a bound set to Cs.Inf or
        /// -Cs.Inf counts as unlimited. An empty range is never unlimited.
        /// </summary>
        public bool IsUnlimited()
        {
            if (IsEmpty())
                return false;
            return m_min <= -Cs.SubInf || m_max >= Cs.SubInf;
        }

        /// <summary>
        /// max - min, or 0 for an empty range.
        /// </summary>
        public double GetLength()
        {
            if (IsEmpty())
                return 0;
            return m_max - m_min;
        }
        /// <summary>
        /// The midpoint; the canonical empty range gives 0.
        /// </summary>
        public double GetCenter()
        {
            return 0.5 * (m_min + m_max);
        }
        /// <summary>
        /// Index 0 gives min and index 1 gives max; any other index throws.
        /// </summary>
        public double GetLimit(int index)
        {
            if (index == 0)
                return m_min;
            if (index == 1)
                return m_max;
            throw new ArgumentOutOfRangeException(nameof(index), "RangeDg.GetLimit() takes 0 or 1");
        }
        /// <summary>
        /// Ratio 0 gives min, 1 gives max and 0.5 the center; ratios outside 0 to 1 extrapolate.
        /// For example [2, 6] at 0.25 gives 3.
        /// </summary>
        public double GetPointAtRatio(double ratio)
        {
            return m_min + ratio * (m_max - m_min);
        }
        /// <summary>
        /// The inverse of GetPointAtRatio. A singleton or empty range has no length to divide by
        /// and gives 0.
        /// </summary>
        public double GetRatio(double value)
        {
            double length = m_max - m_min;
            if (length <= 0)
                return 0;
            return (value - m_min) / length;
        }

        /// <summary>
        /// Moves the range without changing its length, so the value at ratio lands on target. For
        /// example [0, 4] with ratio 1 and target 10 becomes [6, 10]. An empty range is unchanged.
        /// </summary>
        public void MovePointTo(double ratio, double target)
        {
            if (IsEmpty())
                return;
            double delta = target - GetPointAtRatio(ratio);
            m_min += delta;
            m_max += delta;
        }
        public void MoveCenterTo(double center)
        {
            MovePointTo(0.5, center);
        }
        /// <summary>
        /// Widens both ends by "by"; a negative value narrows, and narrowing past the center leaves
        /// the canonical empty range. An empty range stays empty.
        /// </summary>
        public void Expand(double by)
        {
            if (IsEmpty())
                return;
            m_min -= by;
            m_max += by;
            if (IsEmpty())
                SetEmpty();
        }
        /// <summary>
        /// Keeps the center; for example [0, 4] with length 8 becomes [-2, 6]. A negative length
        /// leaves the canonical empty range, and an empty range is unchanged.
        /// </summary>
        public void SetLengthKeepCenter(double length)
        {
            if (IsEmpty())
                return;
            double center = GetCenter();
            m_min = center - 0.5 * length;
            m_max = center + 0.5 * length;
            if (IsEmpty())
                SetEmpty();
        }
        /// <summary>
        /// Scales both ends about center; for example [1, 3] by 2 about 0 becomes [2, 6]. A
        /// negative ratio mirrors the range, and the ends are swapped back into order. An empty
        /// range is unchanged.
        /// </summary>
        public void Scale(double ratio, double center)
        {
            if (IsEmpty())
                return;
            double d0 = center + ratio * (m_min - center);
            double d1 = center + ratio * (m_max - center);
            Set(Math.Min(d0, d1), Math.Max(d0, d1));
        }

        /// <summary>
        /// Grows the range just enough to hold value; an empty range becomes [value, value].
        /// </summary>
        public void Include(double value)
        {
            if (IsEmpty())
            {
                Set(value, value);
                return;
            }
            if (value < m_min)
                m_min = value;
            if (value > m_max)
                m_max = value;
        }
        /// <summary>
        /// The smallest range holding both; including an empty range changes nothing.
        /// </summary>
        public void Include(RangeDg range)
        {
            if (range.IsEmpty())
                return;
            if (IsEmpty())
            {
                Copy(range);
                return;
            }
            m_min = Math.Min(m_min, range.m_min);
            m_max = Math.Max(m_max, range.m_max);
        }
        /// <summary>
        /// Replaces this range by its common part with range and returns false when there is none,
        /// leaving the canonical empty range. Ranges that only touch, such as [0, 1] and [1, 2],
        /// give the singleton [1, 1] and true.
        /// </summary>
        public bool Intersect(RangeDg range)
        {
            if (IsEmpty() || range.IsEmpty())
            {
                SetEmpty();
                return false;
            }
            double min = Math.Max(m_min, range.m_min);
            double max = Math.Min(m_max, range.m_max);
            if (min > max)
            {
                SetEmpty();
                return false;
            }
            Set(min, max);
            return true;
        }

        /// <summary>
        /// The order matters: Before and After come first, then the ends, so a value within
        /// tolerance of an end is FirstEnd or LastEnd (the nearer one, FirstEnd on a tie), and any
        /// other value inside gives Interval. An empty range gives Outside for every value.
        /// </summary>
        public RangeLocation GetPointLocation(double value, double tolerance)
        {
            if (IsEmpty())
                return RangeLocation.Outside;
            if (value < m_min - tolerance)
                return RangeLocation.Before;
            if (value > m_max + tolerance)
                return RangeLocation.After;
            double distMin = Math.Abs(value - m_min);
            double distMax = Math.Abs(value - m_max);
            if (distMin <= tolerance && distMin <= distMax)
                return RangeLocation.FirstEnd;
            if (distMax <= tolerance)
                return RangeLocation.LastEnd;
            return RangeLocation.Interval;
        }
        /// <summary>
        /// Closed test: the ends count as in, widened by tolerance. An empty range holds nothing.
        /// </summary>
        public bool IsIn(double value, double tolerance)
        {
            if (IsEmpty())
                return false;
            return value >= m_min - tolerance && value <= m_max + tolerance;
        }
        /// <summary>
        /// True when range lies inside this one, each end widened by tolerance; like IsIn(double),
        /// the argument is tested against this range. An empty range lies inside any range, while
        /// an empty this holds no non-empty range.
        /// </summary>
        public bool IsIn(RangeDg range, double tolerance)
        {
            if (range.IsEmpty())
                return true;
            if (IsEmpty())
                return false;
            return range.m_min >= m_min - tolerance && range.m_max <= m_max + tolerance;
        }
        /// <summary>
        /// Open test: the value must be more than tolerance away from both ends, so ends and values
        /// near them are out.
        /// </summary>
        public bool IsInOpen(double value, double tolerance)
        {
            if (IsEmpty())
                return false;
            return value > m_min + tolerance && value < m_max - tolerance;
        }

        /// <summary>
        /// Both ends within tolerance. Two empty ranges are the same whatever their stored bounds,
        /// and an empty range differs from every non-empty one.
        /// </summary>
        public bool IsSame(RangeDg range, double tolerance)
        {
            if (IsEmpty() || range.IsEmpty())
                return IsEmpty() && range.IsEmpty();
            return IsSingleton(m_min, range.m_min, tolerance)
                && IsSingleton(m_max, range.m_max, tolerance);
        }
        public bool Is(double min, double max, double tolerance)
        {
            return IsSame(new RangeDg(min, max), tolerance);
        }
    }
}
