/*
 * Walks a BRepCompound_DG's shapes by index: MoveNext advances from -1 until GetShapeCount is
 * reached, and Current reads that index's shape.
 */
using System.Collections;
namespace ELBEZO;

internal class BRepCompoundEnum : IEnumerator
{
    object IEnumerator.Current => m_o.GetShape(m_ind);

    public BRepCompoundEnum(BRepCompound_DG o)
    {
        m_o = o;
    }

    public bool MoveNext()
    {
        m_ind++;

        return m_ind < m_o.GetShapeCount();
    }

    public void Reset()
    {
        m_ind = -1;
    }

    private BRepCompound_DG m_o;
    private Int32 m_ind = -1;
}
