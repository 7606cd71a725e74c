/*
 * Wraps a native material, mapping its properties and colours to .NET types. Booleans travel as
 * integers, 1 or 0 going in and any nonzero reading as true, and Shininess is narrowed from the
 * native double to float. Colours cross as doubles from 0 to 1 and are converted to and from the 0
 * to 255 bytes of System.Drawing.Color.
 */
using System;
using System.Drawing;

namespace ELBEZO
{
    internal class Material_DG : UnkPi, IMaterial_DG
    {
        public Material_DG(IntPtr iNative) : base(iNative)
        {
        }

        public float Shininess
        {
            get { return (float)DgPi.DgPi_Dbl_Voi1_41("IMaterial_DG", m_iNative, "GetShininess"); }
            set { DgPi.DgPi_Voi_Dbl1_44("IMaterial_DG", m_iNative, "SetShininess", value); }
        }

        public bool UseForWire
        {
            get { return DgPi.DgPi_Int_Voi1_31("IMaterial_DG", m_iNative, "GetUseForWire") != 0; }
            set { DgPi.DgPi_Voi_Int1_14("IMaterial_DG", m_iNative, "SetUseForWire", value ? 1 : 0); }
        }

        public Color WireFrameColor
        {
            get 
            {
                // Red, green and blue come back as three doubles, and the three-argument FromArgb
                // gives the Color an alpha of 255.
                IntPtr pColor = SerialiserDouble.Serialise(new double[3] { 0.0, 0.0, 0.0 });
                DgPi.DgPi_Voi_Ptr1_32("IMaterial_DG", m_iNative, "GetWireFrameColor", pColor);
                var cmp = SerialiserDouble.DeSerialiseIntPtr<double>(pColor, 3, true);
                // The int cast truncates, so a component of 0.5 gives 127, not 128.
                return Color.FromArgb((int)(cmp[0] * 255), (int)(cmp[1] * 255), (int)(cmp[2] * 255));
            }
            set 
            {
                // Only red, green and blue are sent, so the alpha of the assigned Color is
                // dropped.
                DgPi.DgPi_Voi_Dbl3_42("IMaterial_DG", m_iNative, "SetWireFrameColor",
                    (value.R / 255.0), (value.G / 255.0), (value.B / 255.0));
            }
        }

        public bool LightingEnabled
        {
            get { return DgPi.DgPi_Int_Voi1_31("IMaterial_DG", m_iNative, "GetLightingEnabled") != 0; }
            set { DgPi.DgPi_Voi_Int1_14("IMaterial_DG", m_iNative, "SetLightingEnabled", value ? 1 : 0); }
        }

        public bool UseGlobalWireColor
        {
            get { return DgPi.DgPi_Int_Voi1_31("IMaterial_DG", m_iNative, "GetUseGlobalWireColor") != 0; }
            set { DgPi.DgPi_Voi_Int1_14("IMaterial_DG", m_iNative, "SetUseGlobalWireColor", value ? 1 : 0); }
        }

        public bool CastsShadows
        {
            get { return DgPi.DgPi_Int_Voi1_31("IMaterial_DG", m_iNative, "IsCastsShadows") != 0; }
            set { DgPi.DgPi_Voi_Int1_14("IMaterial_DG", m_iNative, "SetCastsShadows", value ? 1 : 0); }
        }

        public bool ReceivesShadows
        {
            get { return DgPi.DgPi_Int_Voi1_31("IMaterial_DG", m_iNative, "IsReceivesShadows") != 0; }
            set { DgPi.DgPi_Voi_Int1_14("IMaterial_DG", m_iNative, "SetReceivesShadows", value ? 1 : 0); }
        }

        public Color GetColor(LightComponent_DG component)
        {
            // Four doubles come back in the order red, green, blue, alpha, which is why cmp[3]
            // goes first as FromArgb's alpha.
            IntPtr pColor = SerialiserDouble.Serialise(new double[4] { 0.0, 0.0, 0.0, 0.0 });
            DgPi.DgPi_Voi_Int1Ptr1_35("IMaterial_DG", m_iNative, "GetColor", (int)component, pColor);
            var cmp = SerialiserDouble.DeSerialiseIntPtr<double>(pColor, 4, true);
            return Color.FromArgb((int)(cmp[3] * 255), (int)(cmp[0] * 255), (int)(cmp[1] * 255), (int)(cmp[2] * 255));
        }

        public void SetColor(LightComponent_DG component, Color clr)
        {
            // The component goes as an int, then red, green, blue and alpha in the order GetColor
            // reads them.
            DgPi.DgPi_Voi_Int1Dbl4_155("IMaterial_DG", m_iNative, "SetColor", (int)component,
                (clr.R / 255.0), (clr.G / 255.0), (clr.B / 255.0), (clr.A / 255.0));
        }

        public void AttachSurfaceTexture(IObject_DG surface, ITexture_DG texture)
        {
            if (surface == null) { throw new ArgumentNullException("surface"); }
            if (texture == null) { throw new ArgumentNullException("texture"); }
            DgPi.DgPi_Voi_Ptr2_50("IMaterial_DG", m_iNative, "AttachSurfaceTexture",
                (surface as Object_DG).Handle(), (texture as Texture_DG).Handle());
        }
    }
}
