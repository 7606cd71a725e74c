namespace ELBEZO
{
    using System;

    /// <summary>
    /// Provides the ability to pick entities which are subsequently provided by this class.
    /// </summary>
    internal class Pick_DG : UnkPi, IPick_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public Pick_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Use this when the point picked over an entity is not important.
        /// </summary>
        /// <param name="xWnd">Screen x-coordinate of the point in window coordinates.</param>
        /// <param name="yWnd">Screen y-coordinate of the point in window coordinates.</param>
        /// <returns>Entity or null if nothing is picked.</returns>
        public IEntity_DG GetEntityAt(int xWnd, int yWnd)
        {
            // A zero native pointer means nothing lies under the given window coordinates.
            IntPtr result = DgPi.
              DgPi_Ptr_Int2_109(
                "IPick_DG", m_iNative, "GetEntityAt", xWnd, yWnd);

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Entity_DG(result);
        }

        /// <summary>
        /// Use this when the point picked over an entity is of interest. It is normalised as well so that
        /// if you use it as input to the IBehaviours_DG.GetPosition/OrientationAt methods you can retrieved
        /// the behaviours expression evaluated at the desired point.
        /// </summary>
        /// <param name="xWnd">Screen x-coordinate of the point in window coordinates.</param>
        /// <param name="yWnd">Screen y-coordinate of the point in window coordinates.</param>
        /// <param name="point">The picked point as close as possible to the ray emitted from the window
        /// coordinates.</param>
        /// <returns>The picked entity.</returns>
        public IEntity_DG GetEntityAt(int xWnd, int yWnd, out PointDg point)
        {
            // A default point is sent as a buffer for the native side to fill with the picked
            // point.
            IntPtr iPoint =
              SerialiserDouble.Serialise(new PointDg());

            IntPtr result = DgPi.
              DgPi_Ptr_Int2Ptr1_104(
                "IPick_DG", m_iNative, "GetEntityAt1", xWnd,
                yWnd, iPoint);

            // The point buffer is read and freed before the null check, so the point is always
            // assigned even when nothing was picked.
            point =
              SerialiserDouble.
                DeSerialisePointDg(iPoint, freeMemory: true);

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Entity_DG(result);
        }

        /// <summary>
        /// Use this when meta information is aggregated into the model via surface points.
        /// The state returned in the surface style block of ISurfacePoint_DG contains all meta 
        /// information for the surface fill _and_ the outline thus allowing meta information to be 
        /// retrieved seemlessly from it and surface point picks.
        /// </summary>
        /// <param name="xWnd">Screen x-coordinate of the point in window coordinates.</param>
        /// <param name="yWnd">Screen y-coordinate of the point in window coordinates.</param>
        /// <returns>A surface point object which contains meta information.</returns>
        public ISurfacePoint_DG GetSurfacePointAt(int xWnd, int yWnd)
        {
            // Returns null when no surface point is found at the window coordinates.
            IntPtr result = DgPi.
              DgPi_Ptr_Int2_109(
                "IPick_DG", m_iNative, "GetSurfacePointAt", xWnd, yWnd);

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new SurfacePoint_DG(result);
        }
    }
}
