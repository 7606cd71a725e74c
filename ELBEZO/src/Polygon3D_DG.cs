namespace ELBEZO
{
    using System;

    /// <summary>
    /// IPolygon3D_DG interface.
    /// </summary>
    internal class Polygon3D_DG : UnkPi, IPolygon3D_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public Polygon3D_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets a copy of the polygon's points.
        /// </summary>
        public IPointArray_DG Points
        {
            // Per the summary this returns a copy, so changes to the result do not alter the
            // polygon.
            get
            {
                IntPtr result = DgPi.DgPi_Ptr_Voi1_0("IPolygon3D_DG", m_iNative,
                  "GetPoints");

                if (result == System.IntPtr.Zero)
                {
                    return null;
                }

                return new PointArray_DG(result);
            }

            set
            {
                // A null value fails in Handle() because the cast yields null.
                DgPi.DgPi_Voi_Ptr1_32("IPolygon3D_DG", m_iNative,
                  "SetPoints", (value as PointArray_DG).Handle());
            }
        }

        /// <summary>
        /// Gets or sets a copy of the polygon's parameter values corresponding to each point in the 
        /// profile.
        /// </summary>
        public IArrayDouble_DG Parameters
        {
            get
            {
                // Per the summary this returns a copy of the parameter values, one per point.
                IntPtr result = DgPi.DgPi_Ptr_Voi1_0("IPolygon3D_DG", m_iNative,
                  "GetParameters");

                if (result == System.IntPtr.Zero)
                {
                    return null;
                }

                return new ArrayDouble_DG(result);
            }

            set
            {
                DgPi.DgPi_Voi_Ptr1_32("IPolygon3D_DG", m_iNative,
                  "SetParameters", (value as ArrayDouble_DG).Handle());
            }
        }

        public int GetPointCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPolygon3D_DG", m_iNative,
              "GetPointCount");
        }

        public bool IsClosed()
        {
            return DgPi.DgPi_Int_Voi1_31("IPolygon3D_DG", m_iNative,
              "IsClosed") != 0;
        }
    }
}
