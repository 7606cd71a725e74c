/*
 * Wraps a native 2D frame behind IFrame2d_DG. Every member except the constructor forwards to DgPi
 * with four things: the interface name, the handle m_iNative, a method name string and the
 * arguments. T2DDg values are serialized to a pointer with SerialiserDouble before the call, and
 * returned pointers are deserialized afterwards. C# overloads with one name reach distinct native
 * names, such as Translate and Translate1 or IsIdentity and IsIdentity1. The point and vector
 * conversions take a ref T2DDg and write their result back into the caller's variable. The line
 * and frame conversions pass the other object's native handle instead.
 */
using System;
using System.Runtime.CompilerServices;

namespace ELBEZO
{
    class Frame2d_DG : UnkPi, IFrame2d_DG
    {
        /// <summary>
        /// Hands the native pointer to the UnkPi base; every call below passes m_iNative, which
        /// that base holds.
        /// </summary>
        public Frame2d_DG(IntPtr iNative) : base(iNative) {}

        public T2DDg Origin
        {
            get { 
                // Each read makes a fresh GetOrigin native call and deserializes the returned
                // pointer, so two reads can differ if the frame changed in between.
                return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Voi1_0("IFrame2d_DG", m_iNative, "GetOrigin"), true);
            }

            set { 
               // The value is serialized to a pointer before being sent; the getter and setter use
               // the separate native names GetOrigin and SetOrigin.
               DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "SetOrigin", SerialiserDouble.Serialise(value));
            }
        }

        public T2DDg XDirection
        {
            get { 
                return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Voi1_0("IFrame2d_DG", m_iNative, "GetXDirection"), true);
            }

            set { 
               DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "SetXDirection", SerialiserDouble.Serialise(value));
            }
        }

        public T2DDg YDirection
        {
            get { 
                return SerialiserDouble.DeSerialiseT2DDg(DgPi.DgPi_Ptr_Voi1_0("IFrame2d_DG", m_iNative, "GetYDirection"), true);
            }

            set { 
               DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "SetYDirection", SerialiserDouble.Serialise(value));
            }
        }

        public void Init(T2DDg origin, T2DDg directionX)
        {
            // Origin and directionX go as two serialized pointers in one native call, in that
            // order; no Y direction is passed.
            DgPi.DgPi_Voi_Ptr2_50("IFrame2d_DG", m_iNative, "Init",
                SerialiserDouble.Serialise(origin),
                SerialiserDouble.Serialise(directionX));
        }

        public void Translate(T2DDg vBy)
        {
            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "Translate", SerialiserDouble.Serialise(vBy));
        }

        public void Translate(double vx, double vy)
        {
            // Sends two raw doubles to the native name Translate1, so no serialization is needed,
            // unlike the T2DDg overload which goes to Translate.
            DgPi.DgPi_Voi_Dbl2_58("IFrame2d_DG", m_iNative, "Translate1", vx, vy);
        }

        public void Rotate(double angle)
        {
            // Only an angle is passed; no centre or axis is given to the native Rotate.
            DgPi.DgPi_Voi_Dbl1_44("IFrame2d_DG", m_iNative, "Rotate", angle);
        }

        public void Reset()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame2d_DG", m_iNative, "Reset");
        }

        public void ResetOrientation()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame2d_DG", m_iNative, "ResetOrientation");
        }

        /// <summary>
        /// The argument must be a Frame2d_DG; any other IFrame2d_DG makes the "as" cast null and
        /// Handle() then throws NullReferenceException.
        /// </summary>
        public void Copy(IFrame2d_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "Copy", (frame as Frame2d_DG).Handle());
        }

        public IFrame2d_DG Clone()
        {
            // A zero pointer from the native Clone becomes null; otherwise the pointer is wrapped
            // in a new Frame2d_DG.
            IntPtr pUnknow = DgPi.DgPi_Ptr_Voi1_0("IFrame2d_DG", m_iNative, "Clone");
            if (pUnknow == IntPtr.Zero)
                return null;

            return new Frame2d_DG(pUnknow);
        }

        public void ToLocal(ref T2DDg point2d)
        {
            // The point is serialized into pTemp, which is sent to ToLocal and then read back. The
            // converted value therefore comes from that same buffer and replaces point2d.
            IntPtr pTemp = SerialiserDouble.Serialise(point2d);
            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToLocal", pTemp);
            point2d = SerialiserDouble.DeSerialiseT2DDg(pTemp, true);
        }

        public void ToGlobal(ref T2DDg point2d)
        {
            IntPtr pTemp = SerialiserDouble.Serialise(point2d);
            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToGlobal", pTemp);
            point2d = SerialiserDouble.DeSerialiseT2DDg(pTemp, true);
        }
        
        public void ToLocalVector(ref T2DDg vect2d)
        {
            // Same in-place buffer pattern as ToLocal, but under the separate native name
            // ToLocalVector rather than the point name.
            IntPtr pTemp = SerialiserDouble.Serialise(vect2d);
            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToLocalVector", pTemp);
            vect2d = SerialiserDouble.DeSerialiseT2DDg(pTemp, true);
        }

        public void ToGlobalVector(ref T2DDg vect2d)
        {
            IntPtr pTemp = SerialiserDouble.Serialise(vect2d);
            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToGlobalVector", pTemp);
            vect2d = SerialiserDouble.DeSerialiseT2DDg(pTemp, true);
        }

        public void ToLocalLine(ref ILine2d_DG ray)
        {
            // A null ray is rejected before any native call; otherwise its handle, taken from it
            // as a Line2d_DG, is passed.
            if (ray == null)
                throw new ArgumentNullException("ray");

            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToLocalLine", (ray as Line2d_DG).Handle());
        }

        public void ToGlobalLine(ref ILine2d_DG ray)
        {
            if (ray == null)
                throw new ArgumentNullException("ray");

            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToGlobalLine", (ray as Line2d_DG).Handle());
        }

        public void ToLocalFrame(ref IFrame2d_DG frame)
        {
            // Null is rejected first; the frame's handle, taken as a Frame2d_DG, is what reaches
            // the native ToLocalFrame.
            if (frame == null)
                throw new ArgumentNullException("frame");

            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToLocalFrame", (frame as Frame2d_DG).Handle());
        }

        public void ToGlobalFrame(ref IFrame2d_DG frame)
        {
            if (frame == null)
                throw new ArgumentNullException("frame");

            DgPi.DgPi_Voi_Ptr1_32("IFrame2d_DG", m_iNative, "ToGlobalFrame", (frame as Frame2d_DG).Handle());
        }

        public void Invert()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrame2d_DG", m_iNative, "Invert");
        }

        public bool IsIdentity()
        {
            // The native result is an int; any nonzero value maps to true.
            return DgPi.DgPi_Int_Voi1_31("IFrame2d_DG", m_iNative, "IsIdentity") != 0;
        }

        public bool IsIdentity(double tolerance)
        {
            // The tolerance overload goes to the separate native name IsIdentity1.
            return DgPi.DgPi_Int_Dbl1_57("IFrame2d_DG", m_iNative, "IsIdentity1", tolerance) != 0;
        }
    }
}
