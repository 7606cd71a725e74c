/*
 * Wraps a native compound as an indexed list of shapes of any type. GetShapeCount counts them,
 * GetShape reads them, and AddShape and RemoveShape take existing shapes. AddNewShape sends the
 * requested ShapeType_DG as an int and returns the new shape as a general BRepShape_DG, or null
 * for a zero pointer. GetEnumerator hands this compound to a new BRepCompoundEnum.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ELBEZO
{
    class BRepCompound_DG : UnkPi, IBRepCompound_DG
    {
        public BRepCompound_DG(System.IntPtr iNative)
            : base(iNative)
        {
        }

        public int GetShapeCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IBRepCompound_DG", m_iNative, "GetShapeCount");
        }

        /// <summary>
        /// Each call builds a new wrapper, so reading the same index twice gives two distinct
        /// managed objects.
        /// </summary>
        public IBRepShape_DG GetShape(int index)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Int1_34("IBRepCompound_DG", m_iNative, "GetShape", index);
            return p == System.IntPtr.Zero ? null : new BRepShape_DG(p);
        }

        public void AddShape(IBRepShape_DG shape)
        {
            if (shape == null)
                throw new ArgumentNullException("shape");

            DgPi.DgPi_Voi_Ptr1_32("IBRepCompound_DG", m_iNative, "AddShape", (shape as BRepShape_DG).Handle());
        }

        public IBRepShape_DG AddNewShape(ShapeType_DG type)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Int1_34("IBRepCompound_DG", m_iNative, "AddNewShape", (int)type);
            return p == System.IntPtr.Zero ? null : new BRepShape_DG(p);
        }

        public void RemoveShape(IBRepShape_DG shape)
        {
            if (shape == null)
                throw new ArgumentNullException("shape");

            DgPi.DgPi_Voi_Ptr1_32("IBRepCompound_DG", m_iNative, "RemoveShape", (shape as BRepShape_DG).Handle());
        }

        public IEnumerator GetEnumerator()
        {
            return new BRepCompoundEnum(this);
        }

    }
}
