/*
 * Edits a native strip of joints and segments. Elements are read or deleted by index, with a flag
 * choosing segments, and segment types are set by index. Points are added at one end, and the loop
 * can be closed, broken or cleared. Bools go to native code as 0 or 1.
 */
using System;

namespace ELBEZO
{
	internal class Strip_DG : UnkPi, IStrip_DG, IUnk
	{
		#region Constructors

		public Strip_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region IStrip_DG

		public int GetJointCount () => ( int ) DgPi.DgPi_Int_Voi1_31 ( "IStrip_DG", m_iNative, "GetJointCount" );

		public IElement_DG GetElement ( int index, bool segment )
		{
			var pElement = DgPi.DgPi_Ptr_Int2_109 ( "IStrip_DG", m_iNative, "GetElement",
				index, Convert.ToInt32 ( segment ) );
			// A zero handle gives null; otherwise a new Element_DG wraps the handle.
			if ( pElement == IntPtr.Zero ) { return null; }
			return new Element_DG ( pElement );
		}

		public bool IsClosed () => DgPi.DgPi_Int_Voi1_31 ( "IStrip_DG", m_iNative, "IsClosed" ) != 0;

		public void Break ( int index )
		{
			DgPi.DgPi_Voi_Int1_14 ( "IStrip_DG", m_iNative, "Break", index );
		}

		public void Delete ( int index, bool segment )
		{
			DgPi.DgPi_Voi_Int2_33 ( "IStrip_DG", m_iNative, "Delete", index,
				Convert.ToInt32 ( segment ) );
		}

		public void SetType ( int index, SegmentType_DG type )
		{
			DgPi.DgPi_Voi_Int2_33 ( "IStrip_DG", m_iNative, "SetType", index, ( int ) type );
		}

		public void CloseLoop () => DgPi.DgPi_Voi_Voi1_15 ( "IStrip_DG", m_iNative, "CloseLoop" );

		public void Add ( double x, double y, bool tail )
		{
			// The tail flag is passed first as 0 or 1, then x and y, the reverse of the parameter
			// order.
			DgPi.DgPi_Voi_Int1Dbl2_72 ( "IStrip_DG", m_iNative, "Add", Convert.ToInt32 ( tail ), x,
				y );
		}

		public void Clear () => DgPi.DgPi_Voi_Voi1_15 ( "IStrip_DG", m_iNative, "Clear" );

		#endregion

	}
}
