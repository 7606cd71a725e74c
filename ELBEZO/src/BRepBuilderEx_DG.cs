/*
 * Builds new shapes on the native side from existing wires, faces and shapes by extrusion, by
 * evolving a profile along a wire or face, and by sweeping a pipe. Each method rejects null
 * arguments and unwraps the concrete wrappers to their native handles. It then calls DgPi with the
 * interface name, this object's native pointer and a method name. A zero pointer back is returned
 * as null, and any other pointer is wrapped in a new BRepShape_DG.
 */
using System;

namespace ELBEZO
{
	internal class BRepBuilderEx_DG : UnkPi, IBRepBuilderEx_DG
	{
		public BRepBuilderEx_DG(nint iNative) : base(iNative)
		{
		}
		/// <summary>
		/// shape must be a BRepShape_DG, because any other implementation of the interface makes
		/// the as-cast null and the Handle call throw NullReferenceException. The direction vector
		/// is serialised to a pointer before the call.
		/// </summary>
		public IBRepShape_DG? Extrude(IBRepShape_DG shape, VectDg direction)
		{
			if (shape == null)
			{
				throw new ArgumentNullException(nameof(shape));
			}
			nint extrusion = DgPi.DgPi_Ptr_Ptr2_123("IBRepBuilderEx_DG", m_iNative, "Extrude", (shape as BRepShape_DG).Handle(), SerialiserDouble.Serialise(direction));
			if (extrusion == IntPtr.Zero)
			{
				return null;
			}
			return new BRepShape_DG(extrusion);
		}
		public IBRepShape_DG? Evolve(IBRepWire_DG baseWire, IBRepWire_DG profile, JoinType_DG join, bool global, bool solid)
		{
			if (baseWire == null)
			{
				throw new ArgumentNullException(nameof(baseWire));
			}
			if (profile == null)
			{
				throw new ArgumentNullException(nameof(profile));
			}
			// The two flags are sent as 1 for true and 0 for false through Convert.ToInt64. Evolve
			// and EvolveFace share this native entry point and differ only in the method name and
			// the first handle.
			nint evolved = DgPi.DgPi_Ptr_Int3Ptr2_138("IBRepBuilderEx_DG", m_iNative, "Evolve", (int)join, Convert.ToInt64(global), Convert.ToInt64(solid), (baseWire as BRepWire_DG).Handle(), (profile as BRepWire_DG).Handle());
			if (evolved == IntPtr.Zero)
			{
				return null;
			}
			return new BRepShape_DG(evolved);
		}
		public IBRepShape_DG? EvolveFace(IBRepFace_DG baseFace, IBRepWire_DG profile, JoinType_DG join, bool global, bool solid)
		{
			if (baseFace == null)
			{
				throw new ArgumentNullException(nameof(baseFace));
			}
			if (profile == null)
			{
				throw new ArgumentNullException(nameof(profile));
			}
			nint evolved = DgPi.DgPi_Ptr_Int3Ptr2_138("IBRepBuilderEx_DG", m_iNative, "EvolveFace", (int)join, Convert.ToInt64(global), Convert.ToInt64(solid), (baseFace as BRepFace_DG).Handle(), (profile as BRepWire_DG).Handle());
			if (evolved == IntPtr.Zero)
			{
				return null;
			}
			return new BRepShape_DG(evolved);
		}
		public IBRepShape_DG? CreatePipe(IBRepWire_DG spine, IBRepShape_DG profile)
		{
			if (spine == null)
			{
				throw new ArgumentNullException(nameof(spine));
			}
			if (profile == null)
			{
				throw new ArgumentNullException(nameof(profile));
			}
			nint pipe = DgPi.DgPi_Ptr_Ptr2_123("IBRepBuilderEx_DG", m_iNative, "CreatePipe", (spine as BRepWire_DG).Handle(), (profile as BRepShape_DG).Handle());
			if (pipe == IntPtr.Zero)
			{
				return null;
			}
			return new BRepShape_DG(pipe);
		}
	}
}
