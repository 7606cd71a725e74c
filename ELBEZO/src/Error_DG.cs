/*
 * Reads messages from a native error object: Count, one message through GetError, and a message by
 * index through GetErrorEx, whose index is passed on unchecked.
 */
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class Error_DG : UnkPi, IError_DG
#pragma warning restore 0108, 0114
    {
        public Error_DG(System.IntPtr iNative) : base(iNative)
        {}
        public int Count => (int)DgPi_Int_Voi1_31("IError_DG", m_iNative, "GetCount");
        public string GetError()
        {
            return DgPi_Str_Voi1_13("IError_DG", m_iNative, "GetError");
        }
        public string GetErrorEx(int index)
        {
            return DgPi_Str_Int1_28("IError_DG", m_iNative, "GetErrorEx", index);
        }
   }
}
