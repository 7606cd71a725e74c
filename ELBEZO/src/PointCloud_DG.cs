/*
 * Wraps a native point cloud and forwards each call through DgPi, keyed by interface and method
 * name. Value results such as BoxDg and PointDg arrive as buffers, which are deserialised and then
 * freed. Oriented boxes arrive as native handles that are wrapped in Box_DG, or mapped to null
 * when zero.
 */
namespace ELBEZO
{
    using System;

    /// <summary>
    /// IPointCloud_DG interface to hide implementation.
    /// </summary>
    internal class PointCloud_DG : UnkPi, IPointCloud_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public PointCloud_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        public BoxDg GetAxisAlignedBoundingBox(bool localAxes)
        {
            // localAxes is sent as 1 or 0, and the returned box buffer is freed after reading.
            return SerialiserDouble.DeSerialiseBoxDg(DgPi.
              DgPi_Ptr_Int1_34("IPointCloud_DG", m_iNative,
                "GetAxisAlignedBoundingBox", localAxes ? 1 : 0),
              freeMemory: true);
        }

        public IBox_DG GetOrientedBoundingBox(IFrame_DG orientation)
        {
            if (orientation == null)
            {
                throw new ArgumentNullException(nameof(orientation));
            }

            // The cast assumes a Frame_DG, so any other IFrame_DG implementation yields null
            // before Handle() is called.
            IntPtr result = DgPi.DgPi_Ptr_Ptr1_36("IPointCloud_DG", m_iNative,
              "GetOrientedBoundingBox", (orientation as Frame_DG).Handle());

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Box_DG(result);
        }

        public IBox_DG GetMinimumOrientedBoundingBox(float tolerance, int performanceVsPrecision)
        {
            // The float tolerance is widened to double and passed after the int, matching the
            // Int1Dbl1 order. For example, 0.01f arrives as about 0.0099999998.
            IntPtr result = DgPi.DgPi_Ptr_Int1Dbl1_85("IPointCloud_DG", m_iNative,
              "GetMinimumOrientedBoundingBox", performanceVsPrecision, tolerance);

            if (result == System.IntPtr.Zero)
            {
                return null;
            }

            return new Box_DG(result);
        }

        public PointDg GetMeanPoint()
        {
            return SerialiserDouble.DeSerialisePointDg(DgPi.
              DgPi_Ptr_Voi1_0("IPointCloud_DG", m_iNative,
                "GetMeanPoint"), freeMemory: true);
        }

        public void ReduceData(bool leave, int start, int step, int end)
        {
            // The leave flag becomes 1 or 0, and start, step and end pass unchanged in that order.
            DgPi.DgPi_Voi_Int4_129("IPointCloud_DG", m_iNative,
              "ReduceData", leave ? 1 : 0, start, step, end);
        }
    }
}
