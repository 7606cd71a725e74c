
/*
 * Wraps a native cone for ICone_DG. Scalars and points cross by value or as serialised buffers.
 * The frame and the axis cross as handles, and each read wraps them in a new Frame_DG or Line_DG.
 */
namespace ELBEZO
{
	internal class Cone_DG : UnkPi, ICone_DG, IUnk
	{
		public Cone_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public double SemiAngle { get => DgPi.DgPi_Dbl_Voi1_41(nameof(ICone_DG), m_iNative, "GetSemiAngle"); set => DgPi.DgPi_Voi_Dbl1_44(nameof(ICone_DG), m_iNative, "SetSemiAngle", value); }
		public IFrame_DG? Location
		{
			get
			{
				var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICone_DG), m_iNative, "GetLocation");
				return native == IntPtr.Zero ? null : new Frame_DG(native);
			}
			// Only a Frame_DG instance supplies the handle; null or another implementation throws
			// NullReferenceException at the forced Handle() call.
			set { DgPi.DgPi_Voi_Ptr1_32(nameof(ICone_DG), m_iNative, "SetLocation", (value as Frame_DG)!.Handle()); }
		}
		public PointDg Apex
		{
			get => SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0(nameof(ICone_DG), m_iNative, "GetApex"));
			set => DgPi.DgPi_Voi_Ptr1_32(nameof(ICone_DG), m_iNative, "SetApex", SerialiserDouble.Serialise(value)); }
		public ILine_DG? Axis
		{
			get
			{
				var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICone_DG), m_iNative, "GetAxis");
				// A zero handle yields null. The axis is a line object, separate from
				// AxisDirection, which returns a plain VectDg.
				return native == IntPtr.Zero ? null : new Line_DG(native);
			}
			set { DgPi.DgPi_Voi_Ptr1_32(nameof(ICone_DG), m_iNative, "SetAxis", (value as Line_DG)!.Handle()); }
		}
		public VectDg AxisDirection
		{
			get => SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0(nameof(ICone_DG), m_iNative, "GetAxisDirection"));
			set => DgPi.DgPi_Voi_Ptr1_32(nameof(ICone_DG), m_iNative, "SetAxisDirection", SerialiserDouble.Serialise(value)); }

		public void Init(IFrame_DG frame, double semiAngle) { if (frame is null) { throw new ArgumentNullException(nameof(frame)); } DgPi.DgPi_Voi_Dbl1Ptr1_51(nameof(ICone_DG), m_iNative, nameof(ICone_DG.Init), semiAngle, (frame as Frame_DG)!.Handle()); }
		/// <summary>
		/// GetRadiusAt and SetRadiusAt pass z straight through. SetRadiusAt sends z then radius in
		/// that order, matching the entry point's two doubles.
		/// </summary>
		public double GetRadiusAt(double z) { return DgPi.DgPi_Dbl_Dbl1_62(nameof(ICone_DG), m_iNative, nameof(ICone_DG.GetRadiusAt), z); }
		public void SetRadiusAt(double z, double radius) { DgPi.DgPi_Voi_Dbl2_58(nameof(ICone_DG), m_iNative, nameof(ICone_DG.SetRadiusAt), z, radius); }
		public void Copy(ICone_DG cone) { if (cone is null) { throw new ArgumentNullException(nameof(cone)); } DgPi.DgPi_Voi_Ptr1_32(nameof(ICone_DG), m_iNative, nameof(ICone_DG.Copy), (cone as Cone_DG)!.Handle()); }
		/// <summary>
		/// Returns a wrapper over a new native pointer, or null when the native call gives zero.
		/// </summary>
		public ICone_DG? Clone() { var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICone_DG), m_iNative, nameof(ICone_DG.Clone)); return native == IntPtr.Zero ? null : new Cone_DG(native); }
	}
}
