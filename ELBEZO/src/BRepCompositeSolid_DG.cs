/*
 * Wraps a native composite solid as an indexed list of solids and lets foreach walk it through
 * BRepCompositeSolidEnum. The enumerator keeps only the composite and a position. Every MoveNext
 * re-reads GetSolidCount and every Current read calls GetSolid, so changes made during a walk move
 * its bounds, and each read yields a new wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ELBEZO
{
    class BRepCompositeSolid_DG : UnkPi, IBRepCompositeSolid_DG
    {
        public BRepCompositeSolid_DG(System.IntPtr iNative)
            : base(iNative)
        {
        }

        public int GetSolidCount()
        {
            return (int)DgPi.DgPi_Int_Voi1_31("IBRepCompositeSolid_DG", m_iNative, "GetSolidCount");
        }

        public IBRepSolid_DG GetSolid(int index)
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Int1_34("IBRepCompositeSolid_DG", m_iNative, "GetSolid", index);
            return p == System.IntPtr.Zero ? null : new BRepSolid_DG(p);
        }

        public void AddSolid(IBRepSolid_DG solid)
        {
            if (solid == null)
                throw new ArgumentNullException("solid");

            DgPi.DgPi_Voi_Ptr1_32("IBRepCompositeSolid_DG", m_iNative, "AddSolid", (solid as BRepSolid_DG).Handle());
        }

        /// <summary>
        /// Unlike AddSolid, the solid is made on the native side and returned wrapped, or null for
        /// a zero pointer.
        /// </summary>
        public IBRepSolid_DG AddNewSolid()
        {
            System.IntPtr p = DgPi.DgPi_Ptr_Voi1_0("IBRepCompositeSolid_DG", m_iNative, "AddNewSolid");
            return p == System.IntPtr.Zero ? null : new BRepSolid_DG(p);
        }

        public void RemoveSolid(IBRepSolid_DG solid)
        {
            if (solid == null)
                throw new ArgumentNullException("solid");

            DgPi.DgPi_Voi_Ptr1_32("IBRepCompositeSolid_DG", m_iNative, "RemoveSolid", (solid as BRepSolid_DG).Handle());
        }

        public IEnumerator GetEnumerator()
        {
            return new BRepCompositeSolidEnum(this);
        }

    }

    class BRepCompositeSolidEnum : System.Collections.IEnumerator
    {
        private BRepCompositeSolid_DG m_o;
        /// <summary>
        /// Starts at -1 so the first MoveNext moves to index 0. With three solids, MoveNext returns
        /// true for 0, 1 and 2 and false at 3.
        /// </summary>
        private int m_ind = -1;

        public BRepCompositeSolidEnum(BRepCompositeSolid_DG o)
        {
            m_o = o;
        }

        public bool MoveNext()
        {
            m_ind++;
            return m_ind < m_o.GetSolidCount();
        }

        public void Reset()
        {
            m_ind = -1;
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return m_o.GetSolid(m_ind);
            }
        }
    }
}
