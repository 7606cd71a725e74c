using static ELBEZO.DgPi;
using System;

namespace ELBEZO
{
	/// <summary>
	/// <para>Interface for manipulating individual light sources within lighting lists.
	/// All changes require calling a corresponding call in ILighting to 
	/// register the changes within Decorated View.
	/// </para>
	/// </summary>
	internal class LightSource_DG : UnkPi, ILightSource_DG
    {
        public LightSource_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// Set the location of the light in view space.
        /// </summary>
        public PointDg Location
        {
            get { return SerialiserDouble.DeSerialisePointDg(DgPi_Ptr_Voi1_0("ILightSource_DG", m_iNative, "GetLocation"), true); }
            set
            {
                // Unlike Label_DG.Location, this serialises the point with the default layout.
                DgPi_Voi_Ptr1_32("ILightSource_DG", m_iNative, "SetLocation", SerialiserDouble.Serialise(value));
            }
        }

        /// <summary>
        /// Set the type of the lighting source.
        /// </summary>
        public LightSourceType_DG Type
        {
            get { return (LightSourceType_DG)(int)DgPi_Int_Voi1_31("ILightSource_DG", m_iNative, "GetType"); }
            set { DgPi_Voi_Int1_14("ILightSource_DG", m_iNative, "SetType", (int)value); }
        }

        /// <summary>
        /// Set the mode for computing light vectors.
        /// 
        /// This property defaults to Free, but can be set to FixCurrent to make lighting
        /// relative to the current view.
        /// 
        /// After setting to FixCurrent the Location property supplies a
        /// normal vector but is otherwise not adjustable. The normal vector is 
        /// transformed as each new view matrix is produced.
        /// </summary>
        public LightPositioningType_DG PositioningType
        {
            get { return (LightPositioningType_DG)(int)DgPi_Int_Voi1_31("ILightSource_DG", m_iNative, "GetPositioningType"); }
            set { DgPi_Voi_Int1_14("ILightSource_DG", m_iNative, "SetPositioningType", (int)value); }
        }

        /// <summary>
        /// Set whether to allowing this source to have an impact on closer parts of the model by
        /// rejecting the light.
        /// If false the just the occlusion test is performed. Only performed if ambient light
        /// is non-zero.
        /// </summary>
        public bool CastsShadows
        {
            get { return DgPi_Int_Voi1_31("ILightSource_DG", m_iNative, "IsCastsShadows") != 0; }
            set { DgPi_Voi_Int1_14("ILightSource_DG", m_iNative, "SetCastsShadows", value ? 1 : 0); }
        }

        /// <summary>
        /// Get the location of the light in view space.
        /// </summary>
        public void GetLocation(out float x, out float y, out float z)
        {
            // Three floats are allocated here, whereas colours use doubles; the host fills them in
            // place.
            nint iArgref = SerialiserDouble.Serialise(new float[3]);
            DgPi_Voi_Ptr1_32("ILightSource_DG", m_iNative, "GetLocation1", iArgref);
            (x, y, z) = SerialiserDouble.DeSerialiseIntPtr<float>(iArgref, 3, true);
        }

        /// <summary>
        /// Set the location of the light in view space.
        /// </summary>
        public void SetLocation(float x, float y, float z)
        {
            // The floats widen to double for the native call.
            DgPi_Voi_Dbl3_42("ILightSource_DG", m_iNative, "SetLocation1", x, y, z);
        }

        /// <summary>
        /// Get the color.
        /// </summary>
        public System.Drawing.Color GetColor(LightComponent_DG component)
        {
            // Three doubles for red, green and blue; light colours carry no alpha.
            nint iArgref = SerialiserDouble.Serialise(new double[3]);
            DgPi_Voi_Int1Ptr1_35("ILightSource_DG", m_iNative, "GetColor1", (int)component, iArgref);
            double[] rgb = SerialiserDouble.DeSerialiseIntPtr<double>(iArgref, 3, true);
            // The result is always fully opaque; each component is scaled by 255 and truncated,
            // and values outside 0..1 make FromArgb throw.
            return System.Drawing.Color.FromArgb((int)(rgb[0] * 255), (int)(rgb[1] * 255), (int)(rgb[2] * 255));
        }

        /// <summary>
        /// Set the color.
        /// </summary>
        public void SetColor(LightComponent_DG component, System.Drawing.Color clr)
        {
            // Alpha of clr is dropped, since the host takes only three components.
            DgPi_Voi_Int1Dbl3_70("ILightSource_DG", m_iNative, "SetColor1", (int)component, clr.R / 255.0, clr.G / 255.0, clr.B / 255.0);
        }
    }
}
