/*
 * Wraps a native measurement with a point count, indexed points, a text string, two text placement
 * values and a direction. Each property get or set is one native call. Points and vectors are
 * serialised going in and deserialised coming out.
 */
using System;

namespace ELBEZO
{
    internal class Measurement_DG : UnkPi, IMeasurement_DG
    {
        public Measurement_DG(IntPtr iNative) : base(iNative) { }

        /// <summary>
        /// PointCount can be written as well as read, each through its own native method.
        /// </summary>
        public int PointCount 
        {
            get { return (int)DgPi.DgPi_Int_Voi1_31("IMeasurement_DG", m_iNative, "GetPointCount"); }
            set { DgPi.DgPi_Voi_Int1_14("IMeasurement_DG", m_iNative, "SetPointCount", value); }
        }

        public string Text
        {
            get { return DgPi.DgPi_Str_Voi1_13("IMeasurement_DG", m_iNative, "GetText"); }
            set { DgPi.DgPi_Voi_Str1_12("IMeasurement_DG", m_iNative, "SetText", value); }
        }

        public VectDg Direction
        {
            get { return SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0("IMeasurement_DG",
                m_iNative, "GetDirection"), true); }
            set { DgPi.DgPi_Voi_Ptr1_32("IMeasurement_DG", m_iNative, "SetDirection",
                SerialiserDouble.Serialise(value)); }
        }

        public double TextLocation
        {
            get { return DgPi.DgPi_Dbl_Voi1_41("IMeasurement_DG", m_iNative, "GetTextLocation"); }
            set { DgPi.DgPi_Voi_Dbl1_44("IMeasurement_DG", m_iNative, "SetTextLocation", value); }
        }

        public double TextPosition
        {
            get { return DgPi.DgPi_Dbl_Voi1_41("IMeasurement_DG", m_iNative, "GetTextPosition"); }
            set { DgPi.DgPi_Voi_Dbl1_44("IMeasurement_DG", m_iNative, "SetTextPosition", value); }
        }

        public PointDg GetPoint(int i)
        {
            // Each call deserialises a new PointDg, so a changed point affects the measurement
            // only once it is passed to SetPoint.
            return SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Int1_34("IMeasurement_DG",
                m_iNative, "GetPoint", i), true);
        }

        public void SetPoint(int i, PointDg point)
        {
            DgPi.DgPi_Voi_Int1Ptr1_35("IMeasurement_DG", m_iNative, "SetPoint", i,
                SerialiserDouble.Serialise(point));
        }
    }
}
