/*
 * Wraps a native collection of view points: its count, an integer Default, indexed access, removal
 * by index or all at once, and adding by name. Each member is forwarded to DgPi with the handle
 * and an operation name.
 */
namespace ELBEZO
{
    internal class ViewPointArray_DG: UnkPi, IViewPointArray_DG
    {
        public ViewPointArray_DG(IntPtr iNative) : base(iNative) {}
   
        public int Count
        { get
            {
                return (int)DgPi.DgPi_Int_Voi1_31(nameof(IViewPointArray_DG), m_iNative, "GetCount");
                
            } 
        } 
             
        public int Default
        { get
            {
                return (int)DgPi.DgPi_Int_Voi1_31(nameof(IViewPointArray_DG), m_iNative, "GetDefault");
                
            } 
            set
            {
                DgPi.DgPi_Voi_Int1_14(nameof(IViewPointArray_DG), m_iNative, "SetDefault", value);
 
            }
        } 
       
        /// <summary>
        /// Each call wraps the returned pointer in a fresh ViewPoint_DG, so two calls for the same
        /// index give distinct wrapper objects. A zero pointer gives null.
        /// </summary>
        public IViewPoint_DG? GetAt(int index)
        {
            var pointer = DgPi.DgPi_Ptr_Int1_34(nameof(IViewPointArray_DG), m_iNative, nameof(IViewPointArray_DG.GetAt), index);
            if (pointer == IntPtr.Zero)
                return null;
            return new ViewPoint_DG(pointer);
        }
        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14(nameof(IViewPointArray_DG), m_iNative, nameof(IViewPointArray_DG.RemoveAt), index);
        }
        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15(nameof(IViewPointArray_DG), m_iNative, nameof(IViewPointArray_DG.RemoveAll));
        }
        public void Add(string name)
        {
            // Only the name string is sent, and no handle comes back from this call.
            DgPi.DgPi_Voi_Str1_12(nameof(IViewPointArray_DG), m_iNative, nameof(IViewPointArray_DG.Add), name);
        }
    }
}
