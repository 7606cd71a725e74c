/*
 * Wraps a native set of ranges. Counts and ranges are read through DgPi calls, and each range is
 * copied out by SerialiserDouble into a RangeDg value. SetR1Enum walks the set by index from 0 to
 * GetRangeCount() - 1, asking for one range per step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ELBEZO
{
	internal class SetR1_DG : UnkPi, ISetR1_DG, IUnk
	{
		#region Constructors

		public SetR1_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region ISetR1_DG

		public bool IsEmpty ()
		{
			return DgPi.DgPi_Int_Voi1_31 ( "ISetR1_DG", m_iNative, "IsEmpty" ) != 0;
		}

		public int GetRangeCount () => ( int ) DgPi.DgPi_Int_Voi1_31 ( "ISetR1_DG", m_iNative, "GetRangeCount" );

		public RangeDg GetRange ( int index )
		{
			var pRange = DgPi.DgPi_Ptr_Int1_34 ( "ISetR1_DG", m_iNative, "GetRange", index );
			return SerialiserDouble.DeSerialiseRangeDg ( pRange, true );
		}

		public IEnumerator GetEnumerator () => new SetR1Enum ( this );

		#endregion
	}
	internal class SetR1Enum : IEnumerator
	{
		private SetR1_DG m_o;
		private int      m_ind = -1;
		public SetR1Enum ( SetR1_DG o ) { m_o = o; }
		/// <summary>
		/// The count is fetched from native code on every step rather than once, so the bound is
		/// whatever the set reports at that moment.
		/// </summary>
		public bool   MoveNext () { m_ind++; return m_ind < m_o.GetRangeCount (); }
		public void   Reset    () { m_ind = -1; }
		object IEnumerator.Current => m_o.GetRange ( m_ind );
	}
}
