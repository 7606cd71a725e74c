/*
 * Index enumerator over ArrayDouble_DG: the index starts at -1, MoveNext advances it and compares
 * it with Count, and Current reads GetAt at that index.
 */
using System;
using System.Collections;

namespace ELBEZO
{
    class ArrayDoubleEnum : IEnumerator
    {
        private ArrayDouble_DG m_o;
        private int m_ind = -1;

        public ArrayDoubleEnum(ArrayDouble_DG o)
        {
            m_o = o;
        }

        public bool MoveNext()
        {
            return (++m_ind < m_o.Count);
        }

        public void Reset()
        {
            m_ind = -1;
        }

        object IEnumerator.Current { get { return m_o.GetAt(m_ind); } }
    }
}
