/*
 * Wraps a native 2D editor and forwards calls by name through DgPi. The editable entity and the
 * context come back as new managed wrappers around native pointers, or as null when the pointer is
 * zero.
 */
using System;

namespace ELBEZO
{
    internal class TwoDEditor_DG : UnkPi, I2DEditor_DG
    {
        public TwoDEditor_DG(IntPtr iNative) : base(iNative)
        {
        }
        public IEntity_DG EditableObject
        {
            get
            {
                IntPtr pEntity = DgPi.DgPi_Ptr_Voi1_0("I2DEditor_DG", m_iNative, "GetEditableObject");
                if (pEntity == IntPtr.Zero) return null;
                return new Entity_DG(pEntity);
            }
            // The setter casts to Entity_DG to reach its native handle, so a null value or any
            // other IEntity_DG implementation throws before any native call is made.
            set { DgPi.DgPi_Voi_Ptr1_32("I2DEditor_DG", m_iNative, "SetEditableObject", ((Entity_DG)value).Handle()); }
        }

        public void Activate(bool activate)
        {
            DgPi.DgPi_Voi_Int1_14("I2DEditor_DG", m_iNative, "Activate", Cs.BoolToInt(activate));
        }

        public void Init()
        {
            DgPi.DgPi_Voi_Voi1_15("I2DEditor_DG", m_iNative, "Init");
        }

        public IContext_DG GetContext()
        {
            IntPtr pContext = DgPi.DgPi_Ptr_Voi1_0("I2DEditor_DG", m_iNative, "GetContext");
            if (pContext == IntPtr.Zero) return null;
            return new Context_DG(pContext);
        }
    }
}
