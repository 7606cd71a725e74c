namespace ELBEZO
{
    using System;

    /// <summary>
    /// Represents the scene, where you can place objects.
    /// </summary>
    internal class Scene_DG : UnkPi, IScene_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public Scene_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets whether shadows for objects in the scene are enabled or not.
        /// </summary>
        public bool ShadowsEnabled
        {
            get
            {
                // The native getter returns an int and any nonzero value means shadows are on.
                return DgPi.
                  DgPi_Int_Voi1_31("IScene_DG", m_iNative, "IsEnabledShadows") != 0 ? 
                    true : false;
            }

            set
            {
                DgPi.
                  DgPi_Voi_Int1_14("IScene_DG", m_iNative,
                    "EnableShadows", value ? 1 : 0);
            }
        }

        /// <summary>
        /// Creates a presentation entity from the input object base type and adds it to the scene. 
        /// Not all options will be implemented and it cannot be assumed that such options will be 
        /// the same for each version of the core. Features implemented will be increased releases.
        /// </summary>
        /// <param name="obj">The input object to transform the presentation object.</param>
        /// <param name="addToScene">Ture to add to the scene currently in use, else false.</param>
        /// <param name="optionsOrNull">Options or null. Currently unused and reserved.</param>
        /// <returns>A presentation entity.</returns>
        public IEntity_DG CreatePresentationEntity(IObject_DG obj, bool addToScene, IDictionary_DG optionsOrNull)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException(nameof(obj));
            }

            // A null options dictionary is sent as a zero pointer, so native code must accept
            // that.
            IntPtr result = DgPi.
              DgPi_Ptr_Int1Ptr2_126(
                "IScene_DG", m_iNative, "CreatePresentationEntity", addToScene ? 1 : 0,
                  (obj as Object_DG).Handle(),
                  (optionsOrNull != null) ? 
                    (optionsOrNull as Dictionary_DG).Handle() : System.IntPtr.Zero);

            // A zero native pointer means no presentation entity was created.
            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Entity_DG(result);
        }
        
        /// <summary>
        /// Allows you to update the given object and entity.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="optionsOrNull">Options or null. Currently unused and reserved.</param>
        public void UpdatePresentationEntity(IObject_DG obj, IEntity_DG entity, IDictionary_DG optionsOrNull)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException(nameof(obj));
            }

            if (entity == null)
            {
                throw new System.ArgumentNullException(nameof(entity));
            }

            // Options follow the same rule as in CreatePresentationEntity, sent as a zero pointer
            // when null.
            DgPi.
              DgPi_Voi_Ptr3_43(
                "IScene_DG", m_iNative, "UpdatePresentationEntity",
                  (obj as Object_DG).Handle(),
                  (entity as Entity_DG).Handle(),
                  (optionsOrNull != null) ? 
                    (optionsOrNull as Dictionary_DG).Handle() : System.IntPtr.Zero);
        }

        /// <summary>
        /// Obtains the current set of selected objects.
        /// </summary>
        /// <returns>The item sets.</returns>
        public ISelection_DG GetCurrentItemSet()
        {
            // Returns null when the native scene has no current item set.
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("IScene_DG", m_iNative, "GetCurrentItemSet");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Selection_DG(result);
        }

        /// <summary>
        /// Gets whether the local axes are visible for a particular entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>True or false.</returns>
        public bool IsLocalFrameVisible(IEntity_DG entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // The entity must be a concrete Entity_DG for the pointer to be taken.
            return DgPi.
              DgPi_Int_Ptr1_39("IScene_DG", m_iNative, "IsLocalFrameVisible", 
                (entity as Entity_DG).Handle()) != 0 ? true : false;
        }

        /// <summary>
        /// Shows or hides the local frame of a entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="show">True to show, else false.</param>
        public void ShowLocalFrame(IEntity_DG entity, bool show)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            DgPi.
              DgPi_Voi_Int1Ptr1_35("IScene_DG", m_iNative, "ShowLocalFrame",
                show ? 1 : 0, (entity as Entity_DG).Handle());
        }

        /// <summary>
        /// Gets whether the entity is visible
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>True or false.</returns>
        public bool IsVisible(IEntity_DG entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            return DgPi.
              DgPi_Int_Ptr1_39("IScene_DG", m_iNative, "IsVisible", 
                (entity as Entity_DG).Handle()) != 0 ? true : false;
        }

        /// <summary>
        /// Shows or hides the entity specified.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="show">True to show, else false.</param>
        public void Show(IEntity_DG entity, bool show)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            DgPi.
              DgPi_Voi_Int1Ptr1_35("IScene_DG", m_iNative, "Show", show ? 1 : 0,
                (entity as Entity_DG).Handle());
        }

        /// <summary>
        /// Shows or hides the entity and any children specified.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="show">True to show, else false.</param>
        /// <param name="includeDescendants">Whether to include descendants of this entity.</param>
        public void Show(IEntity_DG entity, bool show, bool includeDescendants)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // The native Show1 takes includeDescendants first and show second, the reverse of this
            // method's parameter order.
            DgPi.
              DgPi_Voi_Int2Ptr1_55("IScene_DG", m_iNative, "Show1",
                includeDescendants ? 1 : 0, show ? 1 : 0,
                  (entity as Entity_DG).Handle());
        }
    }
}
