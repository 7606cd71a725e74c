
/*
 * Wraps a native 2D circle behind ICircle2d_DG. Every member forwards to a DgPi entry point whose
 * name reflects the call's argument and return types, passing the interface name, the held native
 * handle and a method name string. Points and vectors cross as SerialiserDouble buffers and come
 * back through DeSerialiseT2DDg. Object arguments cross as the handle of their wrapper class.
 */
namespace ELBEZO
{
	internal class Circle2d_DG : UnkPi, ICircle2d_DG, IUnk
	{
		public Circle2d_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public double Radius { get => DgPi.DgPi_Dbl_Voi1_41(nameof(ICircle2d_DG), m_iNative, "GetRadius"); set => DgPi.DgPi_Voi_Dbl1_44(nameof(ICircle2d_DG), m_iNative, "SetRadius", value); }

		public T2DDg Center 
		{
			get => SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Voi1_0(nameof(ICircle2d_DG), m_iNative, "GetCenter"));
			set => DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle2d_DG), m_iNative, "SetCenter", SerialiserDouble.Serialise(value)); }

		public IFrame2d_DG? Location 
		{ 
			get
			{
				var native = DgPi.DgPi_Ptr_Voi1_0(nameof(ICircle2d_DG), m_iNative, "GetLocation");
				// A zero handle means the circle has no frame, so null is returned. Otherwise each
				// read builds a new Frame2d_DG, so two reads are never the same reference.
				return native == IntPtr.Zero ? null : new Frame2d_DG(native);
			}
			// If the value is null or is not a Frame2d_DG, the cast yields null and the forced
			// Handle() call throws NullReferenceException.
			set { DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle2d_DG), m_iNative, "SetLocation", (value as Frame2d_DG)!.Handle()); }
		}

		/// <summary>
		/// The C# overloads share one name, so the native side tells them apart by string: this one
		/// sends "Init" and the others send Init1 to Init4 in declaration order. The radius goes
		/// before the serialised points, matching the Dbl-then-Ptr order in the entry point's name.
		/// </summary>
		public void Init(T2DDg center, double radius) { DgPi.DgPi_Voi_Dbl1Ptr1_51(nameof(ICircle2d_DG), m_iNative, nameof(ICircle2d_DG.Init), radius, SerialiserDouble.Serialise(center)); }
		public void Init(T2DDg center, T2DDg axis, double radius) { DgPi.DgPi_Voi_Dbl1Ptr2_73(nameof(ICircle2d_DG), m_iNative, "Init1", radius, SerialiserDouble.Serialise(center), SerialiserDouble.Serialise(axis)); }
		public void Init(IFrame2d_DG frame, double radius) { if (frame is null) { throw new ArgumentNullException(nameof(frame)); } DgPi.DgPi_Voi_Dbl1Ptr1_51(nameof(ICircle2d_DG), m_iNative, "Init2", radius, (frame as Frame2d_DG)!.Handle()); }
		public void InitFromEnds(T2DDg point0, T2DDg point1, double radius) { DgPi.DgPi_Voi_Dbl1Ptr2_73(nameof(ICircle2d_DG), m_iNative, "Init3", radius, SerialiserDouble.Serialise(point0), SerialiserDouble.Serialise(point1)); }
		public void Init(T2DDg point0, T2DDg point1, T2DDg point2) { DgPi.DgPi_Voi_Ptr3_43(nameof(ICircle2d_DG), m_iNative, "Init4", SerialiserDouble.Serialise(point0), SerialiserDouble.Serialise(point1), SerialiserDouble.Serialise(point2)); }

		public T2DDg GetPoint(double angle) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICircle2d_DG), m_iNative, nameof(ICircle2d_DG.GetPoint), angle)); }
		public T2DDg GetTangent(double angle) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICircle2d_DG), m_iNative, nameof(ICircle2d_DG.GetTangent), angle)); }
		public T2DDg GetNormal(double angle) { return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Dbl1_59(nameof(ICircle2d_DG), m_iNative, nameof(ICircle2d_DG.GetNormal), angle)); }
		public void Copy(ICircle2d_DG circle) { if (circle is null) { throw new ArgumentNullException(nameof(circle)); } DgPi.DgPi_Voi_Ptr1_32(nameof(ICircle2d_DG), m_iNative, nameof(ICircle2d_DG.Copy), (circle as Circle2d_DG)!.Handle()); }
	}
}
