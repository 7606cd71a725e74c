/*
 * Exposes a native STL data context as C# properties, with each getter and setter forwarding to a
 * DgPi call named by the interface string, the native handle in m_iNative and a member name. No
 * value is cached on the managed side, so every read goes back to native code.
 */
using System;

namespace ELBEZO
{
	internal class STLDataContext_DG : UnkPi, ISTLDataContext_DG, IUnk
	{
		#region Constructors

		public STLDataContext_DG ( IntPtr iNative ) : base ( iNative )
		{
		}

		#endregion

		#region ISTLDataContext_DG

		public bool Binary
		{
			// Native flags come back as integers and any nonzero value reads as true; setters send
			// Convert.ToInt32, so true goes as 1 and false as 0.
			get => DgPi.DgPi_Int_Voi1_31 ( "ISTLDataContext_DG", m_iNative, "IsBinary" ) != 0;
			set => DgPi.DgPi_Voi_Int1_14 ( "ISTLDataContext_DG", m_iNative, "SetBinary", Convert.ToInt32 ( value ) );
		}

		public bool SeparateObjects
		{
			get => DgPi.DgPi_Int_Voi1_31 ( "ISTLDataContext_DG", m_iNative, "IsSeparateObjects" ) != 0;
			set => DgPi.DgPi_Voi_Int1_14 ( "ISTLDataContext_DG", m_iNative, "SetSeparateObjects", Convert.ToInt32 ( value ) );
		}

		public double CreaseAngle
		{
			get => DgPi.DgPi_Dbl_Voi1_41 ( "ISTLDataContext_DG", m_iNative, "GetCreaseAngle" );
			set => DgPi.DgPi_Voi_Dbl1_44 ( "ISTLDataContext_DG", m_iNative, "SetCreaseAngle", value );
		}

		public bool BuildTree
		{
			get => DgPi.DgPi_Int_Voi1_31 ( "ISTLDataContext_DG", m_iNative, "IsBuildTree" ) != 0;
			set => DgPi.DgPi_Voi_Int1_14 ( "ISTLDataContext_DG", m_iNative, "SetBuildTree", Convert.ToInt32 ( value ) );
		}

		public STLAnalysisType_DG AnalysisType
		{
			get => ( STLAnalysisType_DG ) ( int ) DgPi.DgPi_Int_Voi1_31 ( "ISTLDataContext_DG", m_iNative, "GetAnalysisType" );
			set => DgPi.DgPi_Voi_Int1_14 ( "ISTLDataContext_DG", m_iNative, "SetAnalysisType", ( int ) value );
		}

		#endregion

	}
}
