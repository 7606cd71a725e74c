/*
 * Attaches a native object to an entity's surface, detaches it, and reports whether it is
 * attached, reading any nonzero native result as true. StickTo passes the surface's handle after a
 * null check.
 */
using System;

namespace ELBEZO
{
	internal class Sticky_DG : UnkPi, ISticky_DG, IUnk
	{
		#region Constructors

		public Sticky_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region ISticky_DG

		public void StickTo ( IEntity_DG surface )
		{
			if ( surface == null ) { throw new ArgumentNullException ( nameof ( surface ) ); }
			DgPi.DgPi_Voi_Ptr1_32 ( "ISticky_DG", m_iNative, "StickTo", (surface as Entity_DG).Handle() );
		}

		public void Detach () { DgPi.DgPi_Voi_Voi1_15 ( "ISticky_DG", m_iNative, "Detach" ); }

		public bool IsAttached () => DgPi.DgPi_Int_Voi1_31 ( "ISticky_DG", m_iNative, "IsAttached" ) != 0;

		#endregion
	}
}
