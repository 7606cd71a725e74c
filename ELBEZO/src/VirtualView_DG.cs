/*
 * Follows the same rendering pattern without a model: Create returns a bitmap wrapper for an
 * optional size, while Render and Destroy take no arguments and return nothing.
 */
using TELTALIA;

namespace ELBEZO
{
    internal class VirtualView_DG : UnkPi, IVirtualView_DG
    {
        public VirtualView_DG(IntPtr iNative) : base(iNative) { }

        public IBitmap_DG? Create(PairIntDg? size)
        {
            // A null size sends a zero pointer; otherwise the pair goes as a two-int buffer in
            // first, second order.
            var pointer = DgPi.DgPi_Ptr_Ptr1_36(nameof(IVirtualView_DG), m_iNative, nameof(IVirtualView_DG.Create),size == null ? IntPtr.Zero : SerialiserDouble.Serialise(new int[] { size.first, size.second }));
            if (pointer == IntPtr.Zero)
                return null;
            return new BitmapDG(pointer);
        }
        public void Render()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IVirtualView_DG), m_iNative, nameof(IVirtualView_DG.Render));
        }
        public void Destroy()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IVirtualView_DG), m_iNative, nameof(IVirtualView_DG.Destroy));
        }
    }
}
