/*
 * Holds shared numeric constants (version numbers, tolerances, a large Inf value and angle
 * factors) and small helpers for angle conversion, tolerance comparison, random numbers and color
 * conversion.
 */
namespace ELBEZO
{
    public class Cs
    {
        public const int VersionMajor = 7;
        public const int VersionMinor = 5;
        /// <summary>
        /// Tol is the default tolerance used by the one-argument comparisons here and by the
        /// default overloads in BoxDg.
        /// </summary>
        public const double Tol = 1.0e-10;
        public const double Tol1 = 1.0e-09;
        public const double Tol2 = 1.0e-08;
        /// <summary>
        /// Inf is a large finite value, 1e100, which BoxDg.GetMinDimension uses as its starting
        /// value.
        /// </summary>
        public const double Inf = 1.0e+100;
        public const double SubInf = 1.0e+99;
        /// <summary>
        /// Multiplying by this factor turns degrees into radians, so 180 × 0.0174532925199433 ≈
        /// 3.14159.
        /// </summary>
        public const double DegreeToRadianFactor = 0.0174532925199433;
        public const double RadianToDegreeFactor = 57.29577951308238;
        public static double DegreeToRadian(double degrees)
        {
            return Cs.DegreeToRadianFactor*degrees;
        }
        public static double RadianToDegree(double radians)
        {
            return Cs.RadianToDegreeFactor * radians;
        }
        /// <summary>
        /// Two values count as the same when RangeDg.IsSingleton accepts the pair, with the default
        /// or an explicit tolerance.
        /// </summary>
        public static bool IsSame(double d0, double d1)
        {
            return RangeDg.IsSingleton(d0, d1);
        }
        public static bool IsSame(double d0, double d1, double tolerance)
        {
            return RangeDg.IsSingleton(d0, d1, tolerance);
        }
        public static bool IsZero(double d)
        {
            return IsZero(d, Cs.Tol);
        }
        public static bool IsZero(double d, double tolerance)
        {
            return IsSame(d, 0, tolerance);
        }
        public static double Rand()
        {
            return RangeDg.Rand(-1, 1);
        }
        /// <summary>
        /// Each channel byte is divided by 255, so 0 maps to 0 and 255 maps to 1.0; alpha is
        /// dropped.
        /// </summary>
        public static void ColorToFloat(System.Drawing.Color clr, out float red, 
            out float green, out float blue)
        {
            red = (float)clr.R / 255;
            green = (float)clr.G / 255;
            blue = (float)clr.B / 255;
        }
        /// <summary>
        /// Channels are multiplied by 255 and truncated, so 0.5 gives 127; Color.FromArgb throws
        /// ArgumentException when a result falls outside 0..255, as it does for 1.01.
        /// </summary>
        public static System.Drawing.Color FloatToColor(float red, float green, float blue)
        {
            return System.Drawing.Color.FromArgb((int)(red * 255), (int)(green * 255), (int)(blue * 255));
        }
        public static int BoolToInt(bool b)
        {
            if (b)
                return 1;
            return 0;
        }
    }
}
