/*
 * Drives a native label manager. It sets where label text comes from and the text margin, creates
 * labels automatically (either with no argument or for one entity), adds labels under a parent,
 * and hands out labels, a creation template and an extended-property context. Returned handles are
 * wrapped in new Label_DG or Context_DG objects, or null when native code returns zero.
 */
using System;

namespace ELBEZO
{
    internal class SmartLabelManager_DG : UnkPi, ISmartLabelManager_DG, IUnk
    {
        #region Constructors

        public SmartLabelManager_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ISmartLabelManager_DG

        public StringSource_DG StringSource
        {
            // The native integer is cast straight to StringSource_DG, so a value with no named
            // member passes through as a plain number.
            get =>
                (StringSource_DG)(int)DgPi.DgPi_Int_Voi1_31("ISmartLabelManager_DG", m_iNative,
                    "GetStringSource");
            set => DgPi.DgPi_Voi_Int1_14("ISmartLabelManager_DG", m_iNative, "SetStringSource", (int)value);
        }

        public float TextToRectangleMargin
        {
            // The margin travels as a double over the native call and is narrowed to float here,
            // so any precision beyond float is lost on read.
            get => (float)DgPi.DgPi_Dbl_Voi1_41("ISmartLabelManager_DG", m_iNative,
                "GetTextToRectangleMargin");
            set => DgPi.DgPi_Voi_Dbl1_44("ISmartLabelManager_DG", m_iNative, "SetTextToRectangleMargin",
                (double)value);
        }

        public ILabel_DG GetLabel(int index)
        {
            var pLabel = DgPi.DgPi_Ptr_Int1_34("ISmartLabelManager_DG", m_iNative, "GetLabel", index);
            if (pLabel == IntPtr.Zero)
            {
                return null;
            }

            return new Label_DG(pLabel);
        }

        public void CreateLabelsAutomatic()
        {
            DgPi.DgPi_Voi_Voi1_15("ISmartLabelManager_DG", m_iNative, "CreateLabelsAutomatic");
        }

        public void CreateObjectLabelAutomatic(IEntity_DG entity, bool includeChildren, bool childrenOnly)
        {
            if (entity == null) { throw new ArgumentNullException(nameof(entity)); }
            // Both flags are converted to 0 or 1 and passed before the entity handle.
            DgPi.DgPi_Voi_Int2Ptr1_55("ISmartLabelManager_DG", m_iNative, "CreateObjectLabelAutomatic",
                Convert.ToInt32(includeChildren), Convert.ToInt32(childrenOnly), (entity as Entity_DG).Handle());
        }

        public ILabel_DG AddNewLabel(IEntity_DG parent)
        {
            if (parent == null) { throw new ArgumentNullException(nameof(parent)); }
            // A non-null parent that is not an Entity_DG is not cast; a zero handle is sent
            // instead and nothing is thrown.
            var pLabel = DgPi.DgPi_Ptr_Ptr1_36("ISmartLabelManager_DG", m_iNative, "AddNewLabel",
                parent is Entity_DG ? (parent as Entity_DG).Handle() : IntPtr.Zero);
            if (pLabel == IntPtr.Zero)
            {
                return null;
            }

            return new Label_DG(pLabel);
        }

        public ILabel_DG GetLabelCreationTemplate()
        {
            var pLabel = DgPi.DgPi_Ptr_Voi1_0("ISmartLabelManager_DG", m_iNative, "GetLabelCreationTemplate");
            if (pLabel == IntPtr.Zero)
            {
                return null;
            }

            return new Label_DG(pLabel);
        }

        public IContext_DG GetExtendedProperties()
        {
            var pContext = DgPi.DgPi_Ptr_Voi1_0("ISmartLabelManager_DG", m_iNative, "GetExtendedProperties");
            if (pContext == IntPtr.Zero)
            {
                return null;
            }

            return new Context_DG(pContext);
        }

        #endregion
    }
}
