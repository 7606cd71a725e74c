/*
 * Creates native objects by type name and returns them through a matching managed wrapper. The
 * three overloads call DgPi with "IObjectGenerator_DG" under distinct native names (Create,
 * Create1, Create2). Each hands a nonzero result to UnkPi.GetImplementation together with the same
 * type string, so the wrapper chosen depends on that string.
 */
using System;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ELBEZO
{
    //*********************************************************
    // CLASS: ObjectGenerator_DG : IObjectGenerator_DG
    //*********************************************************

    internal class ObjectGenerator_DG : UnkPi, IObjectGenerator_DG
    {
        public ObjectGenerator_DG(IntPtr iNative) : base(iNative) { }
        public IUnk Create(string type) // long
        {
            IntPtr retVal;
            retVal = DgPi.DgPi_Ptr_Str1_29("IObjectGenerator_DG", m_iNative, "Create", type);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return UnkPi.GetImplementation(type, retVal);
        }
        public IUnk Create(string type, IUnk iParam) // long
        {
            IntPtr retVal;
            if (iParam == null) throw new System.ArgumentNullException("iParam");
            // iParam must be non-null and is passed by its UnkPi handle.
            retVal = DgPi.DgPi_Ptr_Str1Ptr1_30("IObjectGenerator_DG", m_iNative, "Create1", type, (((iParam) as UnkPi).Handle()));
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return UnkPi.GetImplementation(type, retVal);
        }
        public IUnk Create(string type, IDictionary_DG context) // long
        {
            IntPtr retVal;
            // A null context is allowed here and is sent as a zero handle, unlike iParam in the
            // previous overload.
            retVal = DgPi.DgPi_Ptr_Str1Ptr1_30("IObjectGenerator_DG", m_iNative, "Create2", type, (context != null) ? ((context) as Dictionary_DG).Handle() : IntPtr.Zero);
            if (retVal == IntPtr.Zero)
            {
                return null;
            }
            return UnkPi.GetImplementation(type, retVal);
        }
    }
}
