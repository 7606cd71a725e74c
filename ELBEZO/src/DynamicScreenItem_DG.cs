namespace ELBEZO;

/// <summary>An item displayed dynamically within a viewport</summary> 
class DynamicScreenItem_DG : UnkPi, IDynamicScreenItem_DG
{
     public DynamicScreenItem_DG(  nint iNative) : base(  iNative) 
    { }
    /// <summary>
    /// The size crosses as a serialised buffer; the one read back is released after reading.
    /// </summary>
    public T2DDg Size { get {  
          // HRESULT GetSize([out, retval]T2DDg_DG *val);
          return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Voi1_0("IDynamicScreenItem_DG", m_iNative, "GetSize"),freeMemory:true);

      }
      set => DgPi.DgPi_Voi_Ptr1_32("IDynamicScreenItem_DG", m_iNative, "SetSize", SerialiserDouble.Serialise(value));
    }

    /// <summary>
    /// The point crosses as a serialised buffer in both directions.
    /// </summary>
    public PointDg AttachmentPoint { get {  
        //  HRESULT GetAttachmentPoint([out,retval] PointDg_DG* val); 
        return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("IDynamicScreenItem_DG", m_iNative, "GetAttachmentPoint"), true);
    }set {  
       //  HRESULT SetAttachmentPoint([in] PointDg_DG val); 
       DgPi.DgPi_Voi_Ptr1_32("IDynamicScreenItem_DG", m_iNative, "SetAttachmentPoint",SerialiserDouble.Serialise(value));
    }}

     
}
