/*
 * Applies boolean operations between native entities through IBooleanEntity_DG. Subtract, Unite
 * and Intersect send another entity's handle and return nothing. SurfaceIntersection returns a new
 * Entity_DG wrapper, or null for a zero pointer.
 */
using System;

namespace ELBEZO
{
    class BooleanEntity_DG : UnkPi, IBooleanEntity_DG
    {
        public BooleanEntity_DG(IntPtr iNative) : base(iNative) { }

        #region IBooleanEntity_DG Members

        public void Subtract(IEntity_DG entity)
        {
            // Each operation rejects a null entity, and the argument must be an Entity_DG because
            // its handle is what is passed.
            if (entity == null)
                throw new ArgumentNullException("entity");
            DgPi.DgPi_Voi_Ptr1_32("IBooleanEntity_DG", m_iNative, "Subtract", (entity as Entity_DG).Handle());
        }
        public void Unite(IEntity_DG entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            DgPi.DgPi_Voi_Ptr1_32("IBooleanEntity_DG", m_iNative, "Unite", (entity as Entity_DG).Handle());
        }
        public void Intersect(IEntity_DG entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            DgPi.DgPi_Voi_Ptr1_32("IBooleanEntity_DG", m_iNative, "Intersect", (entity as Entity_DG).Handle());
        }
        public IEntity_DG SurfaceIntersection(IEntity_DG entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            IntPtr ptr = DgPi.DgPi_Ptr_Ptr1_36("IBooleanEntity_DG", m_iNative, "SurfaceIntersection", (entity as Entity_DG).Handle());
            if (ptr == IntPtr.Zero)
                return null;
            return new Entity_DG(ptr);
        }
        #endregion
    }
}
