
/*
 * Wraps a native constraint. Its enabled flag crosses as 0 or 1, and its per-navigation-type
 * settings are keyed by the enum cast to int.
 */
namespace ELBEZO
{
	internal class Constraint_DG : UnkPi, IConstraint_DG, IUnk
	{
		public Constraint_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public bool Enabled { get => DgPi.DgPi_Int_Voi1_31(nameof(IConstraint_DG), m_iNative, "GetEnabled") != 0; set => DgPi.DgPi_Voi_Int1_14(nameof(IConstraint_DG), m_iNative, "SetEnabled", value ? 1 : 0); }

		public void SetFreedom(ViewNavigationType_DG navigationType, int dims) { DgPi.DgPi_Voi_Int2_33(nameof(IConstraint_DG), m_iNative, nameof(IConstraint_DG.SetFreedom), (int)navigationType, dims); }
		public int GetFreedom(ViewNavigationType_DG navigationType) { return (int)DgPi.DgPi_Int_Int1_11(nameof(IConstraint_DG), m_iNative, nameof(IConstraint_DG.GetFreedom), (int)navigationType); }
		/// <summary>
		/// The line is looked up by navigation type, and a zero handle returns null.
		/// </summary>
		public ILine_DG? GetConstraint(ViewNavigationType_DG navigationType) { var native = DgPi.DgPi_Ptr_Int1_34(nameof(IConstraint_DG), m_iNative, nameof(IConstraint_DG.GetConstraint), (int)navigationType); return native == IntPtr.Zero ? null : new Line_DG(native); }
	}
}
