
/*
 * Wraps a native 3D circle for ICircle_DG in the same forwarding style as the 2D circle, using
 * PointDg and VectDg values. It has a normal that orients the circle and a Clone that asks for a
 * second native object.
 */
namespace ELBEZO
{
	internal class Circle_DG : UnkPi, ICircle_DG, IUnk
	{
		public Circle_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public double Radius { get => DgPi.DgPi_Dbl_Voi1_41(nameof(ICircle_DG), m_iNative, "GetRadius"); set => DgPi.DgPi_Voi_Dbl1_44(nameof(ICircle_DG), m_iNative, "SetRadius", value); }
		public PointDg Center
		{
			get => SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0(nameof(ICircle_DG), m_iNative, "GetCenter"));
			set => DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle_DG), m_iNative, "SetCenter", SerialiserDouble.Serialise(value)); }
		public IFrame_DG? Location
		{
			get
			{
				var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICircle_DG), m_iNative, "GetLocation");
				// A zero handle becomes null; each read wraps the pointer in a fresh Frame_DG.
				return native == IntPtr.Zero ? null : new Frame_DG(native);
			}
			set { DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle_DG), m_iNative, "SetLocation", (value as Frame_DG)!.Handle()); }
		}

		/// <summary>
		/// The overloads go out as Init, Init1, Init2, Init3 and Init4 in declaration order. The
		/// first overload takes its string from nameof, so renaming the interface's Init changes
		/// what it sends.
		/// </summary>
		public void Init(PointDg center, VectDg normal, double radius) { DgPi.DgPi_Voi_Dbl1Ptr2_73(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.Init), radius, SerialiserDouble.Serialise(center), SerialiserDouble.Serialise(normal)); }
		public void Init(IFrame_DG frame, double radius) { if (frame is null) { throw new ArgumentNullException(nameof(frame)); } DgPi.DgPi_Voi_Dbl1Ptr1_51(nameof(ICircle_DG), m_iNative, "Init1", radius, (frame as Frame_DG)!.Handle()); }
		public void Init(PointDg point0, PointDg point1, PointDg point2) { DgPi.DgPi_Voi_Ptr3_43(nameof(ICircle_DG), m_iNative, "Init2", SerialiserDouble.Serialise(point0), SerialiserDouble.Serialise(point1), SerialiserDouble.Serialise(point2)); }
		/// <summary>
		/// The radius leads, and endArc0, endArc1 and normal follow in parameter order, as the
		/// Dbl1Ptr3 entry expects.
		/// </summary>
		public void Init(PointDg endArc0, PointDg endArc1, VectDg normal, double radius) { DgPi.DgPi_Voi_Dbl1Ptr3_84(nameof(ICircle_DG), m_iNative, "Init3", radius, SerialiserDouble.Serialise(endArc0), SerialiserDouble.Serialise(endArc1), SerialiserDouble.Serialise(normal)); }
		public void Init(PointDg center, VectDg normal, VectDg axisX, double radius) { DgPi.DgPi_Voi_Dbl1Ptr3_84(nameof(ICircle_DG), m_iNative, "Init4", radius, SerialiserDouble.Serialise(center), SerialiserDouble.Serialise(normal), SerialiserDouble.Serialise(axisX)); }

		public PointDg GetPoint(double angle) { return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.GetPoint), angle)); }
		public VectDg GetTangent(double angle) { return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.GetTangent), angle)); }
		/// <summary>
		/// Unlike the 2D circle's GetNormal, this takes no angle and reads a single normal vector
		/// from the native object.
		/// </summary>
		public VectDg GetNormal() { return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.GetNormal))); }
		/// <summary>
		/// Copy passes the other circle's handle to this object and returns nothing. Clone, below,
		/// asks this object for a new native pointer and wraps it in a new Circle_DG, returning
		/// null on a zero handle.
		/// </summary>
		public void Copy(ICircle_DG circle) { if (circle is null) { throw new ArgumentNullException(nameof(circle)); } DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.Copy), (circle as Circle_DG)!.Handle()); }
		public ICircle_DG? Clone() { var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.Clone)); return native == IntPtr.Zero ? null : new Circle_DG(native); }
		public void SetNormal(VectDg normal) { DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle_DG), m_iNative, nameof(ICircle_DG.SetNormal), SerialiserDouble.Serialise(normal)); }
	}
}
