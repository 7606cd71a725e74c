/*
 * Wraps a native byte buffer behind IBlob_DG, covering size, file load and save, byte access and
 * copying between blobs; each call goes through DgPi with "IBlob_DG" and the handle m_iNative.
 * Copy and GetData move bytes across the boundary through co-task memory that is allocated before
 * the native call and freed afterwards. GetData also releases the native array it receives through
 * the SafeArrayUnaccessData and SafeArrayDestroy calls.
 */
using System;
using System.Runtime.InteropServices;

namespace ELBEZO
{
    class Blob_DG : UnkPi, IBlob_DG
    {
        public Blob_DG(IntPtr iNative) : base(iNative) { }

        #region IBlob_DG Members

        public int Size
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IBlob_DG", m_iNative, "GetSize");
            }
            set
            {
                DgPi.DgPi_Voi_Int1_14("IBlob_DG", m_iNative, "SetSize", value);
            }
        }
        public bool Load(string filePath)
        {
            // Returns true when the native Load result is nonzero; Save works the same way.
            return DgPi.DgPi_Int_Str1_8("IBlob_DG", m_iNative, "Load", filePath) != 0;
        }
        public bool Save(string filePath)
        {
            return DgPi.DgPi_Int_Str1_8("IBlob_DG", m_iNative, "Save", filePath) != 0;
        }
        public void Copy(byte[] data)
        {
            int len = data.Length;
            // An empty array makes no native call, and a null array throws when Length is read.
            if (len < 1)
                return;
            IntPtr pData = Marshal.AllocCoTaskMem(sizeof(double) * len);
            Marshal.Copy(data, 0, pData, len);
            // The byte count and the buffer pointer are passed together, and the buffer is freed
            // as soon as the call returns, so it lives only for this call.
            DgPi.DgPi_Voi_Int1Ptr1_35("IBlob_DG", m_iNative, "Copy", len, pData);
            Marshal.FreeCoTaskMem(pData);
        }
        /// <summary>
        /// sizeBuffer receives the byte count and arrayBuffer a handle to the native array; bytes
        /// points at the bytes themselves.
        /// </summary>
        public byte[] GetData()
        {
            IntPtr sizeBuffer = Marshal.AllocCoTaskMem(4);
            IntPtr arrayBuffer = Marshal.AllocCoTaskMem(8);
            IntPtr bytes = DgPi.DgPi_Ptr_Ptr2_123("IBlob_DG", m_iNative, "GetData", sizeBuffer, arrayBuffer);
            // On a zero data pointer, both buffers are freed and null is returned without touching
            // the native array.
            if (bytes == IntPtr.Zero || sizeBuffer == IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(sizeBuffer);
                Marshal.FreeCoTaskMem(arrayBuffer);
                return null;
            }
            int[] len = new int[1];
            Marshal.Copy(sizeBuffer, len, 0, 1);
            Marshal.FreeCoTaskMem(sizeBuffer);
            int size = len[0];
            // A count of zero or less still releases the native array, and returns null rather
            // than an empty array.
            if (size < 1)
            {
                DgPi.DgPi_Voi_Ptr1_32("IBlob_DG", m_iNative, "SafeArrayUnaccessData", arrayBuffer);
                DgPi.DgPi_Voi_Ptr1_32("IBlob_DG", m_iNative, "SafeArrayDestroy", arrayBuffer);
                Marshal.FreeCoTaskMem(arrayBuffer);
                return null;
            }
            byte[] data = new byte[size];
            Marshal.Copy(bytes, data, 0, size);
            // The data must be copied out before the native array is unlocked and destroyed, as
            // bytes points into it.
            DgPi.DgPi_Voi_Ptr1_32("IBlob_DG", m_iNative, "SafeArrayUnaccessData", arrayBuffer);
            DgPi.DgPi_Voi_Ptr1_32("IBlob_DG", m_iNative, "SafeArrayDestroy", arrayBuffer);
            Marshal.FreeCoTaskMem(arrayBuffer);
            return data;
        }
        public void CopyBlob(IBlob_DG blob)
        {
            if (blob == null)
                throw new ArgumentNullException("blob");
            DgPi.DgPi_Voi_Ptr1_32("IBlob_DG", m_iNative, "CopyBlob", (blob as Blob_DG).Handle());
        }
        public IBlob_DG Clone()
        {
            IntPtr ptr=DgPi.DgPi_Ptr_Voi1_0("IBlob_DG", m_iNative, "Clone");
            if (ptr == IntPtr.Zero)
                return null;
            return new Blob_DG(ptr);
        }
        public bool IsSame(IBlob_DG blob)
        {
            if (blob == null)
                throw new ArgumentNullException("blob");
            return DgPi.DgPi_Int_Ptr1_39("IBlob_DG", m_iNative, "IsSame", (blob as Blob_DG).Handle()) != 0;
        }
        public byte Get(int indexByte)
        {
            // The native int result is cast to byte, keeping only its low eight bits; Set widens
            // the byte to int going in.
            return (byte)DgPi.DgPi_Int_Int1_11("IBlob_DG", m_iNative, "Get", indexByte);
        }
        public void Set(int indexByte, byte val)
        {
            DgPi.DgPi_Voi_Int2_33("IBlob_DG", m_iNative, "Set", indexByte, val);
        }
        #endregion
    }
}
