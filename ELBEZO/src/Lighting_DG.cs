using static ELBEZO.DgPi;
using System;

namespace ELBEZO
{
	/// <summary>
	/// <para> Interface objects for arranging light sources.
	/// These provide a very limited set of primitives for reordering sources and modifying 
	/// properties of individual sources.
	/// </para>
	/// </summary>
	internal class Lighting_DG : UnkPi, ILighting_DG
    {
        public Lighting_DG(nint iNative) : base(iNative) { }

        /// <summary>
        /// Return the number of light sources.
        /// </summary>
        public int LightSourceCount
        {
            // Setting the count is forwarded directly; the wrapper does not add or remove
            // LightSource objects itself.
            get { return (int)DgPi_Int_Voi1_31("ILighting_DG", m_iNative, "GetLightSourceCount"); }
            set { DgPi_Voi_Int1_14("ILighting_DG", m_iNative, "SetLightSourceCount", value); }
        }

        /// <summary>
        /// Returns the light source at the index, or null if there is none.
        /// </summary>
        public ILightSource_DG GetLightSource(int index)
        {
            // Out-of-range indices are left to the host; a zero pointer comes back as null.
            nint ret = DgPi_Ptr_Int1_34("ILighting_DG", m_iNative, "GetLightSource", index);
            if (ret == IntPtr.Zero) return null;
            return new LightSource_DG(ret);
        }

        /// <summary>
        /// Remove the source at the index.
        /// </summary>
        public void RemoveLightSource(int index)
        {
            // Removal shifts later indices, so indexes held from earlier GetLightSource calls may
            // no longer match.
            DgPi_Voi_Int1_14("ILighting_DG", m_iNative, "RemoveLightSource", index);
        }

        /// <summary>
        /// Add a light source and return the newly added light.
        /// </summary>
        public ILightSource_DG Add()
        {
            nint ret = DgPi_Ptr_Voi1_0("ILighting_DG", m_iNative, "Add");
            if (ret == IntPtr.Zero) return null;
            return new LightSource_DG(ret);
        }

        /// <summary>
        /// Remove all light sources.
        /// </summary>
        public void RemoveAll()
        {
            DgPi_Voi_Voi1_15("ILighting_DG", m_iNative, "RemoveAll");
        }
    }
}
