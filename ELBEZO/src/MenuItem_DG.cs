/*
 * Wraps one WinForms ToolStripItem behind IMenuItem_DG. Text, enabled and checked state go
 * straight to that item, and the item can be moved or swapped inside its owner's item collection.
 * The Separator setter can replace the wrapped item, so later calls act on the new one. Query
 * links this wrapper to the menu side by handing out a Menu_DG over the item's drop-down list.
 */
using System.Windows.Forms;

namespace ELBEZO;

internal class MenuItem_DG : UnkPi, IMenuItem_DG
{
    /// <summary>
    /// The Separator setter reassigns this whenever it swaps the item for a separator or a menu
    /// item.
    /// </summary>
    private ToolStripItem m_item;

    public MenuItem_DG(ToolStripItem item)
    {
        m_item = item;
    }

    public string Text
    {
        // A null Text is reported as an empty string, so callers never get null.
        get => m_item.Text ?? string.Empty;
        set => m_item.Text = value;
    }

    public bool Enabled { get => m_item.Enabled; set => m_item.Enabled = value; }
    
    public int Index
    {
        // Gives -1 when the item has no owner.
        get => m_item.Owner?.Items.IndexOf(m_item) ?? -1;
        set
        {
            if (m_item.Owner == null) return;
            
            ToolStripItemCollection items = m_item.Owner.Items;
            int currentIndex = items.IndexOf(m_item);
            if (currentIndex == -1) return;
            
            // The range is checked against the count before removal. For items A,B,C with B at 1,
            // setting 2 removes B to give A,C, then inserts at 2 to give A,C,B. Values outside
            // 0..Count-1 are ignored.
            if (value < 0 || value >= items.Count) return;
            
            items.RemoveAt(currentIndex);
            items.Insert(value, m_item);
        }
    }

    public bool Checked
    {
        // Only ToolStripMenuItem has a check state, so other items read false and ignore writes.
        get => m_item is ToolStripMenuItem mi && mi.Checked;
        set
        {
            if (m_item is ToolStripMenuItem mi)
            {
                mi.Checked = value;
            }
        }
    }

    public bool Separator
    {
        get => m_item is ToolStripSeparator;
        set
        {
            // Puts a new item at the same index in the owner and rebinds this wrapper to it. The
            // new item starts with default properties, and other wrappers of the old item keep
            // pointing at the removed one.
            if (value && !(m_item is ToolStripSeparator))
            {
                ToolStrip? parent = m_item.Owner;
                int idx = m_item.Owner.Items.IndexOf(m_item);
                parent.Items.RemoveAt(idx);
                ToolStripSeparator newItem = new();
                parent.Items.Insert(idx, newItem);
                m_item = newItem;
            }
            else if (!value && m_item is ToolStripSeparator)
            {
                ToolStrip? parent = m_item.Owner;
                int idx = m_item.Owner.Items.IndexOf(m_item);
                parent.Items.RemoveAt(idx);
                ToolStripMenuItem newItem = new();
                parent.Items.Insert(idx, newItem);
                m_item = newItem;
            }
        }
    }

    public bool IsSubMenu => m_item is ToolStripMenuItem mi && mi.DropDownItems.Count > 0;
    
    /// <summary>
    /// Each read builds a new wrapper, so two reads are not the same object.
    /// </summary>
    public IMenuItem_DG? Parent => m_item.OwnerItem != null ? new MenuItem_DG(m_item.OwnerItem) : null;

    public void Execute()
    {
    }

    IUnk? IUnk.Query(string typeName)
    {
        // A menu comes back only for drop-down items; any other type name goes on to Query.
        if (typeName == "IMenu_DG")
        {
            if (m_item is ToolStripDropDownItem ddi)
            {
                return new Menu_DG(ddi.DropDownItems);
            }
            return null;
        }
        return Query(typeName);
    }
}
