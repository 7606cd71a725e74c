using System;
using System.Runtime.InteropServices;

namespace ELBEZO
{
    /// <summary>
    /// Represents a U and V surface trimmed by a rectangle.
    /// </summary>
    internal class RectangularTrimmedSurface_DG : UnkPi, IRectangularTrimmedSurface_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public RectangularTrimmedSurface_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets copies of the trim rectangles min and max U and V values.
        /// </summary>
        public RectangleDg Trim
        {
            get
            {
                // The rectangle buffer from the native getter is read into a value and freed.
                return SerialiserDouble.
                  DeSerialiseRectangleDg(DgPi.
                   DgPi_Ptr_Voi1_0("IRectangularTrimmedSurface_DG", m_iNative,
                     "GetTrim"), freeMemory: true);
            }

            set
            {
                IntPtr iTrim = SerialiserDouble.Serialise(value);

                DgPi.DgPi_Voi_Ptr1_32(
                  "IRectangularTrimmedSurface_DG", m_iNative,
                    "SetTrim", iTrim);
                Marshal.FreeCoTaskMem(iTrim);
            }
        }

        /// <summary>
        /// Gets or sets a copy of the underlying untrimmed surface.
        /// </summary>
        public IUVSurface_DG Surface
        {
            get
            {
                IntPtr result = DgPi.
                   DgPi_Ptr_Voi1_0(
                     "IRectangularTrimmedSurface_DG",
                       m_iNative, "GetSurface");

                if (result == System.IntPtr.Zero)
                {
                    return null;
                }

                // Per the summary this wraps a copy of the underlying untrimmed surface.
                return new UVSurface_DG(result);
            }

            set
            {
                DgPi.DgPi_Voi_Ptr1_32(
                  "IRectangularTrimmedSurface_DG", m_iNative,
                    "SetSurface", (value as UVSurface_DG).Handle());
            }
        }

        /// <summary>
        /// Gets the trim minimum and maximum values for U or V.
        /// </summary>
        /// <param name="u">True to retrieve for U, else V will be considered.</param>
        /// <param name="min">OUT minimum value.</param>
        /// <param name="max">OUT maximum value.</param>
        public void GetTrimRange(bool u, out double min, out double max)
        {
            // A two-double buffer receives the minimum then the maximum for the chosen direction.
            IntPtr iRange = SerialiserDouble.Serialise(new double[2]);

            DgPi.DgPi_Voi_Int1Ptr1_35("IRectangularTrimmedSurface_DG",
              m_iNative, "GetTrimRange", u ? 1 : 0, iRange);

            (min, max) = SerialiserDouble.DeSerialiseIntPtr<double>(iRange,
            2, freeMemory: true);
        }

        /// <summary>
        /// Gets the trim vertex set, that is a RangeDg object as opposed the GetTrimRange1 method 
        /// variant.
        /// </summary>
        /// <param name="u">True to retrieve for U, else V will be considered.</param>
        /// <returns>The range trim.</returns>
        public RangeDg GetTrimRange(bool u)
        {
            // Delegates to the out-parameter overload and wraps the pair as a range.
            this.GetTrimRange(u, out var min, out var max);

            return new RangeDg(min, max);
        }

        /// <summary>
        /// Sets the trim minimum and maximum values for U or V.
        /// </summary>
        /// <param name="u">True to set the trim for U, else V will be considered.</param>
        /// <param name="min">Minimum value.</param>
        /// <param name="max">Maximum value.</param>
        public void SetTrimRange(bool u, double min, double max)
        {
            // True selects U, false selects V; the limits are passed as given.
            DgPi.DgPi_Voi_Int1Dbl2_72("IRectangularTrimmedSurface_DG",
              m_iNative, "SetTrimRange", u ? 1 : 0, min, max);
        }

        public void SetTrimRange(bool u, RangeDg range)
        {
            this.SetTrimRange(u, range.Min, range.Max);
        }
    }
}
