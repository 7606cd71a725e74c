using static ELBEZO.DgPi;
using System;
using System.Linq;

namespace ELBEZO
{
	/// <summary>
	/// <para>Interface for applying movement to an entity over time. This includes ordinary 3d objects (and points), as well as 3d data entities and their subparts. 
	/// Simulating the effect points in a data entity undergo is often called restoration.</para>
	/// 
	/// <para>An empty Movement results in no movement. This is not the same as an identity movement, which will simulate 
	/// all the effects of movement (such as extruding points) but will result in no displacement of the points.</para>
	/// 
	/// <para>Once a Movement is applied to an entity, do not change it.</para>
	/// </summary>
	internal class KinematicEntity_DG : UnkPi, IKinematicEntity_DG
    {
        public KinematicEntity_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// The movement assigned to the entity. Do not modify movement once applied
        /// to an entity. Altering the movement after the call can cause crashes when
        /// movement is accessed at a later time.
        /// </summary>
        public IMove_DG Movement
        {
            get
            {
                nint ret = DgPi_Ptr_Voi1_0("IKinematicEntity_DG", m_iNative, "GetMovement");
                if (ret == IntPtr.Zero) return null;
                return new Move_DG(ret);
            }

            set
            {
                // No null check here: a null value fails in the cast, and only Move_DG instances
                // are accepted.
                DgPi_Voi_Ptr1_32("IKinematicEntity_DG", m_iNative, "SetMovement", ((Move_DG)value).Handle());
            }
        }

        /// <summary>
        /// Create an entity representing the location of everywhere this entity will
        /// pass through during its movement.
        /// </summary>
        /// <param name="deviation">
        /// To ensure closed entities, arcs will be made into complete circles. Deviation
        /// is the maximum chord height for line segments representing the arcs that
        /// have been extended.
        /// </param>
        public IEntity_DG CreateSweptVolume(double deviation)
        {
            // Deviation is the chord height used when arcs are closed into circles; smaller values
            // give more segments in the swept entity.
            nint ret = DgPi_Ptr_Dbl1_59("IKinematicEntity_DG", m_iNative, "CreateSweptVolume", deviation);
            if (ret == IntPtr.Zero) return null;
            return new Entity_DG(ret);
        }

        /// <summary>
        /// <para>Create a local movement based upon the LinearMovement and movement to be applied to points in the data entity.
        /// The movement on the data entity will then be replaced with an identity movement. The original movement will be returned untouched.
        /// This function accounts for the current location of the object, while MoveLocal does not.</para>
        /// 
        /// <para>Either from or to may be negative in which case the point will not move at places along its movement defined by that portion
        /// of the constraint. t is appended to the end of the range of the movement.</para>
        /// </summary>
        public void Move(double from, double to)
        {
            // Negative from or to leaves that part of the range without movement, as described
            // above; both values are forwarded unchanged.
            DgPi_Voi_Dbl2_58("IKinematicEntity_DG", m_iNative, "Move", from, to);
        }

        /// <summary>
        /// <para>Create a local movement based upon the parameter range, called a constraint.
        /// The movement on the data entity will then be replaced with an identity movement. The original movement will be returned untouched.
        /// This function does not account for the current location of the object.</para>
        /// </summary>
        public void MoveLocal(double from, double to)
        {
            // Same call shape as Move, but the host ignores the object's current location for this
            // variant.
            DgPi_Voi_Dbl2_58("IKinematicEntity_DG", m_iNative, "MoveLocal", from, to);
        }
    }
}
