using static ELBEZO.DgPi;
using System;
using System.Linq;

namespace ELBEZO
{
	/// <summary>
	/// <para>Interface for mapping labels within the Decorated View.</para>
	/// </summary>
	internal class Label_DG : UnkPi, ILabel_DG
    {
        public Label_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// The text to display.
        /// </summary>
        public string Text
        {
            get { return DgPi_Str_Voi1_13("ILabel_DG", m_iNative, "GetText"); }
            set { DgPi_Voi_Str1_12("ILabel_DG", m_iNative, "SetText", value); }
        }

        /// <summary>
        /// The text font. If the declared font is not available to the system,
        /// it may substitute another font.
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                nint ret = DgPi_Ptr_Voi1_0("ILabel_DG", m_iNative, "GetFont");
                if (ret == IntPtr.Zero) return null;
                Font_DG fontDg = new Font_DG(ret);
                // A new System.Drawing.Font is built each time from face name and size only; style
                // flags are not carried across.
                return new System.Drawing.Font(fontDg.FaceName, fontDg.Size);
            }
            set
            {
                // Size is truncated to a whole number, so 10.5 points is sent as 10; a null value
                // throws on access.
                DgPi_Voi_Int1Str1_112("ILabel_DG", m_iNative, "SetFont", (long)value.Size, value.Name);
            }
        }

        /// <summary>
        /// The primary color to show the text. The alpha component determines the final transparency.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                // A four-double buffer is allocated for the host to fill with red, green, blue and
                // alpha, each in 0..1.
                nint iArgVal = SerialiserDouble.Serialise(new double[4]);
                DgPi_Voi_Ptr1_32("ILabel_DG", m_iNative, "GetColor", iArgVal);
                (double r, double g, double b, double a) = SerialiserDouble.DeSerialiseIntPtr<double>(iArgVal, 4, true);
                // Components are scaled by 255 and truncated, so 0.5 becomes 127; a value outside
                // 0..1 makes FromArgb throw.
                return System.Drawing.Color.FromArgb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255));
            }
            // Bytes are mapped to 0..1 for the host, e.g. 255 becomes 1.0 and 128 about 0.502.
            set { DgPi_Voi_Dbl4_52("ILabel_DG", m_iNative, "SetColor", value.R / 255.0, value.G / 255.0, value.B / 255.0, value.A / 255.0); }
        }

        /// <summary>
        /// The primary color to show the background. The alpha component determines the final transparency.
        /// </summary>
        public System.Drawing.Color BackgroundColor
        {
            get
            {
                nint iArgVal = SerialiserDouble.Serialise(new double[4]);
                DgPi_Voi_Ptr1_32("ILabel_DG", m_iNative, "GetBackgroundColor", iArgVal);
                (double r, double g, double b, double a) = SerialiserDouble.DeSerialiseIntPtr<double>(iArgVal, 4, true);
                // Same scaling and truncation as Color: host values must stay in 0..1 or FromArgb
                // throws.
                return System.Drawing.Color.FromArgb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255));
            }
            set { DgPi_Voi_Dbl4_52("ILabel_DG", m_iNative, "SetBackgroundColor", value.R / 255.0, value.G / 255.0, value.B / 255.0, value.A / 255.0); }
        }

        /// <summary>
        /// The location to display the text.
        /// </summary>
        public PointDg Location
        {
            get
            {
                return SerialiserDouble.DeSerialisePointDg(
                    DgPi_Ptr_Voi1_0("ILabel_DG", m_iNative, "GetLocation"), true);
            }
            set
            {
                // The second argument selects the serialisation layout passed to the host for a
                // location.
                nint iArg = SerialiserDouble.Serialise(value, 0);
                DgPi_Voi_Ptr1_32("ILabel_DG", m_iNative, "SetLocation", iArg);
            }
        }

        /// <summary>
        /// The orientation. It is interpreted relative to the label's
        /// ViewFrameType.
        /// </summary>
        public float Orientation
        {
            // The host stores a double; the getter narrows it to float, losing precision beyond
            // float range.
            get { return (float)DgPi_Dbl_Voi1_41("ILabel_DG", m_iNative, "GetOrientation"); }
            set { DgPi_Voi_Dbl1_44("ILabel_DG", m_iNative, "SetOrientation", value); }
        }

        /// <summary>
        /// Draw a straight surrounding frame around the text box, defined by
        /// left, right, and both back (closer to viewer) and front (farther 
        /// from viewer) corners.
        /// </summary>
        public bool ShowBox
        {
            get { return DgPi_Int_Voi1_31("ILabel_DG", m_iNative, "GetShowBox") != 0; }
            set { DgPi_Voi_Int1_14("ILabel_DG", m_iNative, "SetShowBox", value ? 1 : 0); }
        }


        /// <summary>
        /// Draw a line on the plane of the label to source anchor point.
        /// </summary>
        public bool ShowPointer
        {
            get { return DgPi_Int_Voi1_31("ILabel_DG", m_iNative, "GetShowPointer") != 0; }
            set { DgPi_Voi_Int1_14("ILabel_DG", m_iNative, "SetShowPointer", value ? 1 : 0); }
        }

        /// <summary>
        /// Draw the text letters.
        /// </summary>
        public bool ShowText
        {
            get { return DgPi_Int_Voi1_31("ILabel_DG", m_iNative, "GetShowText") != 0; }
            set { DgPi_Voi_Int1_14("ILabel_DG", m_iNative, "SetShowText", value ? 1 : 0); }
        }

        /// <summary>
        /// Sets how the label orientation will be interpreted relative to
        /// the view frame.
        /// </summary>
        public ViewFrame_DG ViewFrameType
        {
            // The host integer is cast straight to the enum; an unknown value gives an undefined
            // enum member rather than an error.
            get { return (ViewFrame_DG)(int)DgPi_Int_Voi1_31("ILabel_DG", m_iNative, "GetViewFrameType"); }
            set { DgPi_Voi_Int1_14("ILabel_DG", m_iNative, "SetViewFrameType", (int)value); }
        }

        /// <summary>
        /// Sets how the label frame follows the corners of CurvedSurface and SolidGeometryElement 
        /// models.
        /// 
        /// Otherwise a straight box is drawn from the GetBoxType parameter.
        /// </summary>
        public ModelEntity_DG DepthPositionType
        {
            // As with ViewFrameType, no range check is made on the returned integer.
            get { return (ModelEntity_DG)(int)DgPi_Int_Voi1_31("ILabel_DG", m_iNative, "GetDepthPositionType"); }
            set { DgPi_Voi_Int1_14("ILabel_DG", m_iNative, "SetDepthPositionType", (int)value); }
        }

        /// <summary>
        /// Reports the LineStyle of the box.
        /// This can't be altered by the user but it is available to respect
        /// when generating an image.
        /// </summary>
        public ILineStyle_DG GetBoxLineStyle()
        {
            nint ret = DgPi_Ptr_Voi1_0("ILabel_DG", m_iNative, "GetBoxLineStyle");
            if (ret == IntPtr.Zero) return null;
            return new LineStyle_DG(ret);
        }
    }
}
