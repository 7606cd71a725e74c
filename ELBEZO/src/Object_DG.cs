/*
 * Wraps a generic native object with identity and equality tests, a hash, copying, cloning and
 * named operations. Each member calls DgPi with "IObject_DG", m_iNative and a method name. Other
 * objects are passed by handle, and an optional dictionary is passed as a zero handle when null.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: Object_DG : IObject_DG
    //*********************************************************

    internal class Object_DG : UnkPi, IObject_DG
    {
        public Object_DG(IntPtr iNative) : base(iNative) { }
      
        public bool IsSameInstance(IObject_DG obj) // long
        {
            if (obj == null) throw new System.ArgumentNullException("obj");
            return DgPi.DgPi_Int_Ptr1_39("IObject_DG", m_iNative, "IsSameInstance", (((obj) as Object_DG).Handle())) != 0;
        }
        public ThreeState_DG IsSame(IObject_DG obj, IDictionary_DG filterOrNull) // long
        {
            if (obj == null) throw new System.ArgumentNullException("obj");
            // The native int is cast to ThreeState_DG as is, and a null filterOrNull is sent as a
            // zero handle.
            return (ThreeState_DG)DgPi.DgPi_Int_Ptr2_45("IObject_DG", m_iNative, "IsSame", (((obj) as Object_DG).Handle()), (filterOrNull != null) ? ((filterOrNull) as Dictionary_DG).Handle() : IntPtr.Zero);
        }
        public int GetHash() // long
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IObject_DG", m_iNative, "GetHash");
        }
        public void Copy(IObject_DG obj, IDictionary_DG filterOrNull) // long
        {
            if (obj == null) throw new System.ArgumentNullException("obj");
            // obj's handle comes first, followed by the filter handle or zero.
            DgPi.DgPi_Voi_Ptr2_50("IObject_DG", m_iNative, "Copy", (((obj) as Object_DG).Handle()), (filterOrNull != null) ? ((filterOrNull) as Dictionary_DG).Handle() : IntPtr.Zero);
        }
        public IObject_DG Clone() // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Voi1_0("IObject_DG", m_iNative, "Clone");
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return new Object_DG(retVal);
        }
        public bool Execute(string operation, IDictionary_DG context) // long
        {
            // Reports success when the native result is nonzero; context may be null and then goes
            // as a zero handle.
            return DgPi.DgPi_Int_Str1Ptr1_92("IObject_DG", m_iNative, "Execute", operation, (context != null) ? ((context) as Dictionary_DG).Handle() : IntPtr.Zero) != 0;
        }
    }
}
