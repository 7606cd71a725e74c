
/*
 * Wraps a native curve list with count, indexed access, removal and append. It adds a non-generic
 * enumerator that walks the indices through Count and GetAt.
 */
namespace ELBEZO
{
	internal class CurveArray_DG : UnkPi, ICurveArray_DG, IUnk
	{
		public CurveArray_DG(IntPtr iNative) :
			base(iNative)
		{
		}

		public int Count { get => (int)DgPi.DgPi_Int_Voi1_31(nameof(ICurveArray_DG), m_iNative, "GetCount"); }
		public bool IsEmpty() { return DgPi.DgPi_Int_Voi1_31(nameof(ICurveArray_DG), m_iNative, nameof(ICurveArray_DG.IsEmpty)) != 0; }

		public ICurve_DG? GetAt(int index) { var native = DgPi.DgPi_Ptr_Int1_34(nameof(ICurveArray_DG), m_iNative, nameof(ICurveArray_DG.GetAt), index); return native == IntPtr.Zero ? null : new Curve_DG(native); }
		public void RemoveAt(int index) { DgPi.DgPi_Voi_Int1_14(nameof(ICurveArray_DG), m_iNative, nameof(ICurveArray_DG.RemoveAt), index); }
		public void RemoveAll() { DgPi.DgPi_Voi_Voi1_15(nameof(ICurveArray_DG), m_iNative, nameof(ICurveArray_DG.RemoveAll)); }
		/// <summary>
		/// Only a Curve_DG supplies the handle; any other ICurve_DG implementation makes the forced
		/// Handle() call throw.
		/// </summary>
		public void Add(ICurve_DG curve) { if (curve is null) { throw new ArgumentNullException(nameof(curve)); } DgPi.DgPi_Voi_Ptr1_32(nameof(ICurveArray_DG), m_iNative, nameof(ICurveArray_DG.Add), (curve as Curve_DG)!.Handle()); }

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new CurveArrayEnum(this);
		}
	}

	internal class CurveArrayEnum(CurveArray_DG o) : System.Collections.IEnumerator
	{
		private readonly CurveArray_DG m_o = o;
		/// <summary>
		/// Starts before the first item, and Count is re-read on each MoveNext. With two curves the
		/// indices visited are 0 and 1, and the third MoveNext returns false.
		/// </summary>
		private int m_ind = -1;
		public bool MoveNext() { m_ind++; return m_ind < m_o.Count; }
		public void Reset() { m_ind = -1; }
		public object? Current { get => m_o.GetAt(m_ind); }
	}
}
