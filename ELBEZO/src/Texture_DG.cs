/*
 * Proxies a native texture: two flags are read and written as integers, and the image is loaded
 * from a path, a bitmap handle or another texture, or unloaded. Every call goes to a native entry
 * chosen by the interface and method name strings.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native texture image, loaded from a file, a bitmap handle or another texture.
    /// </summary>
    internal class Texture_DG : UnkPi, ITexture_DG, IUnk
    {
        #region Constructors

        public Texture_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ITexture_DG

        public bool Enabled
        {
            // Any nonzero native value reads as true, and setting writes 1 or 0, so a native 2
            // also reads as true.
            get => DgPi.DgPi_Int_Voi1_31("ITexture_DG", m_iNative, "GetEnabled") != 0;
            set => DgPi.DgPi_Voi_Int1_14("ITexture_DG", m_iNative, "SetEnabled", value ? 1 : 0);
        }

        public bool Blend
        {
            get => DgPi.DgPi_Int_Voi1_31("ITexture_DG", m_iNative, "GetBlend") != 0;
            set => DgPi.DgPi_Voi_Int1_14("ITexture_DG", m_iNative, "SetBlend", value ? 1 : 0);
        }

        public void Load(string filePath) =>
            DgPi.DgPi_Voi_Str1_12("ITexture_DG", m_iNative, "Load", filePath);

        /// <summary>
        /// IsLoaded follows the same rule, where nonzero means true.
        /// </summary>
        public bool IsLoaded() =>
            DgPi.DgPi_Int_Voi1_31("ITexture_DG", m_iNative, "IsLoaded") != 0;

        public void Unload() =>
            DgPi.DgPi_Voi_Voi1_15("ITexture_DG", m_iNative, "Unload");

        public void UseTexture(ITexture_DG texture)
        {
            if (texture == null) { throw new ArgumentNullException(nameof(texture)); }
            // Null is refused before any native call. The texture must be a Texture_DG, because
            // only its native handle is passed.
            DgPi.DgPi_Voi_Ptr1_32("ITexture_DG", m_iNative, "UseTexture", (texture as Texture_DG).Handle());
        }

        /// <summary>
        /// The bitmap handle is passed through as is; the caller keeps ownership of it.
        /// </summary>
        public void LoadFromHandle(IntPtr hBitmap) =>
            DgPi.DgPi_Voi_Ptr1_32("ITexture_DG", m_iNative, "LoadFromHandle", hBitmap);

        public string GetFileName() =>
            DgPi.DgPi_Str_Voi1_13("ITexture_DG", m_iNative, "GetFileName");

        #endregion
    }
}
