using System;
using TELTALIA;

namespace ELBEZO
{
    /// <summary>
    /// The PointMatrix_DG is a derived class. It is simply a matrix of points. It is used solely as input
    /// to the surface constructor IScene_DG.CreateBSplineSurface1.
    /// </summary>
    internal class PointMatrix_DG : UnkPi, IPointMatrix_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public PointMatrix_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Gets or sets the size of matrix, or the number of rows and columns. You can set the number
        /// of rows and columns such that, it will allocate memory enough to store the specified number of points.
        /// These are initialised to zero values.
        /// </summary>
        public PairIntDg Size
        {
            get
            {
                // The native size arrives as two ints, rows then columns, and the buffer is freed
                // after reading.
                var iSize = SerialiserDouble.DeSerialiseIntPtr<int>(DgPi.
                  DgPi_Ptr_Voi1_0("IPointMatrix_DG", m_iNative,
                    "GetSize"), 2, freeMemory: true);

                return new PairIntDg(iSize[0], iSize[1]);
            }

            set
            {
                // Resizing allocates room for rows times columns points, all starting at zero; for
                // example 3 by 4 gives 12 points.
                DgPi.DgPi_Voi_Int2_33("IPointMatrix_DG", m_iNative,
                  "SetSize", value.first, value.second);
            }
        }

        public PointDg GetPoint(int row, int column)
        {
            return SerialiserDouble.DeSerialisePointDg(DgPi.
              DgPi_Ptr_Int2_109("IPointMatrix_DG", m_iNative, "GetPoint",
                row, column), freeMemory: true);
        }

        public void GetPoint(int row, int column, out double x, out double y, out double z)
        {
            // Fetches the point once and splits it into its three coordinates.
            GetPoint(row, column).Get(out x, out y, out z);
        }

        public void SetPoint(int row, int column, PointDg pt)
        {
            // The serialised point buffer is not freed here after the native call.
            DgPi.DgPi_Voi_Int2Ptr1_55("IPointMatrix_DG", m_iNative, "SetPoint",
              row, column, SerialiserDouble.Serialise(pt));
        }

        public void SetPoint(int row, int column, double x, double y, double z)
        {
            DgPi.DgPi_Voi_Int2Dbl3_115("IPointMatrix_DG", m_iNative,
              "SetPoint1", row, column, x, y, z);
        }

        public void Copy(IPointMatrix_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException(nameof(iArray));
            }

            DgPi.DgPi_Voi_Ptr1_32("IPointMatrix_DG", m_iNative,
              "Copy", ((iArray as PointMatrix_DG).Handle()));
        }

        public int GetRows()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPointMatrix_DG", m_iNative,
              "GetRows");
        }

        public int GetColumns()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IPointMatrix_DG", m_iNative,
              "GetColumns");
        }
    }
}
