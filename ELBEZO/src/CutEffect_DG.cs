namespace ELBEZO;

/// <summary>
/// Wraps a native cutting-effect object; Setup and Begin come before repeated Show calls, and End
/// comes last.
/// </summary>
class CutEffect_DG : UnkPi, ICutEffect_DG
{
     public CutEffect_DG(  nint iNative) : base(  iNative) 
    { }

     /// <summary>Setup <paramref name="entity"/></summary>
     public void Setup( IEntity_DG entity)
     {
          // The entity is cast to Entity_DG, so only wrappers from this library are accepted.
          if (entity == null)
          {
                throw new ArgumentNullException("entity");
          }

        DgPi.DgPi_Voi_Ptr1_32("ICutEffect_DG", m_iNative, "Setup", ((Entity_DG)entity).Handle());
     }

    /// <summary>Begin <paramref name="path"/></summary>
    public void Begin( IMove_DG path)
    {
        if (path == null) {
            throw new ArgumentNullException("path");
        }
        // The path is cast to Move_DG before its native pointer is passed across.
        DgPi.DgPi_Voi_Ptr1_32("ICutEffect_DG", m_iNative, "Begin", ((Move_DG)path).Handle());
    }

      /// <param name="t">Add a value to the progress bar
      ///        t = the value to add to the current progress bar value.</param>
    public void Show( float t)
     {
        // The float is widened to double for the native binding.
        DgPi.DgPi_Voi_Dbl1_44("ICutEffect_DG", m_iNative, "Show", t);
     }

    /// <summary>this method is called at the end of the cut.</summary>
    public void End()
     {
        DgPi.DgPi_Voi_Voi1_15("ICutEffect_DG", m_iNative, "End");
     }

     /// <summary>chain Set the next effect to display at the end of this effect.</summary>
     /// <param name="effectNextMove">specifying the next effect to display at the end of this effect.</param>
     public void Chain( ICutEffect_DG effectNextMove)
     {
        if (effectNextMove == null) {
            throw new ArgumentNullException("effectNextMove");
        }
        // The next effect is linked natively; this wrapper keeps no reference to it.
        DgPi.DgPi_Voi_Ptr1_32("ICutEffect_DG", m_iNative, "Chain", ((CutEffect_DG)effectNextMove).Handle());
     }

}
