/*
 * Wraps a native parameter store that is read and written by integer id, with typed accessors for
 * int, double, bool, string, colour and arbitrary objects. Booleans cross as 0 or 1, objects as
 * native VARIANTs, and colours as four doubles in 0 to 1. GetParamCount counts per
 * ContextParamType_DG, and Reset acts on the store as a whole.
 */
using System.Runtime.InteropServices;

namespace ELBEZO
{
	internal class Context_DG : UnkPi, IContext_DG, IUnk
	{
		public Context_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public int GetParamCount(ContextParamType_DG type) { return (int)DgPi.DgPi_Int_Int1_11(nameof(IContext_DG), m_iNative, nameof(IContext_DG.GetParamCount), (int)type); }
		public int GetInt(int id) { return (int)DgPi.DgPi_Int_Int1_11(nameof(IContext_DG), m_iNative, nameof(IContext_DG.GetInt), id); }
		public void SetInt(int id, int val) { DgPi.DgPi_Voi_Int2_33(nameof(IContext_DG), m_iNative, nameof(IContext_DG.SetInt), id, val); }
		public double GetDouble(int id) { return DgPi.DgPi_Dbl_Int1_47(nameof(IContext_DG), m_iNative, nameof(IContext_DG.GetDouble), id); }
		public void SetDouble(int id, double val) { DgPi.DgPi_Voi_Int1Dbl1_48(nameof(IContext_DG), m_iNative, nameof(IContext_DG.SetDouble), id, val); }
		public bool GetBool(int id) { return DgPi.DgPi_Int_Int1_11(nameof(IContext_DG), m_iNative, nameof(IContext_DG.GetBool), id) != 0; }
		public void SetBool(int id, bool val) { DgPi.DgPi_Voi_Int2_33(nameof(IContext_DG), m_iNative, nameof(IContext_DG.SetBool), id, val ? 1 : 0); }
		public string? GetString(int id) { return DgPi.DgPi_Str_Int1_28(nameof(IContext_DG), m_iNative, nameof(IContext_DG.GetString), id); }
		public void SetString(int id, string? val) { DgPi.DgPi_Voi_Int1Str1_112(nameof(IContext_DG), m_iNative, nameof(IContext_DG.SetString), id, val); }
		/// <summary>
		/// A zero pointer means no value and yields null; otherwise Marshal converts the VARIANT
		/// back to a managed object.
		/// </summary>
		public object? Get(int id) { var native = DgPi.DgPi_Ptr_Int1_34(nameof(IContext_DG), m_iNative, nameof(IContext_DG.Get), id); return native == IntPtr.Zero ? null : Marshal.GetObjectForNativeVariant(native); }
		/// <summary>
		/// 24 bytes is the size of a native VARIANT on 64-bit. The buffer and the string or reference
		/// it holds are freed after the call, so a throw from the native call leaks them.
		/// </summary>
		public void Set(int id, object param) { IntPtr ptr = Marshal.AllocCoTaskMem(24); Marshal.GetNativeVariantForObject(param, ptr); DgPi.DgPi_Voi_Int1Ptr1_35(nameof(IContext_DG), m_iNative, nameof(IContext_DG.Set), id, ptr); SerialiserDouble.ClearVariant(ptr); Marshal.FreeCoTaskMem(ptr); }

		public System.Drawing.Color GetColor(int id)
		{
			// The native call fills a four-double buffer in red, green, blue, alpha order. The
			// deconstruction keeps that order, and FromArgb then takes alpha first.
			var native = new double[4].Serialise();
			DgPi.DgPi_Voi_Int1Ptr1_35(nameof(IContext_DG), m_iNative, nameof(IContext_DG.GetColor), id, native);
			var (r, g, b, a) = native.DeSerialiseIntPtr<double>(4, true);
			// Each channel is scaled by 255 and truncated, so 0.5 gives 127 and 0.999 gives 254. A
			// channel above 1, such as 1.01 giving 257, makes FromArgb throw ArgumentException.
			return System.Drawing.Color.FromArgb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255));
		}
		/// <summary>
		/// Bytes go out divided by 255, so 128 becomes about 0.502 and 255 becomes 1.
		/// </summary>
		public void SetColor(int id, System.Drawing.Color clr) { DgPi.DgPi_Voi_Int1Dbl4_145(nameof(IContext_DG), m_iNative, nameof(IContext_DG.SetColor), id, clr.R / 255.0, clr.G / 255.0, clr.B / 255.0, clr.A / 255.0); }

		public void Reset() { DgPi.DgPi_Voi_Voi1_15(nameof(IContext_DG), m_iNative, nameof(IContext_DG.Reset)); }
	}
}
