namespace ELBEZO;

/// <summary>
/// Wraps the native data context; both flags cross as int, 1 for true and 0 for false.
/// </summary>
class DataContext_DG : UnkPi, IDataContext_DG
{
     public DataContext_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary>
    /// Any nonzero native value reads back as true.
    /// </summary>
    public bool Verbose { get {  
        //  HRESULT IsVerbose([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("IDataContext_DG", m_iNative, "IsVerbose") != 0;
    }set {  
       //  HRESULT SetVerbose([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDataContext_DG", m_iNative, "SetVerbose", value?1:0);
    }}

     /// <summary> If set to true,do not warning message prompt.
     ///          (Bool might still return true or false if set to true.)</summary>
     public bool NoWarnings{ get {  
        //  HRESULT IsNoWarnings([out, retval]int *val); 
        return DgPi.DgPi_Int_Voi1_31("IDataContext_DG", m_iNative, "IsNoWarnings") != 0;
     }set {  
       //  HRESULT SetNoWarnings([in] int val); 
       DgPi.DgPi_Voi_Int1_14("IDataContext_DG", m_iNative, "SetNoWarnings", value ? 1 : 0);
     }}

     
}
