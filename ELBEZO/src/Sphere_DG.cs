/*
 * Wraps a native sphere that is defined by a radius and centre or by a frame, and reads its area
 * and volume from native code. Points cross as buffers that SerialiserDouble makes and reads,
 * while frames and spheres cross as raw handles taken with Handle(). Clone and the Location getter
 * wrap a returned handle in a new object, or give null for zero.
 */
using System;

namespace ELBEZO
{
    internal class Sphere_DG : UnkPi, ISphere_DG, IUnk
    {
        #region Constructors

        public Sphere_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ISphere_DG

        public double Radius
        {
            get => DgPi.DgPi_Dbl_Voi1_41("ISphere_DG", m_iNative, "GetRadius");
            set => DgPi.DgPi_Voi_Dbl1_44("ISphere_DG", m_iNative, "SetRadius", value);
        }

        public PointDg Center
        {
            get
            {
                var pCenter = DgPi.DgPi_Ptr_Voi1_0("ISphere_DG", m_iNative, "GetCenter");
                return SerialiserDouble.DeSerialisePointDg(pCenter, true);
            }
            set
            {
                // The centre is serialised into a buffer, and native code receives that buffer's
                // pointer.
                DgPi.DgPi_Voi_Ptr1_32("ISphere_DG", m_iNative, "SetCenter", SerialiserDouble.Serialise(value));
            }
        }

        public IFrame_DG Location
        {
            get
            {
                var pLocation = DgPi.DgPi_Ptr_Voi1_0("ISphere_DG", m_iNative, "GetLocation");
                if (pLocation == IntPtr.Zero)
                {
                    return null;
                }

                return new Frame_DG(pLocation);
            }
            // Unlike the Init overloads, a null value is not checked here and throws on the call
            // to Handle().
            set => DgPi.DgPi_Voi_Ptr1_32("ISphere_DG", m_iNative, "SetLocation", (value as Frame_DG).Handle());
        }

        /// <summary>
        /// Radius is passed before the centre, the reverse of this method's parameter order; native
        /// code tells the two Init forms apart by the member names Init and Init1.
        /// </summary>
        public void Init(PointDg center, double radius) =>
            DgPi.DgPi_Voi_Dbl1Ptr1_51("ISphere_DG", m_iNative, "Init", radius,
                SerialiserDouble.Serialise(center));

        public void Init(IFrame_DG frame, double radius)
        {
            if (frame == null) { throw new ArgumentNullException(nameof(frame)); }
            DgPi.DgPi_Voi_Dbl1Ptr1_51("ISphere_DG", m_iNative, "Init1", radius,
                (frame as Frame_DG).Handle());
        }

        public double GetArea() => DgPi.DgPi_Dbl_Voi1_41("ISphere_DG", m_iNative, "GetArea");

        public double GetVolume() => DgPi.DgPi_Dbl_Voi1_41("ISphere_DG", m_iNative, "GetVolume");

        public void Copy(ISphere_DG sphere)
        {
            if (sphere == null) { throw new ArgumentNullException(nameof(sphere)); }
            // Copy sends the other sphere's handle; a non-null ISphere_DG that is not a Sphere_DG
            // makes the as-cast null and throws on Handle().
            DgPi.DgPi_Voi_Ptr1_32("ISphere_DG", m_iNative, "Copy", (sphere as Sphere_DG).Handle());
        }

        public ISphere_DG Clone()
        {
            var pSphere = DgPi.DgPi_Ptr_Voi1_0("ISphere_DG", m_iNative, "Clone");
            if (pSphere == IntPtr.Zero)
            {
                return null;
            }

            return new Sphere_DG(pSphere);
        }

        #endregion
    }
}
