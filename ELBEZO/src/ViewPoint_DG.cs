/*
 * Forwards operations on one native view point to DgPi calls on the held handle: storing it,
 * making it current with or without a timed transition, and reading or setting its view-volume
 * size.
 */
namespace ELBEZO
{
    internal class ViewPoint_DG: UnkPi, IViewPoint_DG
    {
        public ViewPoint_DG(IntPtr iNative) : base(iNative) {}
   
        public void Store()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IViewPoint_DG), m_iNative, nameof(IViewPoint_DG.Store));
        }
        public void SetCurrent()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IViewPoint_DG), m_iNative, nameof(IViewPoint_DG.SetCurrent));
        }
        public void SetCurrent(int transitionMilliseconds)
        {
            // SetCurrent1 names the timed overload apart from the plain SetCurrent, and the
            // duration goes across as a plain int of milliseconds.
            DgPi.DgPi_Voi_Int1_14(nameof(IViewPoint_DG), m_iNative, "SetCurrent1", transitionMilliseconds);
        }
        public void GetViewVolumeDimensions(out double sx, out double sy, out double sz)
        {
            // Three dimensions are read back through a zeroed buffer, but SetViewVolumeDimensions
            // sends only two, so sz can be read here but not written.
            IntPtr ptr = SerialiserDouble.Serialise(new double[3]);
            DgPi.DgPi_Voi_Ptr1_32(nameof(IViewPoint_DG), m_iNative, nameof(IViewPoint_DG.GetViewVolumeDimensions), ptr);
            (sx, sy, sz) = SerialiserDouble.DeSerialiseIntPtr<double>(ptr, 3);
        }
        public void SetViewVolumeDimensions(double sx, double sy)
        {
            DgPi.DgPi_Voi_Dbl2_58(nameof(IViewPoint_DG), m_iNative, nameof(IViewPoint_DG.SetViewVolumeDimensions), sx,sy);
        }
        public IFrame_DG? GetLocation()
        {
            // No native operation is named here; the frame comes from converting this same object
            // through As<IFrame_DG>().
            return this.As<IFrame_DG>();
        }
    }
}
