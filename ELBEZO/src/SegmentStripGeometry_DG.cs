namespace ELBEZO
{
    using System;

    /// <summary>
    /// The segment strip geometry class derives from the point set geometry class.
    /// </summary>
    internal class SegmentStripGeometry_DG : UnkPi, ISegmentStripGeometry_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public SegmentStripGeometry_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// A point set geometry object.
        /// </summary>
        /// <returns>The point set.</returns>
        public IPointSetGeometry_DG GetPointSet()
        {
            // Returns null when the strip has no point set.
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("ISegmentStripGeometry_DG", 
              m_iNative,"GetPointSet");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new PointSetGeometry_DG(result);
        }

        /// <summary>
        /// Get an indices array or array of indices representing the points.
        /// </summary>
        /// <returns>An array of indices.</returns>
        public IArrayInt_DG GetIndex()
        {
            // The index array refers to points in the point set returned by GetPointSet.
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("ISegmentStripGeometry_DG", 
              m_iNative, "GetIndex");

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new ArrayInt_DG(result);
        }
    }
}
