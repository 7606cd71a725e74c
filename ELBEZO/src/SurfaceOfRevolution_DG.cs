/*
 * Forwards every member to a native surface-of-revolution object. Each call goes through DgPi with
 * the interface name, the handle m_iNative and the name of a native entry. Handles returned by
 * native code are wrapped in new Curve_DG, Circle_DG, Frame_DG or SurfaceOfRevolution_DG objects,
 * and a zero handle becomes null. Points, vectors, lines and parameter pairs go in through
 * SerialiserDouble.Serialise and come back through the matching DeSerialise call. Arguments typed
 * as interfaces are cast to the concrete wrapper to get their handle.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native surface of revolution: a generatrix curve swept around an axis. Parameter
    /// points, points and vectors cross as serialised buffers, curves and frames as handles.
    /// </summary>
    internal class SurfaceOfRevolution_DG : UnkPi, ISurfaceOfRevolution_DG, IUnk
    {
        #region Constructors

        public SurfaceOfRevolution_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ISurfaceOfRevolution_DG

        public ICurve_DG Generatrix
        {
            get
            {
                IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ISurfaceOfRevolution_DG", m_iNative, "GetGeneratrix");
                // A zero handle comes back as null, so callers must check before using the
                // generatrix.
                return p == IntPtr.Zero ? null : new Curve_DG(p);
            }
            set
            {
                // Only a Curve_DG can be assigned: any other ICurve_DG, or null, makes the cast
                // give null, and calling Handle on it throws.
                DgPi.DgPi_Voi_Ptr1_32("ISurfaceOfRevolution_DG", m_iNative, "SetGeneratrix", (value as Curve_DG).Handle());
            }
        }

        public LineDg Axis
        {
            // Axis, Origin and Direction each have their own native get and set entries and cross
            // as serialised buffers.
            get => SerialiserDouble.DeSerialiseLineDg(DgPi.DgPi_Ptr_Voi1_0("ISurfaceOfRevolution_DG", m_iNative, "GetAxis"), true);
            set => DgPi.DgPi_Voi_Ptr1_32("ISurfaceOfRevolution_DG", m_iNative, "SetAxis", SerialiserDouble.Serialise(value));
        }

        public PointDg Origin
        {
            get => SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("ISurfaceOfRevolution_DG", m_iNative, "GetOrigin"), true);
            set => DgPi.DgPi_Voi_Ptr1_32("ISurfaceOfRevolution_DG", m_iNative, "SetOrigin", SerialiserDouble.Serialise(value));
        }

        public VectDg Direction
        {
            get => SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0("ISurfaceOfRevolution_DG", m_iNative, "GetDirection"), true);
            set => DgPi.DgPi_Voi_Ptr1_32("ISurfaceOfRevolution_DG", m_iNative, "SetDirection", SerialiserDouble.Serialise(value));
        }

        public void Init(ICurve_DG generatrix, LineDg axis)
        {
            // A null generatrix is rejected before any native call. A generatrix that is not a
            // Curve_DG fails at the cast and Handle call below.
            if (generatrix == null) { throw new ArgumentNullException(nameof(generatrix)); }
            DgPi.DgPi_Voi_Ptr2_50("ISurfaceOfRevolution_DG", m_iNative, "Init",
                (generatrix as Curve_DG).Handle(), SerialiserDouble.Serialise(axis));
        }

        public IFrame_DG GetLocation()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ISurfaceOfRevolution_DG", m_iNative, "GetLocation");
            return p == IntPtr.Zero ? null : new Frame_DG(p);
        }

        public ICurve_DG GetUIso(double angle)
        {
            IntPtr p = DgPi.DgPi_Ptr_Dbl1_59("ISurfaceOfRevolution_DG", m_iNative, "GetUIso", angle);
            return p == IntPtr.Zero ? null : new Curve_DG(p);
        }

        public ICircle_DG GetVIso(double v)
        {
            IntPtr p = DgPi.DgPi_Ptr_Dbl1_59("ISurfaceOfRevolution_DG", m_iNative, "GetVIso", v);
            return p == IntPtr.Zero ? null : new Circle_DG(p);
        }

        public PointDg GetPoint(T2DDg uv) =>
            SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Ptr1_36("ISurfaceOfRevolution_DG", m_iNative, "GetPoint",
                SerialiserDouble.Serialise(uv)), true);

        public VectDg GetNormal(T2DDg uv) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Ptr1_36("ISurfaceOfRevolution_DG", m_iNative, "GetNormal",
                SerialiserDouble.Serialise(uv)), true);

        /// <summary>
        /// The native entry takes the direction flag as an int, 1 for u and 0 for v, ahead of the
        /// uv buffer.
        /// </summary>
        public VectDg GetTangent(T2DDg uv, bool inUDirection) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int1Ptr1_101("ISurfaceOfRevolution_DG", m_iNative, "GetTangent",
                inUDirection ? 1 : 0, SerialiserDouble.Serialise(uv)), true);

        /// <summary>
        /// The two GetJet overloads go to the native entries "GetJet1" and "GetJet2"; each output
        /// gets its own three-double buffer, filled in the order of the parameters.
        /// </summary>
        public void GetJet(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v)
        {
            IntPtr p0 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p1 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p2 = SerialiserDouble.Serialise(new double[3]);
            // The uv buffer goes first, then the three output buffers, read back as point, d1u and
            // d1v.
            DgPi.DgPi_Voi_Ptr4_136("ISurfaceOfRevolution_DG", m_iNative, "GetJet1",
                SerialiserDouble.Serialise(uv), p0, p1, p2);
            point = SerialiserDouble.DeSerialisePointDg(p0, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(p1, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(p2, true);
        }

        public void GetJet(T2DDg uv, out PointDg point, out VectDg d1u, out VectDg d1v,
            out VectDg d2u, out VectDg d2v, out VectDg d2uv)
        {
            IntPtr p0 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p1 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p2 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p3 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p4 = SerialiserDouble.Serialise(new double[3]);
            IntPtr p5 = SerialiserDouble.Serialise(new double[3]);
            // After uv, the six buffers p0 to p5 map to point, d1u, d1v, d2u, d2v and d2uv, in
            // that order.
            DgPi.DgPi_Voi_Ptr7_149("ISurfaceOfRevolution_DG", m_iNative, "GetJet2",
                SerialiserDouble.Serialise(uv), p0, p1, p2, p3, p4, p5);
            point = SerialiserDouble.DeSerialisePointDg(p0, true);
            d1u = SerialiserDouble.DeSerialiseVectDg(p1, true);
            d1v = SerialiserDouble.DeSerialiseVectDg(p2, true);
            d2u = SerialiserDouble.DeSerialiseVectDg(p3, true);
            d2v = SerialiserDouble.DeSerialiseVectDg(p4, true);
            d2uv = SerialiserDouble.DeSerialiseVectDg(p5, true);
        }

        /// <summary>
        /// Nu and Nv are passed as ints before the uv buffer, in the same argument order as
        /// GetTangent.
        /// </summary>
        public VectDg GetJetN(T2DDg uv, int Nu, int Nv) =>
            SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Int2Ptr1_104("ISurfaceOfRevolution_DG", m_iNative, "GetJetN",
                Nu, Nv, SerialiserDouble.Serialise(uv)), true);

        public void Transform(IFrame_DG transform)
        {
            if (transform == null) { throw new ArgumentNullException(nameof(transform)); }
            // As with the generatrix, only a Frame_DG can supply the handle here.
            DgPi.DgPi_Voi_Ptr1_32("ISurfaceOfRevolution_DG", m_iNative, "Transform", (transform as Frame_DG).Handle());
        }

        public ISurfaceOfRevolution_DG Clone()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ISurfaceOfRevolution_DG", m_iNative, "Clone");
            // The native clone is wrapped in a new SurfaceOfRevolution_DG of its own, or null when
            // the handle is zero.
            return p == IntPtr.Zero ? null : new SurfaceOfRevolution_DG(p);
        }

        #endregion
    }
}
