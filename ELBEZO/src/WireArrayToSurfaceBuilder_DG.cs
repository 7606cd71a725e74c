/*
 * Builds a B-rep shape from wires on one native builder. Init sends a ruled flag and a precision,
 * AddWire passes each wire's handle, and Build returns a shape wrapper or null.
 */
namespace ELBEZO
{
    internal class WireArrayToSurfaceBuilder_DG : UnkPi, IWireArrayToSurfaceBuilder_DG
    {
        public WireArrayToSurfaceBuilder_DG(IntPtr iNative) : base(iNative) { }

        public void Init(bool ruled, double precision)
        {
            // The ruled flag goes across as 1 or 0 ahead of the precision, matching the Int1Dbl1
            // call shape.
            DgPi.DgPi_Voi_Int1Dbl1_48(nameof(IWireArrayToSurfaceBuilder_DG), m_iNative, nameof(IWireArrayToSurfaceBuilder_DG.Init), ruled ? 1 : 0, precision);
        }
        public void AddWire(IBRepWire_DG wire)
        {
            if (wire == null)
                throw new ArgumentNullException(nameof(wire));
            // The wire must be a BRepWire_DG; another implementation makes the as-cast null, and
            // Handle() then throws.
            DgPi.DgPi_Voi_Ptr1_32(nameof(IWireArrayToSurfaceBuilder_DG), m_iNative, nameof(IWireArrayToSurfaceBuilder_DG.AddWire),((wire as BRepWire_DG)!).Handle());
        }
        public IBRepShape_DG? Build(bool solid)
        {
            // The solid flag is sent as 1 or 0, and each nonzero result is wrapped in a fresh
            // BRepShape_DG.
            var pointer = DgPi.DgPi_Ptr_Int1_34(nameof(IWireArrayToSurfaceBuilder_DG), m_iNative, nameof(IWireArrayToSurfaceBuilder_DG.Build), solid ? 1 : 0);
            if (pointer == IntPtr.Zero)
                return null;
            return new BRepShape_DG(pointer);
        }
    }
}
