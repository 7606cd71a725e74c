using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native technology, which only reports its name.
    /// </summary>
    internal class Technology_DG : UnkPi, ITechnology_DG, IUnk
    {
        #region Constructors

        public Technology_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ITechnology_DG

        public string GetTechnologyName() =>
            DgPi.DgPi_Str_Voi1_13("ITechnology_DG", m_iNative, "GetTechnologyName");

        #endregion
    }
}
