/*
 * Proxies a native torus. Radii, area and volume travel as doubles, and the centre and axis
 * direction travel as serialised buffers that are deserialised on return. The location frame and
 * the axis line are passed as handles and wrapped in new Frame_DG and Line_DG proxies. Init sets
 * the frame and both radii in one native call, while Copy and Clone take from, or duplicate,
 * another native torus.
 */
using System;

namespace ELBEZO
{
    /// <summary>
    /// Wraps a native torus; points and vectors cross as serialised buffers, frames and lines as
    /// handles.
    /// </summary>
    internal class Torus_DG : UnkPi, ITorus_DG, IUnk
    {
        #region Constructors

        public Torus_DG(IntPtr iNative) : base(iNative)
        {
        }

        #endregion

        #region ITorus_DG

        public double MajorRadius
        {
            get => DgPi.DgPi_Dbl_Voi1_41("ITorus_DG", m_iNative, "GetMajorRadius");
            set => DgPi.DgPi_Voi_Dbl1_44("ITorus_DG", m_iNative, "SetMajorRadius", value);
        }

        public double MinorRadius
        {
            get => DgPi.DgPi_Dbl_Voi1_41("ITorus_DG", m_iNative, "GetMinorRadius");
            set => DgPi.DgPi_Voi_Dbl1_44("ITorus_DG", m_iNative, "SetMinorRadius", value);
        }

        public IFrame_DG Location
        {
            get
            {
                IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ITorus_DG", m_iNative, "GetLocation");
                // A zero handle gives null. Otherwise each read wraps the handle in a new
                // Frame_DG.
                return p == IntPtr.Zero ? null : new Frame_DG(p);
            }
            set
            {
                // The value must be a Frame_DG, because only its native handle is passed.
                DgPi.DgPi_Voi_Ptr1_32("ITorus_DG", m_iNative, "SetLocation", (value as Frame_DG).Handle());
            }
        }

        public ILine_DG Axis
        {
            get
            {
                IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ITorus_DG", m_iNative, "GetAxis");
                return p == IntPtr.Zero ? null : new Line_DG(p);
            }
            set
            {
                // As with Location, the value must be a Line_DG so that its handle can be passed.
                DgPi.DgPi_Voi_Ptr1_32("ITorus_DG", m_iNative, "SetAxis", (value as Line_DG).Handle());
            }
        }

        public PointDg Center
        {
            get => SerialiserDouble.DeSerialisePointDg(DgPi.DgPi_Ptr_Voi1_0("ITorus_DG", m_iNative, "GetCenter"), true);
            // The point is serialised into a buffer, and the buffer's pointer is the native
            // argument.
            set => DgPi.DgPi_Voi_Ptr1_32("ITorus_DG", m_iNative, "SetCenter", SerialiserDouble.Serialise(value));
        }

        public VectDg DirectionAxis
        {
            get => SerialiserDouble.DeSerialiseVectDg(DgPi.DgPi_Ptr_Voi1_0("ITorus_DG", m_iNative, "GetDirectionAxis"), true);
            set => DgPi.DgPi_Voi_Ptr1_32("ITorus_DG", m_iNative, "SetDirectionAxis", SerialiserDouble.Serialise(value));
        }

        /// <summary>
        /// Native argument order is the two radii first, then the frame.
        /// </summary>
        public void Init(IFrame_DG frame, double majorRadius, double minorRadius)
        {
            if (frame == null) { throw new ArgumentNullException(nameof(frame)); }
            // The frame must be a Frame_DG so that its handle can follow the two radii.
            DgPi.DgPi_Voi_Dbl2Ptr1_128("ITorus_DG", m_iNative, "Init", majorRadius, minorRadius, (frame as Frame_DG).Handle());
        }

        public double GetArea() => DgPi.DgPi_Dbl_Voi1_41("ITorus_DG", m_iNative, "GetArea");

        public double GetVolume() => DgPi.DgPi_Dbl_Voi1_41("ITorus_DG", m_iNative, "GetVolume");

        public void Copy(ITorus_DG torus)
        {
            if (torus == null) { throw new ArgumentNullException(nameof(torus)); }
            // Only the other torus's handle is passed, so the argument must be a Torus_DG.
            DgPi.DgPi_Voi_Ptr1_32("ITorus_DG", m_iNative, "Copy", (torus as Torus_DG).Handle());
        }

        public ITorus_DG Clone()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0("ITorus_DG", m_iNative, "Clone");
            // Each call wraps the returned handle in a separate new Torus_DG, or gives null for a
            // zero handle.
            return p == IntPtr.Zero ? null : new Torus_DG(p);
        }

        #endregion
    }
}
