/*
 * Wraps a native bitmap behind IBitmap_DG. Its data and bits come back as Blob_DG wrappers, and
 * its header comes back as a Bitmap_DG value.
 */
using System;

namespace ELBEZO
{
    class BitmapDG : UnkPi, IBitmap_DG
    {
        public BitmapDG(IntPtr iNative) : base(iNative) { }

        #region IBitmap_DG Members

        public IBlob_DG GetBitmapData()
        {
            IntPtr ptr=DgPi.DgPi_Ptr_Voi1_0("IBitmap_DG", m_iNative, "GetBitmapData");
            if (ptr == IntPtr.Zero)
                return null;
            return new Blob_DG(ptr);
        }
        public ELBEZO.Bitmap_DG GetInfo()
        {
            // Six ints are read in order as type, width, height, widthBytes, planes and bitsPixel;
            // the last two are cast down to short.
            var arr = SerialiserDouble.DeSerialiseIntPtr<int>(DgPi.DgPi_Ptr_Voi1_0("IBitmap_DG", m_iNative, "GetInfo"), 6, true);
            return new ELBEZO.Bitmap_DG
            {
                type = arr[0],
                width = arr[1],
                height = arr[2],
                widthBytes = arr[3],
                planes = (short)arr[4],
                bitsPixel = (short)arr[5]
            };
        }
        public IBlob_DG GetBits()
        {
            IntPtr ptr = DgPi.DgPi_Ptr_Voi1_0("IBitmap_DG", m_iNative, "GetBits");
            if (ptr == IntPtr.Zero)
                return null;
            return new Blob_DG(ptr);
        }
        #endregion
    }
}
