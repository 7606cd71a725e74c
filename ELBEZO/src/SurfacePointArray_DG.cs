/*
 * Proxies a native array of surface points: each member calls a native entry chosen by the
 * interface and method name strings. Point handles come back wrapped in new SurfacePoint_DG
 * objects, while Extend and Offset act on the native array itself.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native array of surface points, such as a path computed over a model.
    /// </summary>
    internal class SurfacePointArray_DG : UnkPi, ISurfacePointArray_DG, IUnk
    {
        #region Constructors

        public SurfacePointArray_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ISurfacePointArray_DG

        /// <summary>
        /// The native count is narrowed to int by the cast.
        /// </summary>
        public int Count => (int)DgPi.DgPi_Int_Voi1_31("ISurfacePointArray_DG", m_iNative, "GetCount");

        public ISurfacePoint_DG GetPoint(int i)
        {
            IntPtr p = DgPi.DgPi_Ptr_Int1_34("ISurfacePointArray_DG", m_iNative, "GetPoint", i);
            // A zero handle comes back as null rather than as a proxy wrapped around it.
            return p == IntPtr.Zero ? null : new SurfacePoint_DG(p);
        }

        public void Extend(ISurfacePointArray_DG extension)
        {
            if (extension == null) { throw new ArgumentNullException(nameof(extension)); }
            // The extension must be a SurfacePointArray_DG, because only its native handle is
            // passed.
            DgPi.DgPi_Voi_Ptr1_32("ISurfacePointArray_DG", m_iNative, "Extend", (extension as SurfacePointArray_DG).Handle());
        }

        public void Offset(double offset) =>
            DgPi.DgPi_Voi_Dbl1_44("ISurfacePointArray_DG", m_iNative, "Offset", offset);

        #endregion
    }
}
