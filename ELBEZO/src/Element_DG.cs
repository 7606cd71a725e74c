namespace ELBEZO;

/// <summary>Represents an element that abstracts a set of functionalities.</summary> 
class Element_DG : UnkPi, IElement_DG
{
     public Element_DG(  nint iNative) : base(  iNative) 
    { }

    /// <summary> Get the number of parameters.
    /// <para>returns the number of parameters</para></summary>
    /// <returns>returns the number of parameters</returns>
    public int GetParamCount()
     {
          //HRESULT GetParamCount([out,retval] int* parammcount); 
        return (int)DgPi.DgPi_Int_Voi1_31("IElement_DG", m_iNative, "GetParamCount");
     }

     /// <summary>Gets an element user argument by index
    /// <para>element user argument for the given index<paramref name="id"/> </para></summary>
    /// <param name="id">index of which parameter gets returned</param>
    public double GetParam( int id)
     {
        //  HRESULT GetParam([in] int id, [out,retval] double* param); 
        return DgPi.DgPi_Dbl_Int1_47("IElement_DG", m_iNative, "GetParam", id);
     }

     /// <summary>sets a element user argument by index
    /// <para>element user argument for the given <paramref name="id"/> </para></summary>
    /// <param name="id">Index of which parameter to set</param>
    public void SetParam( int id,  double val)
     {
          //HRESULT SetParam([in] int id, [in] double val);
          DgPi.DgPi_Voi_Int1Dbl1_48("IElement_DG", m_iNative, "SetParam",id,val);
     }

    /// <summary>gets the value of an element user argument by name
    /// <para>val the value of argument</para></summary>
    /// <param name="paramName">Name of parameter</param>
    public double GetNamedParam( string paramName)
     {
        // HRESULT GetNamedParam([in] BSTR paramName, [out,retval] double* val); 
        return DgPi.DgPi_Dbl_Str1_3("IElement_DG", m_iNative, "GetNamedParam", paramName);
     }

     /// <summary>sets the value of an element user argument by name
    /// <para>val the value of element user argument</para></summary>
    /// <param name="paramName">name of parameter</param>
    /// <param name="d">value of the argument to set</param>
    public void SetNamedParam( string paramName,  double d)
    {
        // HRESULT SetNamedParam([in] BSTR paramName, [in] double d); 
        DgPi.DgPi_Voi_Str1Dbl1_6("IElement_DG", m_iNative, "SetNamedParam", paramName, d);
    }

   

     /// <summary>gets the name of element user argument by index
     /// <para>returns the name of element user argument by index</para></summary>
     /// <param name="id">Index of which parameter name to get.</param>
     /// <returns>returns the name of element user argument by index</returns>
     public string GetParamName( int id)
     {
        // HRESULT GetParamName([in] int id, [out,retval] BSTR* paramname); 
        return DgPi.DgPi_Str_Int1_28("IElement_DG", m_iNative, "GetParamName", id);
     }

     /// <summary>gets the index of an user element argument by name
    /// <para>the index of named user element argument</para></summary>
    /// <param name="paramName">name of parameter</param>
    public int GetParamId( string paramName)
     {
        //  HRESULT GetParamId([in] BSTR paramName, [out,retval] int* id); 
        return (int)DgPi.DgPi_Int_Str1_8("IElement_DG", m_iNative, "GetParamId", paramName);
     }

    /// <summary>gets the name of element
    /// <para>the name of the element</para></summary>
    public string GetElemClassName()
     {
          // HRESULT GetElemClassName([out,retval] BSTR* bstrName);
          return DgPi.DgPi_Str_Voi1_13("IElement_DG", m_iNative, "GetElemClassName");
     }
}
