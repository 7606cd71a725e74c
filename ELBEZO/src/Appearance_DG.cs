/*
 * Wraps a native appearance object: each member forwards to a named native method through DgPi
 * with m_iNative as the target, so colour, point width and dimension are held natively and read
 * fresh on every access.
 */
using System;
using System.Drawing;

namespace ELBEZO
{
    internal class Appearance_DG : UnkPi, IAppearance_DG
    {
        public Appearance_DG(IntPtr iNative) : base(iNative)
        {
        }
        public Color Color
        {
            get
            {
                // A three-float buffer is handed to GetColor for the native side to fill, then
                // read back in order as r, g and b.
                IntPtr ptr = SerialiserDouble.Serialise(new float[3]);
                DgPi.DgPi_Voi_Ptr1_32("IAppearance_DG", m_iNative, "GetColor", ptr);
                var (r, g, b) = SerialiserDouble.DeSerialiseIntPtr<float>(ptr, 3, true);
                // Channels are scaled to bytes by rounding, so a set colour reads back the same and
                // 0.5 becomes 128; values above 1 make FromArgb throw.
                return Color.FromArgb((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
            }
            // Alpha is dropped and only R, G and B go over, each divided by 255, so 255 becomes
            // 1.0 and 128 about 0.502.
            set { DgPi.DgPi_Voi_Dbl3_42("IAppearance_DG", m_iNative, "SetColor", value.R / 255.0, value.G / 255.0, value.B / 255.0); }
        }
        public float PointWidth { get { return (float)DgPi.DgPi_Dbl_Voi1_41("IAppearance_DG", m_iNative, "GetPointWidth"); } set { DgPi.DgPi_Voi_Dbl1_44("IAppearance_DG", m_iNative, "SetPointWidth", value); } }

        public EDim_DG GetDimension() { return (EDim_DG)DgPi.DgPi_Int_Voi1_31("IAppearance_DG", m_iNative, "GetDimension"); }
    }
}
