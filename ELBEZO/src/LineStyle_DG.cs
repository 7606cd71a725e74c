using static ELBEZO.DgPi;
using System;

namespace ELBEZO
{
	/// <summary>
	/// <para>Interface for setting the appearance of a line.</para>
	/// </summary>
	internal class LineStyle_DG : UnkPi, ILineStyle_DG
    {
        public LineStyle_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// The primary color to show the line. The alpha component determines the final transparency.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                nint iArgVal = SerialiserDouble.Serialise(new double[4]);
                DgPi_Voi_Ptr1_32("ILineStyle_DG", m_iNative, "GetColor", iArgVal);
                (double r, double g, double b, double a) = SerialiserDouble.DeSerialiseIntPtr<double>(iArgVal, 4, true);
                // Scaling truncates, so a stored 0.999 becomes 254, and a round trip may not
                // return the exact colour.
                return System.Drawing.Color.FromArgb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255));
            }
            set { DgPi_Voi_Dbl4_52("ILineStyle_DG", m_iNative, "SetColor", value.R / 255.0, value.G / 255.0, value.B / 255.0, value.A / 255.0); }
        }

        /// <summary>
        /// The width of the line in pixels. Supports sub-pixel line widths.
        /// </summary>
        public float LineWidth
        {
            get { return (float)DgPi_Dbl_Voi1_41("ILineStyle_DG", m_iNative, "GetLineWidth"); }
            // Fractional widths are kept, since the host accepts sub-pixel values.
            set { DgPi_Voi_Dbl1_44("ILineStyle_DG", m_iNative, "SetLineWidth", value); }
        }

        /// <summary>
        /// True to draw using stipple.
        /// </summary>
        public bool StippleFlag
        {
            get { return DgPi_Int_Voi1_31("ILineStyle_DG", m_iNative, "GetStippleFlag") != 0; }
            // Convert.ToInt64 maps true to 1 and false to 0, the same encoding as the ternaries
            // elsewhere.
            set { DgPi_Voi_Int1_14("ILineStyle_DG", m_iNative, "SetStippleFlag", Convert.ToInt64(value)); }
        }

        /// <summary>
        /// Sixteen-bit pattern controlling how lines are drawn.
        /// </summary>
        public int StipplePattern
        {
            get { return (int)DgPi_Int_Voi1_31("ILineStyle_DG", m_iNative, "GetStipplePattern"); }
            // Only the low sixteen bits form the pattern; higher bits are passed as given.
            set { DgPi_Voi_Int1_14("ILineStyle_DG", m_iNative, "SetStipplePattern", value); }
        }

        /// <summary>
        /// Repeat factor for the pattern.
        /// </summary>
        public int StippleFactor
        {
            get { return (int)DgPi_Int_Voi1_31("ILineStyle_DG", m_iNative, "GetStippleFactor"); }
            set { DgPi_Voi_Int1_14("ILineStyle_DG", m_iNative, "SetStippleFactor", value); }
        }

        public bool ShowPoints
        {
            get { return DgPi_Int_Voi1_31("ILineStyle_DG", m_iNative, "GetShowPoints") != 0; }
            // Encoded as 1 or 0, read back as any nonzero value meaning true.
            set { DgPi_Voi_Int1_14("ILineStyle_DG", m_iNative, "SetShowPoints", Convert.ToInt64(value)); }
        }
    }
}
