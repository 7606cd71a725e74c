/*
 * Wraps a ToolStripItemCollection as IMenu_DG for indexing, adding, removing and searching items.
 * It hands out MenuItem_DG wrappers for single items and further Menu_DG wrappers for drop-down
 * lists. Wrappers are built per call, so every change goes straight to the shared collection.
 */
using System.Windows.Forms;

namespace ELBEZO;

internal class Menu_DG : UnkPi, IMenu_DG
{
    private ToolStripItemCollection m_items;

    public Menu_DG(ToolStripItemCollection items)
    {
        m_items = items;
    }

    public void Enable(int item, bool enable)
    {
        // Out-of-range indices are ignored here, as in GetItemAt and RemoveAt.
        if (item >= 0 && item < m_items.Count)
        {
            m_items[item].Enabled = enable;
        }
    }

    public int ItemCount => m_items.Count;

    public IMenuItem_DG? GetItemAt(int index)
    {
        if (index < 0 || index >= m_items.Count) return null;
        ToolStripItem item = m_items[index];
        return new MenuItem_DG(item);
    }

    public IMenuItem_DG InsertAt(int indexAt)
    {
        // Both InsertAt and Add create menu items titled "New Item".
        ToolStripMenuItem item = new("New Item");
        m_items.Insert(indexAt, item);
        return new MenuItem_DG(item);
    }

    public void RemoveAt(int index)
    {
        if (index >= 0 && index < m_items.Count)
        {
            m_items.RemoveAt(index);
        }
    }

    public IMenuItem_DG Add()
    {
        ToolStripMenuItem item = new("New Item");
        m_items.Add(item);
        return new MenuItem_DG(item);
    }

    public void RemoveAll()
    {
        m_items.Clear();
    }

    public int FindItem(string name)
    {
        // Gives the first item whose Text equals name exactly, or -1 when none matches.
        for (int i = 0; i < m_items.Count; i++)
        {
            if (m_items[i].Text == name)
                return i;
        }
        return -1;
    }

    public IMenu_DG InsertSubMenu(int indexAt)
    {
        ToolStripMenuItem subItem = new("SubMenu");
        // One child is added so the new entry already reads as a submenu through IsSubMenu.
        subItem.DropDownItems.Add(new ToolStripMenuItem("Item 0"));
        m_items.Insert(indexAt, subItem);
        return new Menu_DG(subItem.DropDownItems);
    }

    public IMenu_DG? GetSubMenu(int i)
    {
        if (i >= 0 && i < m_items.Count)
        {
            // Separators and other non-menu items give null. A menu item with no children still
            // gives an empty menu.
            if (m_items[i] is ToolStripMenuItem mi)
            {
                return new Menu_DG(mi.DropDownItems);
            }
        }
        return null;
    }
}
