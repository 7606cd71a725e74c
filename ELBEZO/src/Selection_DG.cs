namespace ELBEZO
{
    using System;

    /// <summary>
    /// This object encapsulates both the entity and choice of method by which the item is 
    /// selected. An object (an ISelection_DG object) that has been designated as active and may 
    /// have one or more of its selectable items selected.
    /// </summary>
    internal class Selection_DG : UnkPi, ISelection_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public Selection_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets the selected objects.
        /// </summary>
        /// <returns>The item set array generated.</returns>
        public IArray_DG GetSelectedItems()
        {
            // Returns null rather than an empty array when the native side gives no selection.
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("ISelection_DG",
              m_iNative, "GetSelectedItems");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Array_DG(result);
        }

        /// <summary>
        /// Selects or deselects an object (ISceneEntity_DG object) as selected. 
        /// Where an object contains multiple (selectable) object items, all will be selected or 
        /// deselected.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="selected">True to select it, else false.</param>
        public void SetSelected(IEntity_DG entity, bool selected)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // Both SetSelected overloads call the same native name, and the native side tells
            // entity from object item by the pointer alone.
            DgPi.DgPi_Voi_Int1Ptr1_35("ISelection_DG", m_iNative, "SetSelected",
              selected ? 1 : 0, (entity as Entity_DG).Handle());
        }

        /// <summary>
        /// Selects or deselects an object item as selected.
        /// </summary>
        /// <param name="item">The object item.</param>
        /// <param name="selected">True to select it, else false.</param>
        public void SetSelected(IObject_DG item, bool selected)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // The item must be a concrete Object_DG for the pointer to be taken.
            DgPi.DgPi_Voi_Int1Ptr1_35("ISelection_DG", m_iNative, "SetSelected",
              selected ? 1 : 0, (item as Object_DG).Handle());
        }

        /// <summary>
        /// Clears any selection.
        /// </summary>
        public void ClearSelection()
        {
            DgPi.DgPi_Voi_Voi1_15("ISelection_DG", m_iNative, "ClearSelection");
        }
    }
}
