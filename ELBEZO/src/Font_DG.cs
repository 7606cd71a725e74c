/*
 * Wraps a native font and forwards size and face name to IFont_DG get and set calls.
 */
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class Font_DG : UnkPi, IFont_DG
#pragma warning restore 0108, 0114
    {
        public Font_DG(System.IntPtr iNative) : base(iNative)
        {}
        public int Size { get => (int) DgPi_Int_Voi1_31("IFont_DG", m_iNative, "GetSize"); set => DgPi_Voi_Int1_14("IFont_DG", m_iNative, "SetSize", value); }
        public string FaceName { get => DgPi_Str_Voi1_13("IFont_DG", m_iNative, "GetFaceName"); set => DgPi_Voi_Str1_12("IFont_DG", m_iNative, "SetFaceName", value); }
        public void Copy(IFont_DG font)
        {
            if(font == null) throw new System.ArgumentNullException(nameof(font));
            // The source font must be a Font_DG from this layer, since its handle is taken after a
            // cast to that class.
            DgPi_Voi_Ptr1_32("IFont_DG", m_iNative, "Copy", (font as Font_DG).Handle());
        }
   }
}
