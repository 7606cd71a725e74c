/*
 * Wraps a native frame array behind IFrameArray_DG. Count, element access, insertion, removal and
 * bulk copy are forwarded to DgPi, and a non-generic enumerator is added. Elements cross as
 * Frame_DG native handles: getters wrap returned pointers in new Frame_DG objects, and setters
 * pass the argument's Handle(). FrameArrayEnum walks the array by index and asks the native side
 * for Count and for each frame on demand, so it sees changes made during the walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ELBEZO
{
    class FrameArray_DG : UnkPi, IFrameArray_DG
    {
        public FrameArray_DG(IntPtr iNative) : base(iNative) {}

        //IFrameArray_DG interface
        public int Count
        {
            get
            {
                return (int)DgPi.DgPi_Int_Voi1_31("IFrameArray_DG", m_iNative, "GetCount");
            }
                
            set
            {
                DgPi.DgPi_Voi_Int1_14("IFrameArray_DG", m_iNative, "SetCount", value);
            }
        }

        public IFrame_DG GetFrame(int index)
        {
            // A zero pointer gives null. Otherwise a new Frame_DG wrapper is made on each call, so
            // two calls for the same index return different wrapper objects.
            IntPtr pUnk = DgPi.DgPi_Ptr_Int1_34("IFrameArray_DG", m_iNative, "GetFrame", index);
            if (pUnk == IntPtr.Zero) return null;

            return new Frame_DG( pUnk);
        }

        /// <summary>
        /// The frame must be a Frame_DG, or the cast yields null and Handle() throws.
        /// </summary>
        public void SetFrame(int index, IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            DgPi.DgPi_Voi_Int1Ptr1_35("IFrameArray_DG", m_iNative, "SetFrame", index, (frame as Frame_DG).Handle());
        }

        public void Add(IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            // Only the frame's native handle, taken as a Frame_DG, is passed to Add.
            DgPi.DgPi_Voi_Ptr1_32("IFrameArray_DG", m_iNative, "Add", (frame as Frame_DG).Handle());
        }

        public void InsertAt(int indexAt, IFrame_DG frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            DgPi.DgPi_Voi_Int1Ptr1_35("IFrameArray_DG", m_iNative, "InsertAt", indexAt, (frame as Frame_DG).Handle());
        }

        public void RemoveAt(int index)
        {
            DgPi.DgPi_Voi_Int1_14("IFrameArray_DG", m_iNative, "RemoveAt", index);
        }

        public void RemoveAll()
        {
            DgPi.DgPi_Voi_Voi1_15("IFrameArray_DG", m_iNative, "RemoveAll");
        }

        public void Copy(IFrameArray_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException("iArray");
            }
            DgPi.DgPi_Voi_Ptr1_32("IFrameArray_DG", m_iNative, "Copy", (iArray as FrameArray_DG).Handle());
        }

        public void Append(IFrameArray_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException("iArray");
            }
            DgPi.DgPi_Voi_Ptr1_32("IFrameArray_DG", m_iNative, "Append", (iArray as FrameArray_DG).Handle());
        }

        public void InsertArrayAt(int indexAt, IFrameArray_DG iArray)
        {
            if (iArray == null)
            {
                throw new ArgumentNullException("iArray");
            }
            // indexAt is passed before the array handle, the same int-then-pointer order used by
            // SetFrame and InsertAt.
            DgPi.DgPi_Voi_Int1Ptr1_35("IFrameArray_DG", m_iNative, "InsertArrayAt", indexAt, (iArray as FrameArray_DG).Handle());
        }

        # region IEnumerable Members
        /// <summary>
        /// Each call returns a fresh FrameArrayEnum, so separate foreach loops do not share a
        /// position; items come out typed as object.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new FrameArrayEnum(this);
        }
        # endregion
    }

    /// <summary>
    /// Index-based enumerator: m_ind starts one before the first element and is advanced before
    /// each read.
    /// </summary>
    class FrameArrayEnum : IEnumerator
    {
        FrameArray_DG m_o;
        int m_ind = -1;

        public FrameArrayEnum(FrameArray_DG o)
        {
            m_o = o;
        }
        #region IEnumerator Members
        public bool MoveNext()
        {
            // Incrementing first makes the first MoveNext land on index 0. With Count 2 the calls
            // return true, true, then false at index 2. Count is re-read from the native array on
            // every step.
            m_ind++;
            return (m_ind < m_o.Count);
        }

        public void Reset()
        {
            // Back to -1 so the next MoveNext starts again at index 0.
            m_ind = -1;
        }

        object IEnumerator.Current
        {
            get
            {
                // Each access calls GetFrame, so reading Current twice makes two native calls and
                // two wrappers.
                return m_o.GetFrame(m_ind);
            }
        }
        #endregion

    }
}
