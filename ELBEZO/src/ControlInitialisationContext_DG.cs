
/*
 * Wraps a native settings object for a control. Flags, background colour and model path cross as
 * simple values, and two property stores come back as Context_DG wrappers. Flags use 0 or 1, and
 * the colour uses four doubles in 0 to 1.
 */
namespace ELBEZO
{
	internal class ControlInitialisationContext_DG : UnkPi, IControlInitialisationContext_DG, IUnk
	{
		public ControlInitialisationContext_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public bool Active { get => DgPi.DgPi_Int_Voi1_31(nameof(IControlInitialisationContext_DG), m_iNative, "GetActive") != 0; set => DgPi.DgPi_Voi_Int1_14(nameof(IControlInitialisationContext_DG), m_iNative, "SetActive", value ? 1 : 0); }
		public System.Drawing.Color BackgroundColor
		{
			get
			{
				// The native getter fills a four-double buffer in RGBA order. Each value is then
				// scaled by 255 and truncated, so a channel outside 0 to 1 makes FromArgb throw.
				var native = new double[4].Serialise(); DgPi.DgPi_Voi_Ptr1_32(nameof(IControlInitialisationContext_DG), m_iNative, "GetBackgroundColor", native);
				var (r, g, b, a) = native.DeSerialiseIntPtr<double>(4, true);
				return System.Drawing.Color.FromArgb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255));
			}
			// Colour bytes are divided by 255, so an opaque colour sends alpha 1.0.
			set { DgPi.DgPi_Voi_Dbl4_52(nameof(IControlInitialisationContext_DG), m_iNative, "SetBackgroundColor", value.R / 255.0, value.G / 255.0, value.B / 255.0, value.A / 255.0); }
		}
		public bool RenderSolid { get => DgPi.DgPi_Int_Voi1_31(nameof(IControlInitialisationContext_DG), m_iNative, "GetRenderSolid") != 0; set => DgPi.DgPi_Voi_Int1_14(nameof(IControlInitialisationContext_DG), m_iNative, "SetRenderSolid", value ? 1 : 0); }
		public bool Visible { get => DgPi.DgPi_Int_Voi1_31(nameof(IControlInitialisationContext_DG), m_iNative, "GetVisible") != 0; set => DgPi.DgPi_Voi_Int1_14(nameof(IControlInitialisationContext_DG), m_iNative, "SetVisible", value ? 1 : 0); }

		public void ReleaseContext() { DgPi.DgPi_Voi_Voi1_15(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.ReleaseContext)); }
		public string? GetModelPath() { return DgPi.DgPi_Str_Voi1_13(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.GetModelPath)); }
		public void SetModelPath(string path) { DgPi.DgPi_Voi_Str1_12(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.SetModelPath), path); }
		/// <summary>
		/// Global axes visibility is a method pair rather than a property, but it crosses the same
		/// way, as a 0 or 1 int.
		/// </summary>
		public bool GetShowGlobalAxes() { return DgPi.DgPi_Int_Voi1_31(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.GetShowGlobalAxes)) != 0; }
		public void SetShowGlobalAxes(bool show) { DgPi.DgPi_Voi_Int1_14(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.SetShowGlobalAxes), show ? 1 : 0); }
		public void ResetToDefaults() { DgPi.DgPi_Voi_Voi1_15(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.ResetToDefaults)); }
		/// <summary>
		/// Extended and user-defined properties each come back as a fresh Context_DG per call, or
		/// null when the native side returns a zero handle.
		/// </summary>
		public IContext_DG? GetExtendedProperties() { var native = DgPi.DgPi_Ptr_Voi1_0(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.GetExtendedProperties)); return native == IntPtr.Zero ? null : new Context_DG(native); }
		public IContext_DG? GetUserDefinedProperties() { var native = DgPi.DgPi_Ptr_Voi1_0(nameof(IControlInitialisationContext_DG), m_iNative, nameof(IControlInitialisationContext_DG.GetUserDefinedProperties)); return native == IntPtr.Zero ? null : new Context_DG(native); }
	}
}
