/*
 * Wraps a native path collision detector and forwards each call through DgPi, keyed by the
 * interface name, the native handle and the method name. Entities are registered with AddObject
 * together with their movement. Detect passes its context in a hand-packed unmanaged buffer and
 * returns a double. GetCollidedObjects, GetCollidedObjectsEx and GetCollisionCounterparts read
 * results back. A zero native pointer maps to null, and any other pointer is wrapped in a new
 * managed object.
 */
namespace ELBEZO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IPathCollisionDetector_DG interface.
    /// </summary>
    internal class PathCollisionDetector_DG : UnkPi, IPathCollisionDetector_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public PathCollisionDetector_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// The flag is sent as 1 or 0, ahead of the two handles, to match the Int1Ptr2 argument
        /// order.
        /// </summary>
        public void AddObject(IEntity_DG entity, IMove_DG movement, bool includeChildren)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (movement == null)
            {
                throw new ArgumentNullException(nameof(movement));
            }

            // Both casts assume the concrete wrapper types; any other implementation of the
            // interfaces gives null and fails in Handle().
            DgPi.DgPi_Voi_Int1Ptr2_71("IPathCollisionDetector_DG", m_iNative, "AddObject",
              includeChildren ? 1 : 0,
              (entity as Entity_DG).Handle(),
              (movement as Move_DG).Handle());
        }

        public IKinematicSet_DG GetKinematicSet()
        {
            IntPtr result = DgPi.
              DgPi_Ptr_Voi1_0(
                "IPathCollisionDetector_DG", m_iNative, "GetKinematicSet");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new KinematicSet_DG(result);
        }

        public double Detect(PathDetectorContext_DG context)
        {
            // The context is packed by hand as one 4-byte int flag followed by two 8-byte doubles,
            // 20 bytes in all, so the native side must read this exact layout.
            IntPtr iContext = Marshal.AllocCoTaskMem(4 + (2 * 8));

            // The int flag goes at offset 0, written as a one-element array.
            Marshal.Copy(new int[] { context.decreasingStart ? 1 : 0 },
              0, iContext, 1);

            // The doubles start at offset 4 rather than 8. For example, minDistToler fills bytes 4
            // to 11 and precision fills bytes 12 to 19.
            Marshal.Copy(new double[] { context.minDistToler,
        context.precision }, 
        0, iContext + 4, 2);

            double result = DgPi.
              DgPi_Dbl_Ptr1_46(
                "IPathCollisionDetector_DG", m_iNative, "Detect", iContext);

            // The buffer is released only after the native call has returned its result.
            Marshal.FreeCoTaskMem(iContext);

            return result;
        }

        public bool GetCollidedObjects(out IEntity_DG object0,
          out IEntity_DG object1)
        {
            // A two-slot buffer of zero pointers is handed to the native side to fill with the two
            // entity handles.
            IntPtr iObjectPair =
              SerialiserDouble.Serialise(new IntPtr[2]);

            long result = DgPi.
              DgPi_Int_Ptr1_39(
                "IPathCollisionDetector_DG", m_iNative, "GetCollidedObjects", iObjectPair);

            // Reads both slots back and releases the buffer in the same step.
            var objs = SerialiserDouble.DeSerialiseIntPtr<IntPtr>(iObjectPair,
              2, freeMemory: true);

            // Each slot is checked on its own, so either out value can be null while the other is
            // set.
            object0 = (objs[0] == System.IntPtr.Zero) ? null : new Entity_DG(objs[0]);
            object1 = (objs[1] == System.IntPtr.Zero) ? null : new Entity_DG(objs[1]);

            // The native integer result is reduced to a bool, with any non-zero value meaning
            // true.
            return result != 0;
        }

        public IEntityArray_DG GetCollidedObjectsEx()
        {
            IntPtr result = DgPi.
              DgPi_Ptr_Voi1_0(
                "IPathCollisionDetector_DG", m_iNative, "GetCollidedObjectsEx");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new EntityArray_DG(result);
        }

        /// <summary>
        /// Unlike GetCollidedObjects, this returns every counterpart of one entity as an array
        /// wrapper, or null when the pointer is zero.
        /// </summary>
        public IEntityArray_DG GetCollisionCounterparts(IEntity_DG entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            IntPtr result = DgPi.
              DgPi_Ptr_Ptr1_36(
                "IPathCollisionDetector_DG", m_iNative, "GetCollisionCounterparts", (entity as Entity_DG).Handle());

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new EntityArray_DG(result);
        }
    }
}
