/*
 * Wraps a native 2D entity and forwards name, visibility, colour, location, appearance, bounds,
 * copying and cloning to named IEntity2d_DG calls. Each getter that returns an object wraps a
 * nonzero handle in a new wrapper of the matching type and turns a zero handle into null. Because
 * of this, repeated calls yield distinct managed objects.
 */
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class Entity2d_DG : UnkPi, IEntity2d_DG
#pragma warning restore 0108, 0114
    {
        public Entity2d_DG(System.IntPtr iNative) : base(iNative)
        {}
        public string Name { get => DgPi_Str_Voi1_13("IEntity2d_DG", m_iNative, "GetName"); set => DgPi_Voi_Str1_12("IEntity2d_DG", m_iNative, "SetName", value); }
        public string Type => DgPi_Str_Voi1_13("IEntity2d_DG", m_iNative, "GetType");
        /// <summary>
        /// Visibility travels as an int: true is sent as 1, and any nonzero value read back counts
        /// as visible.
        /// </summary>
        public bool Visible { get => DgPi_Int_Voi1_31("IEntity2d_DG", m_iNative, "GetVisible") != 0; set => DgPi_Voi_Int1_14("IEntity2d_DG", m_iNative, "SetVisible", (value ? 1 : 0)); }
        public string GetPrimaryInterfaceType()
        {
            return DgPi_Str_Voi1_13("IEntity2d_DG", m_iNative, "GetPrimaryInterfaceType");
        }
        public IUnk GetPrimaryInterface()
        {
            // The primary interface comes back as a plain UnkPi rather than a typed wrapper.
            // GetPrimaryInterfaceType is the separate call that returns its type as a string.
            var i = DgPi_Ptr_Voi1_0("IEntity2d_DG", m_iNative, "GetPrimaryInterface");
            if( i == System.IntPtr.Zero ) return null;
            return new UnkPi(i);
        }
        public IFrame2d_DG GetLocation()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity2d_DG", m_iNative, "GetLocation");
            if( i == System.IntPtr.Zero ) return null;
            return new Frame2d_DG(i);
        }
        public IAppearance_DG GetAppearance()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity2d_DG", m_iNative, "GetAppearance");
            if( i == System.IntPtr.Zero ) return null;
            return new Appearance_DG(i);
        }
        public void SetColor(System.Drawing.Color clr)
        {
            // Colour channels are scaled from 0–255 to 0–1 doubles, so R=255 gives 1.0 and G=51
            // gives 0.2. The alpha channel is not sent.
            DgPi_Voi_Dbl3_42("IEntity2d_DG", m_iNative, "SetColor", clr.R/255.0, clr.G/255.0, clr.B/255.0);
        }
        public RectangleDg GetBoundingRectangle()
        {
            return SerialiserDouble.DeSerialiseRectangleDg(DgPi_Ptr_Voi1_0("IEntity2d_DG", m_iNative, "GetBoundingRectangle"), true);
        }
        public void Copy(IEntity2d_DG entity)
        {
            if(entity == null) throw new System.ArgumentNullException(nameof(entity));
            // The argument must be an Entity2d_DG from this layer, since its handle is taken after
            // casting to that class. Null is rejected before the cast.
            DgPi_Voi_Ptr1_32("IEntity2d_DG", m_iNative, "Copy", (entity as Entity2d_DG).Handle());
        }
        public IEntity2d_DG Clone()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity2d_DG", m_iNative, "Clone");
            if( i == System.IntPtr.Zero ) return null;
            return new Entity2d_DG( i);
        }
        public IDictionary_DG GetExtendedProperties()
        {
            var i = DgPi_Ptr_Voi1_0("IEntity2d_DG", m_iNative, "GetExtendedProperties");
            if( i == System.IntPtr.Zero ) return null;
            return new Dictionary_DG(i);
        }
   }
}
