using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps native user data: a 64-bit value and a layer name attached to an object.
    /// </summary>
    internal class UserData_DG : UnkPi, IUserData_DG, IUnk
    {
        #region Constructors

        public UserData_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region IUserData_DG

        public long Data
        {
            get => DgPi.DgPi_Int_Voi1_31("IUserData_DG", m_iNative, "GetData");
            set => DgPi.DgPi_Voi_Int1_14("IUserData_DG", m_iNative, "SetData", value);
        }

        public string LayerName
        {
            get => DgPi.DgPi_Str_Voi1_13("IUserData_DG", m_iNative, "GetLayerName");
            set => DgPi.DgPi_Voi_Str1_12("IUserData_DG", m_iNative, "SetLayerName", value);
        }

        #endregion
    }
}
