using System.Runtime.InteropServices;

namespace ELBEZO;

/// <summary>
/// Items are addressed by name, and each getter must match the item's stored type as reported by
/// GetItemType.
/// </summary>
class Dictionary_DG : UnkPi, IDictionary_DG
{
     public Dictionary_DG(  nint iNative) : base(  iNative) 
    { }


    /// <summary>Returns number of keys.
    /// <para>type Type of keys to return
    ///      returns number of keys.</para>
    /// </summary>
    /// <param name="type">Type of keys to return</param>
    public int GetItemCount( EDictionaryType_DG type)
     {
          // HRESULT GetItemCount([in] EDictionaryType_DG type, [out,retval] int* val);
        return (int)DgPi.DgPi_Int_Int1_11("IDictionary_DG", m_iNative, "GetItemCount", (int)type);
     }

    /// <summary>returns item name.
    /// <para>id of the item</para> </summary>
    /// <param name="id">id of the item</param>
    public string GetItemName( int id)
     {
        // HRESULT GetItemName([in] int id, [out,retval] BSTR* val); 
        return DgPi.DgPi_Str_Int1_28("IDictionary_DG", m_iNative, "GetItemName", id);
     }

    /// <summary>returns item description.
    /// <para>name of the item</para> </summary>
    /// <param name="name">item 's name</param>
    public string GetItemDescription( string name)
     {
        // HRESULT GetItemDescription([in] BSTR name, [out,retval] BSTR* val); 
        return DgPi.DgPi_Str_Str1_4("IDictionary_DG", m_iNative, "GetItemDescription", name);
     }

     /// <summary>returns type of item.
     /// <para>name of the item</para></summary>
     /// <param name="name">item 's name</param>
     public EDictionaryType_DG GetItemType( string name)
     {          
          //HRESULT GetItemType([in] BSTR name, [out,retval] EDictionaryType_DG* val);
          return (EDictionaryType_DG)DgPi.DgPi_Int_Str1_8("IDictionary_DG", m_iNative, "GetItemType", name);
     }

     /// <summary>returns item as integer.
    /// <para>name of the item to get </para>
     /// or
     /// integer value corresponding to the name specified.         
     /// </summary>
     /// <param name="name">name of the item to get </param>
     public int GetInt( string name)
     {
        // HRESULT GetInt([in] BSTR name, [out,retval] int* val); 
        return (int)DgPi.DgPi_Int_Str1_8("IDictionary_DG", m_iNative, "GetInt", name);
     }

     /// <summary>Sets item as integer.</summary>
     /// <param name="name">item 's name</param>
     /// <param name="val">integer value corresponding to the name specified.</param>
     public void SetInt( string name,  int val)
    {
        //  HRESULT SetInt([in] BSTR name, [in] int val); 
        DgPi.DgPi_Voi_Str1Int1_1("IDictionary_DG", m_iNative, "SetInt", name,val);
     }

     /// <summary>returns item as double.
     /// <para>name of the item to get </para>
     /// or
     /// double value corresponding to the name specified.
      /// </summary>
      /// <param name="name">name of the item to get </param>
      public double GetDouble( string name)
     {
          //HRESULT GetDouble([in] BSTR name, [out,retval] double* val);
          return DgPi.DgPi_Dbl_Str1_3("IDictionary_DG", m_iNative, "GetDouble", name);
     }

     /// <summary>Sets item as double.</summary>
     /// <param name="name">item 's name</param>
     /// <param name="val"> double value corresponding to the name specified.</param>
     public void SetDouble( string name,  double val)
     {
          //HRESULT SetDouble([in] BSTR name, [in] double val);
          DgPi.DgPi_Voi_Str1Dbl1_6("IDictionary_DG", m_iNative, "SetDouble", name, val);
     }

     /// <summary>returns item as bool.
     /// <para>name of the item to get </para>
      /// bool value corresponding to the name specified.
      /// </summary>
      /// <param name="name">name of the item to get </param>
     public bool GetBool( string name)
     {
          // HRESULT GetBool([in] BSTR name, [out,retval] int* val); 
          return DgPi.DgPi_Int_Str1_8("IDictionary_DG", m_iNative, "GetBool", name)!=0;
     }

      /// <summary>Sets item as bool.</summary>
      /// <param name="name">name of the item to set</param>
      /// <param name="val">value to set</param>
      public ThreeState_DG SetBool( string name,  bool val)
     {
          //HRESULT SetBool([in] BSTR name, [in] int val, [out,retval] ThreeState_DG* ret);
          return (ThreeState_DG)DgPi.DgPi_Int_Str1Int1_40("IDictionary_DG", m_iNative, "SetBool", name, (val?1:0));
     }

     /// <summary>Get ThreeState_DG type object
     /// <para>name of the item to get </para>value corresponding to the name specified.</summary>
      /// <param name="name">name of the item to get </param>
      public ThreeState_DG Get3State( string name)
     {
          //HRESULT Get3State([in] BSTR name, [out,retval] ThreeState_DG *val);
          return (ThreeState_DG)DgPi.DgPi_Int_Str1_8("IDictionary_DG", m_iNative, "Get3State", name);
     }

     /// <summary>Set ThreeState_DG type object
     /// <para>name of the item to set </para>
     /// value corresponding to the name specified.</summary>
      /// <param name="name">name of the item to set </param>
      /// <param name="val">value corresponding to the name specified.</param>
      public void Set3State( string name,  ThreeState_DG val)
     {
          //HRESULT Set3State([in] BSTR name, [in] ThreeState_DG val);
          DgPi.DgPi_Voi_Str1Int1_1("IDictionary_DG", m_iNative, "Set3State", name, (int)val);
     }

     /// <summary>Returns item as BSTR.
    /// <para> <paramref name="name"/> : Name of item</para>
     /// </summary>
     /// <param name="name">name of the item to get</param>
     public string GetString( string name)
     {
          // The native string is converted back into a managed string.
          return   DgPi.DgPi_Str_Str1_4("IDictionary_DG", m_iNative, "GetString", name);
     }

     /// <summary>Sets item as BSTR.</summary>
     /// <param name="name">name of the item to set</param>
     /// <param name="val">val]BSTR Value corresponding to BSTR</param>
      public void SetString( string name,  string val)
     {
          DgPi.DgPi_Voi_Str2_2("IDictionary_DG", m_iNative, "SetString", name, val);
     }

     /// <summary>returns item as object.
     /// <para>name of the item to get </para>and object corresponding to the name specified.
     ///     returns item as object.</summary>
      /// <param name="name">name of the item to get </param>
      public object Get( string name)
     {
          // The native side returns a pointer to a VARIANT, which is converted into a managed
          // object.
          nint p1 = DgPi.DgPi_Ptr_Str1_29("IDictionary_DG", m_iNative, "Get", name);
          if (p1 == IntPtr.Zero)
          {
               return null;
          }
          // The COM variant rules decide which managed type comes back.
          return Marshal.GetObjectForNativeVariant(p1);             
     }

     /// <summary>sets item as object.
     /// <para>name of the item to set </para>And object corresponding to the name specified.</summary>
      /// <param name="name">name of the item to set </param>
      /// <param name="param">object corresponding to the name</param>
      public void Set( string name,  object param)
     {
          // 24 bytes is the size of a VARIANT on 64-bit Windows, the largest variant layout.
          var pVariant = Marshal.AllocHGlobal(24);
          try
          {
               // The object is converted into the unmanaged buffer before the native call reads
               // it.
               Marshal.GetNativeVariantForObject(param, pVariant); 
               DgPi.DgPi_Voi_Str1Ptr1_146("IDictionary_DG", m_iNative, "Set", name, pVariant);
          }
          finally
          {
               // The buffer and the string or reference the variant holds are freed in every case,
               // so the native side must copy the value rather than keep the pointer.
               SerialiserDouble.ClearVariant(pVariant);
               Marshal.FreeHGlobal(pVariant);
          }
     }

     /// <summary>returns item as object.
     /// <para>name of the item to get </para>And interface corresponding to the name specified.</summary>
      /// <param name="name">name of the item to get </param>
      public IUnk GetInterface( string name)
     {
          // The interface comes back wrapped only as a base UnkPi, not as a more specific wrapper.
          nint p1 = DgPi.DgPi_Ptr_Str1_29("IDictionary_DG", m_iNative, "GetInterface", name);
          if (p1 == IntPtr.Zero)
          {
               return null;
          }
          return new UnkPi(p1);
     }

     /// <summary>sets item as interface.
     /// <para>name of the item to set </para>And interface corresponding to the name specified.</summary>
      /// <param name="name">name of the item to set </param>
      /// <param name="interf">interface corresponding to the name</param>
     public void SetInterface( string name,  IUnk interf)
     {
          // A null interface is silently ignored, so the dictionary entry is left unchanged rather
          // than cleared.
          if (interf == null)
          {
                return;
          }
          // Only UnkPi-based wrappers can be stored, because of this cast.
          nint p1 = ((UnkPi)interf).Handle();
          DgPi.DgPi_Voi_Str1Ptr1_146("IDictionary_DG", m_iNative, "SetInterface", name, p1);
     }

    /// <summary>returns true if item is present in dictionary.
    /// <para>name of the item to get </para>returns true if item is present in dictionary</summary>
    /// <param name="name">name of the item to get </param>
    public bool HasItem(string name)
     {
          // Use this check before the typed getters to tell a missing item apart from a zero
          // value.
          return DgPi.DgPi_Int_Str1_8("IDictionary_DG", m_iNative, "HasItem", name)!=0;
     }

     ///<summary>removes item from dictionary.
    /// <para>name of the item to remove </para></summary>
    /// <param name="name">name of the item to remove </param>
    public void RemoveItem( string name)
     {
          DgPi.DgPi_Voi_Str1_12("IDictionary_DG", m_iNative, "RemoveItem", name);
     }

     
}
