/*
 * Sets up a native spin effect on an entity within a view, then starts or stops it. Setup passes
 * both objects' handles after null checks, and Begin and End each pass a duration in milliseconds
 * unchanged.
 */
using System;

namespace ELBEZO
{
	internal class SpinEffect_DG : UnkPi, ISpinEffect_DG, IUnk
	{
		#region Constructors

		public SpinEffect_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region ISpinEffect_DG

		public void Setup ( IEntity_DG objectSpan, IView_DG iView )
		{
			if ( objectSpan == null ) { throw new ArgumentNullException ( nameof ( objectSpan ) ); }
			if ( iView == null ) { throw new ArgumentNullException ( nameof ( iView ) ); }
			DgPi.DgPi_Voi_Ptr2_50 ( "ISpinEffect_DG", m_iNative, "Setup", (objectSpan as Entity_DG).Handle(),
				(iView as View_DG).Handle() );
		}

		public void Begin ( int durationMilliSeconds )
		{
			// The duration is passed as an int with no range check on the managed side.
			DgPi.DgPi_Voi_Int1_14 ( "ISpinEffect_DG", m_iNative, "Begin", durationMilliSeconds );
		}

		public void End ( int durationMilliSeconds )
		{
			DgPi.DgPi_Voi_Int1_14 ( "ISpinEffect_DG", m_iNative, "End", durationMilliSeconds );
		}

		#endregion
	}
}
