namespace ELBEZO
{
    using System;

    /// <summary>
    /// IProfiles_DG interface to hide implementation.
    /// </summary>
    internal class Profiles_DG : UnkPi, IProfiles_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public Profiles_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets specific profile based on the index supplied.
        /// </summary>
        /// <param name="id">The id of the profile to retrieve.</param>
        /// <returns>The specific profile if the index is valid, else null.</returns>
        public IStrip_DG GetProfile(int id)
        {
            // An invalid index gives a zero native pointer and therefore null.
            IntPtr result = DgPi.DgPi_Ptr_Int1_34("IProfiles_DG", m_iNative,
              "GetProfile", id);

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Strip_DG(result);
        }

        /// <summary>
        /// Gets specific profile based on the parameterized curve's name supplied.
        /// </summary>
        /// <param name="paramName">The parameterised curve's name corresponding to a curve to be 
        /// retrieved.</param>
        /// <returns>The specific strip profile.</returns>
        public IStrip_DG GetNamedProfile(string paramName)
        {
            // An unknown name gives null rather than an exception.
            IntPtr result = DgPi.DgPi_Ptr_Str1_29("IProfiles_DG", m_iNative,
              "GetNamedProfile", paramName);

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Strip_DG(result);
        }
    }
}
