/*
 * Wraps a native B-spline interpolator whose handle m_iNative comes from the UnkPi base. Each
 * method forwards to a DgPi entry point, identified by the interface name plus a method name, with
 * bools sent as 1 or 0 and arrays passed as native handles. A caller first initialises it with
 * points, with or without their parameters, and may then set end tangents or per-point tangents.
 * Build then returns a new curve wrapper around the native result.
 */
using System;

namespace ELBEZO
{
    internal class BSplineCurveInterpolator_DG : UnkPi, IBSplineCurveInterpolator_DG
    {
        public BSplineCurveInterpolator_DG(IntPtr iNative) : base(iNative)       {      }
              
        public void Init(IPointArray_DG points, bool periodic, double tolerance)
         {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            // Passing a point array that is not a PointArray_DG makes the as cast yield null, so
            // Handle() throws NullReferenceException before native code is reached.
            DgPi.DgPi_Voi_Int1Dbl1Ptr1_79(nameof(IBSplineCurveInterpolator_DG),
               m_iNative, nameof(Init),
               periodic ? 1 : 0, tolerance, (points as PointArray_DG).Handle());
        }

        public void Init(IPointArray_DG points, IArrayDouble_DG parameters, bool periodic, double tolerance)
        {
            if (points is null)
                throw new ArgumentNullException(nameof(points));
            if (parameters is null)
                throw new ArgumentNullException(nameof(parameters));
            // Native code tells the two overloads apart by the suffixed name Init1, because both
            // C# methods share the name Init and nameof would give the same string.
            DgPi.DgPi_Voi_Int1Dbl1Ptr2_80(nameof(IBSplineCurveInterpolator_DG),
                m_iNative, "Init1",
                periodic ? 1 : 0, tolerance,
                (points as PointArray_DG).Handle(),
                (parameters as ArrayDouble_DG).Handle());
        }

        /// <summary>
        /// Sets the end tangents only. They are kept on the native interpolator, so call this after
        /// Init and before Build.
        /// </summary>
        public void InitEx(VectDg initialTangent, VectDg finalTangent, bool scale) 
        {
            IntPtr initialTangentSer = SerialiserDouble.Serialise(initialTangent);
            IntPtr finalTangentSer = SerialiserDouble.Serialise(finalTangent);
            DgPi.DgPi_Voi_Int1Ptr2_71(nameof(IBSplineCurveInterpolator_DG),
                m_iNative, nameof(InitEx),
                scale ? 1 : 0, initialTangentSer, finalTangentSer);
        }

        public void InitEx(IPointArray_DG tangents, IArrayInt_DG tangentFlags, bool scale) 
        {
            if (tangents is null)
                throw new ArgumentNullException(nameof(tangents));
            if (tangentFlags is null)
                throw new ArgumentNullException(nameof(tangentFlags));
            DgPi.DgPi_Voi_Int1Ptr2_71(nameof(IBSplineCurveInterpolator_DG),
                m_iNative, "InitEx1",
                scale ? 1 : 0, (tangents as PointArray_DG).Handle(), (tangentFlags as ArrayInt_DG).Handle());
        }

        public IBSplineCurve_DG Build()
        {
            IntPtr p = DgPi.DgPi_Ptr_Voi1_0(nameof(IBSplineCurveInterpolator_DG),
                m_iNative, nameof(Build));
            // A zero pointer from native code becomes null rather than a wrapper around an empty
            // handle.
            if (p == IntPtr.Zero)
                return null;
            return new BSplineCurve_DG(p);
        }

    }//BSplineCurveInterpolator_DG

}
