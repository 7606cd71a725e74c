using static ELBEZO.DgPi;
using System;

namespace ELBEZO
{
    /// <summary>
    /// <para>Represents entities with some movement concept applied.</para>
    /// 
    /// <para>Provides a set of objects that undergo some movement. These
    /// objects may be only the top-level objects that have direct transforms, or may
    /// include components inside of higher dimensional data type, in the case
    /// of restoration.</para>
    /// 
    /// <para>This is essentially a set of pairs of entities and movements. Most functions preserve the index
    /// of the original objects assuming it isn't altered in the interim, so the returned KineticEntity
    /// for a given index should have the same CulturalNode. The exception to this is CreateSweptVolume.
    /// The returned objects will instead still have the same position identifiers.</para>
    /// 
    /// <para>This class is a collection of references to movements and entities. Changes to
    /// the movement or entity will affect the output of this interface. Changes to the contents 
    /// of this interface can be undone with a call to Clear.</para>
    /// </summary>
    internal class KinematicSet_DG : UnkPi, IKinematicSet_DG
    {
        public KinematicSet_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// <para>Add an object directly, without searching for child objects.</para>
        /// 
        /// <para>Use this when the exact entities and associated movements are known.</para>
        /// </summary>
        public void AddObject(IEntity_DG entity, IMove_DG movement, bool includeChildren)
        {
            if (entity == null) { throw new ArgumentNullException("entity"); }
            if (movement == null) { throw new ArgumentNullException("movement"); }
            // The native signature takes the flag as an integer, so the bool is mapped to 1 or 0.
            // A movement that is not a Move_DG is sent as a zero pointer rather than rejected.
            DgPi_Voi_Int1Ptr2_71("IKinematicSet_DG", m_iNative, "AddObject",
                includeChildren ? 1 : 0, ((Entity_DG)entity).Handle(), movement is Move_DG ? ((Move_DG)movement).Handle() : IntPtr.Zero);
        }

        /// <summary>
        /// <para>Get the entities of the set. Returns null if there are none.</para>
        /// </summary>
        public IEntityArray_DG GetObjects()
        {
            // Zero from the host, including an empty set, becomes null rather than an empty array.
            nint ret = DgPi_Ptr_Voi1_0("IKinematicSet_DG", m_iNative, "GetObjects");
            if (ret == IntPtr.Zero) return null;
            return new EntityArray_DG(ret);
        }

        /// <summary>
        /// Clear all known objects.
        /// </summary>
        public void Clear()
        {
            // Undoes additions to the set only; the referenced entities and movements are left as
            // they are.
            DgPi_Voi_Voi1_15("IKinematicSet_DG", m_iNative, "Clear");
        }

        /// <summary>
        /// Set the position to evaluate the all movement functions.
        /// </summary>
        /// <param name="t">
        /// This can be replaced by calls to Move also.
        /// </param>
        public void SetPosition(double t)
        {
            // Applies one position to every movement in the set at once.
            DgPi_Voi_Dbl1_44("IKinematicSet_DG", m_iNative, "SetPosition", t);
        }
    }
}
