/*
 * Wraps a native chamfer tool that works in two ways. BuildAll takes a shape and one distance in a
 * single call. Init, Add, AddDistAngle and Build work in steps on the native object: Add and Build
 * receive no shape, so they act on what Init set up. Each Add variant records one edge, with one
 * distance, two distances, or a distance and an angle. Build returns the result as a new
 * BRepShape_DG, or null for a zero pointer.
 */
using System;

namespace ELBEZO
{
    class BRepChamfer_DG : UnkPi, IBRepChamfer_DG
    {
        public BRepChamfer_DG(System.IntPtr iNative)
            : base(iNative)
        {
        }

        public IBRepShape_DG BuildAll(IBRepShape_DG shape, double distance)
        {
            if (shape == null)
                throw new ArgumentNullException("shape");

            System.IntPtr p = DgPi.DgPi_Ptr_Dbl1Ptr1_131("IBRepChamfer_DG", m_iNative, "BuildAll", distance, (shape as BRepShape_DG).Handle());
            return p == System.IntPtr.Zero ? null : new BRepShape_DG(p);
        }

        public void Init(IBRepShape_DG shape)
        {
            if (shape == null)
                throw new ArgumentNullException("shape");

            DgPi.DgPi_Voi_Ptr1_32("IBRepChamfer_DG", m_iNative, "Init", (shape as BRepShape_DG).Handle());
        }

        public void Add(double distance, IBRepEdge_DG edge)
        {
            if (edge == null)
                throw new ArgumentNullException("edge");

            DgPi.DgPi_Voi_Dbl1Ptr1_51("IBRepChamfer_DG", m_iNative, "Add", distance, (edge as BRepEdge_DG).Handle());
        }

        public void Add(double distanceLeft, double distanceRight, IBRepEdge_DG edge)
        {
            if (edge == null)
                throw new ArgumentNullException("edge");

            DgPi.DgPi_Voi_Dbl2Ptr1_128("IBRepChamfer_DG", m_iNative, "Add1", distanceLeft, distanceRight, (edge as BRepEdge_DG).Handle());
        }

        /// <summary>
        /// Reaches native routine 'Add2', sending distance then angle ahead of the edge handle.
        /// </summary>
        public void AddDistAngle(double distance, double angle, IBRepEdge_DG edge)
        {
            if (edge == null)
                throw new ArgumentNullException("edge");

            DgPi.DgPi_Voi_Dbl2Ptr1_128("IBRepChamfer_DG", m_iNative, "Add2", distance, angle, (edge as BRepEdge_DG).Handle());
        }

        public IBRepShape_DG Build()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepChamfer_DG", m_iNative, "Build");
            return p == System.IntPtr.Zero ? null : new BRepShape_DG(p);
        }
    }
}
