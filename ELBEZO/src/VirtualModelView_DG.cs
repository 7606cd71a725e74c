/*
 * Drives rendering of a model through a native handle. Create binds a model and an optional size
 * and returns a View_DG. Render returns a bitmap wrapper or null. Destroy forwards its call by
 * name with no arguments.
 */
using TELTALIA;

namespace ELBEZO
{
    internal class VirtualModelView_DG : UnkPi, IVirtualModelView_DG
    {
        public VirtualModelView_DG(IntPtr iNative) : base(iNative) { }

        public IView_DG? Create(IModel_DG model, PairIntDg? size)
        {
            if (model == null)
                throw new ArgumentNullException(nameof(model));
            // A null size goes across as a zero pointer. Otherwise first and second are serialised
            // as a two-int buffer, so (800, 600) becomes {800, 600}.
            var pointer = DgPi.DgPi_Ptr_Ptr2_123(nameof(IVirtualModelView_DG), m_iNative, nameof(IVirtualModelView_DG.Create),((model as Model_DG)!).Handle(),size == null ? IntPtr.Zero : SerialiserDouble.Serialise(new int[] { size.first, size.second }));
            if (pointer == IntPtr.Zero)
                return null;
            // The view is built without a control, so its Query returns null for IMenu_DG.
            return new View_DG(pointer);
        }
        public IBitmap_DG? Render()
        {
            var pointer = DgPi.DgPi_Ptr_Voi1_0(nameof(IVirtualModelView_DG), m_iNative, nameof(IVirtualModelView_DG.Render));
            if (pointer == IntPtr.Zero)
                return null;
            return new BitmapDG(pointer);
        }
        public void Destroy()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IVirtualModelView_DG), m_iNative, nameof(IVirtualModelView_DG.Destroy));
        }
    }
}
