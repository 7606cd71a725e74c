/*
 * Wraps a native arc spline curve, forwarding each call by method name through DgPi on m_iNative
 * and wrapping returned native pointers in the matching managed types.
 */
using System;

namespace ELBEZO
{
    internal class ArcSpline3DCurve_DG : UnkPi, IArcSpline3DCurve_DG
    {
        public ArcSpline3DCurve_DG(IntPtr iNative) : base(iNative)
        {
        }

        public IPointArray_DG GetSplineNormals()
        {
            // A zero pointer from the native side means no result, so callers get null instead of
            // a wrapper around an empty handle; GetCurvatureArray and GetSpline follow the same
            // pattern.
            IntPtr ptr = DgPi.DgPi_Ptr_Voi1_0("IArcSpline3DCurve_DG", m_iNative, "GetSplineNormals");
            if (ptr == IntPtr.Zero) return null;
            return new PointArray_DG(ptr);
        }

        public IArrayDouble_DG GetCurvatureArray()
        {
            IntPtr ptr = DgPi.DgPi_Ptr_Voi1_0("IArcSpline3DCurve_DG", m_iNative, "GetCurvatureArray");
            if (ptr == IntPtr.Zero) return null;
            return new ArrayDouble_DG(ptr);
        }

        public IArc_DG GetSpline(int index)
        {
            // index goes to the native side as is, with no range check here.
            IntPtr ptr = DgPi.DgPi_Ptr_Int1_34("IArcSpline3DCurve_DG", m_iNative, "GetSpline", index);
            if (ptr == IntPtr.Zero) return null;
            return new Arc_DG(ptr);
        }

        public void MakeSmoothModifyCurvatures()
        {
            DgPi.DgPi_Voi_Voi1_15("IArcSpline3DCurve_DG", m_iNative, "MakeSmoothModifyCurvatures");
        }
        public void MakeSmoothAlternating(double curvature)
        {
            DgPi.DgPi_Voi_Dbl1_44("IArcSpline3DCurve_DG", m_iNative, "MakeSmoothAlternating", curvature);
        }
    }
}
