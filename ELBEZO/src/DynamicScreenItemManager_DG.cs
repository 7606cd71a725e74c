namespace ELBEZO;

/// <summary>Manages the items displayed dynamically within a viewport</summary> 
class DynamicScreenItemManager_DG : UnkPi, IDynamicScreenItemManager_DG
{
     /// <summary>
     /// Wraps the native manager of dynamic screen items; spacing values are in pixels.
     /// </summary>
     public DynamicScreenItemManager_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary>
    /// Switches dynamic item management on or off.
    /// </summary>
    public bool Enabled { get {  
        //  HRESULT IsEnabled([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "IsEnabled") != 0;
    }set {   
       //  HRESULT SetEnabled([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "SetEnabled",value?1:0);
    }}

    /// <summary>gets the spacing in pixels between items in each half arrangement.</summary>
    public int Spacing { get {  
        //  HRESULT GetSpacing([out, retval]int *val); 
        return (int)DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "GetSpacing");
    }set {  
       //  HRESULT SetSpacing([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "SetSpacing",value);
    }}

     /// <summary>returns the spacing in pixels between items and objects being displayed.</summary>
     public int SpacingItemToObjects{ get {  
        //  HRESULT GetSpacingItemToObjects([out, retval]int *val); 
        return (int)DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "GetSpacingItemToObjects");
     }set {  
       //  HRESULT SetSpacingItemToObjects([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "SetSpacingItemToObjects", value);
     }}

    public bool EnabledOnTop { get {  
        //  HRESULT IsEnabledOnTop([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "IsEnabledOnTop") != 0;
    }set {  
       //  HRESULT SetEnabledOnTop([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "SetEnabledOnTop", value ? 1 : 0);
    }}

    public bool EnabledOutside { get {  
        //  HRESULT IsEnabledOutside([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "IsEnabledOutside") != 0;
    }set {  
       //  HRESULT SetEnabledOutside([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "SetEnabledOutside", value ? 1 : 0);
    }}

    public bool EnabledHiddenItemRemoval { get {  
        //  HRESULT IsEnabledHiddenItemRemoval([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "IsEnabledHiddenItemRemoval") != 0;
    }set {  
       //  HRESULT SetEnabledHiddenItemRemoval([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "SetEnabledHiddenItemRemoval", value ? 1 : 0);
    }}

    /// <summary>
    /// Read-only; valid indexes for GetItem are assumed to run from 0 to ItemCount - 1.
    /// </summary>
    public int ItemCount { get {  
        //  HRESULT GetItemCount([out, retval]int *val); 
        return (int)DgPi.DgPi_Int_Voi1_31("IDynamicScreenItemManager_DG", m_iNative, "GetItemCount");
    }}

     /// <summary>Gets the item which have index as specified.
    /// <para>returns the item address.</para></summary>
    /// <param name="index">index to get</param>
    /// <returns>returns the item address</returns>
    public IDynamicScreenItem_DG GetItem(int index)
     {
          // HRESULT GetItem([in] int index, [out, retval]DynamicScreenItem_DG **val);
          nint p1 = DgPi.DgPi_Ptr_Int1_34("IDynamicScreenItemManager_DG", m_iNative, "GetItem", index);
          // An index the native side cannot resolve gives null.
          if (p1 == IntPtr.Zero)
          {
                return null;
          }
          return new DynamicScreenItem_DG(p1);
     }

     /// <summary>Removes the specified item.
    /// <para>Singleton item to be removed.</para></summary>
    /// <param name="item">.Singleton item to be removed. </param>
     public void RemoveItem(int item)
     {
          // The item is named here by an integer, not by an item object.
          DgPi.DgPi_Voi_Int1_14("IDynamicScreenItemManager_DG", m_iNative, "RemoveItem", item);
     }


    /// <summary>Removes all managed items from the object.</summary>
     public void RemoveAll()
     {
          DgPi.DgPi_Voi_Voi1_15("IDynamicScreenItemManager_DG", m_iNative, "RemoveAll");
     }

    /// <summary>Update the item arrangement if needed.
    /// </summary>
    public void Update()
     {
          // The arrangement is recomputed only when the native side decides it is needed.
          DgPi.DgPi_Voi_Voi1_15("IDynamicScreenItemManager_DG", m_iNative, "Update");
     }

}
