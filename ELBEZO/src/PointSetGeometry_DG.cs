namespace ELBEZO
{
    using System;

    /// <summary>
    /// IPointSetGeometry_DG interface to hide implementation.
    /// </summary>
    internal class PointSetGeometry_DG : UnkPi, IPointSetGeometry_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public PointSetGeometry_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets whether colors are to be interpreted per vertex (each row corresponds 
        /// with to a vertex in the point array), else the color array (if any) represents a color for 
        /// each index.
        /// </summary>
        public bool ColorPerVertex
        {
            get
            {
                // The native int is turned into a bool, any nonzero value meaning true.
                return DgPi.DgPi_Int_Voi1_31("IPointSetGeometry_DG", m_iNative,
                  "GetColorPerVertex") != 0;
            }

            set
            {
                DgPi.DgPi_Voi_Int1_14("IPointSetGeometry_DG", m_iNative,
                  "SetColorPerVertex", value ? 1 : 0);
            }
        }

        /// <summary>
        /// Gets the points.
        /// </summary>
        /// <returns>The points array, a list with the order of x, y, z, x, y, z, ... to represent the 
        /// vectors each with three sequential components.</returns>
        public IPointArray_DG GetPoints()
        {
            // A zero native pointer gives null rather than an empty array.
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("IPointSetGeometry_DG", m_iNative,
              "GetPoints");

            if (result == IntPtr.Zero)
            {
                return null;
            }

            return new PointArray_DG(result);
        }

        /// <summary>
        /// Gets the colors.
        /// </summary>
        /// <returns>A point array representing the colors.</returns>
        public IPointArray_DG GetColors()
        {
            // Colours are held in a point array, one triple of components per entry.
            IntPtr result = DgPi.DgPi_Ptr_Voi1_0("IPointSetGeometry_DG", m_iNative,
              "GetColors");

            if (result == IntPtr.Zero)
            {
                return null;
            }

            return new PointArray_DG(result);
        }
    }
}
