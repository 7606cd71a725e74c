/*
 * Panel that lays out an editable vertical list of points, one row per entry with a numbered
 * label, a Point3dTextBox, a delete button and an add button. Initialize must run first: it reads
 * the positions and sizes of template controls already in the panel and hooks the scroll bar, and
 * all later layout depends on those values. Each entry keeps a world-coordinate (WC) top edge
 * taken from its list slot and is drawn at that value minus the viewport origin set by scrolling.
 * Entries call back into the panel for add, delete and hover; each change edits m_items, then
 * renumbers, repositions and updates the scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace ELBEZO
{
    internal class PointEditPanel : Panel
    {
        private string m_elementName;

        private int m_labelHOffset;
        private int m_pointTxtBoxHOffset;
        private int m_btnDeleteVtxHOffset;
        private int m_btnAddVtxHOffset;

        private int m_verticalEntryListSpacing;
        private int m_verticalEntrySize;

        private Size m_labelSize;
        private Size m_pointTxtBoxSize;
        private Size m_btnDeleteVtxSize;
        private Size m_btnAddVtxSize;

        private Label m_lblVtxNumPlaceholder;
        private Point3dTextBox m_tbVtxTextBoxPlaceholder;
        private Button m_btnDeleteVtxPlaceholder;
        private Button m_btnAddVtxPlaceholder;
        private VScrollBar m_sbVtxListScroll;

        /// <summary>
        /// Top of the visible area in WC; 0 shows the list from its first row, and it follows the
        /// scroll bar's position.
        /// </summary>
        private int m_verticalViewPortOriginWC;

        /// <summary>
        /// These read-only values let each nested EditPanelEntry size and place its controls like
        /// the template controls.
        /// </summary>
        public int ViewPortOrigin { get { return m_verticalViewPortOriginWC; } }
        public int VertexLabelHOffset { get { return m_labelHOffset; } }
        public int PointTxtBoxHOffset { get { return m_pointTxtBoxHOffset; } }
        public int DelBtnHOffset { get { return m_btnDeleteVtxHOffset; } }
        public int AddBtnHOffset { get { return m_btnAddVtxHOffset; } }

        public Size VertexLabelSize { get { return m_labelSize; } }
        public Size PointTxtBoxSize { get { return m_pointTxtBoxSize; } }
        public Size DeleteBtnSize { get { return m_btnDeleteVtxSize; } }
        public Size AddBtnSize { get { return m_btnAddVtxSize; } }

        /// <summary>
        /// Returns one PointDg per entry in m_items order; each comes from the entry's text box
        /// getter, which builds a new PointDg from its stored coordinates.
        /// </summary>
        public List<PointDg> GetPoints()
        {
            List<PointDg> points = new List<PointDg>(m_items.Count);

            for (int i = 0; i < m_items.Count; i++)
                points.Add(m_items[i].GetPoint());

            return points;
        }

        /// <summary>
        /// Ordered entries; an entry's list position is its layout slot and, after
        /// RefreshEntriesIndices, its displayed number.
        /// </summary>
        PolygonEditPanelItems m_items = new PolygonEditPanelItems();

        // Constructors
        public PointEditPanel(string elementName)
        {
            // Name used in each row label and in the button tooltips.
            m_elementName = elementName;
        }

        // Public Methods
        public void Initialize()
        {
            // The panel must already contain a Label, a Point3dTextBox, a VScrollBar and buttons
            // with text "X" and "+"; a missing one leaves its field null, and reading it below
            // throws NullReferenceException.
            InitPlaceholders();
            InitBaseOffsetsAndSizes();

            m_sbVtxListScroll.Scroll += VertexListScrollBar_Scroll;
        }

        public void AddPoint(PointDg vtx)
        {
            // Appends at the end, then renumbers and lays out every entry and shows or hides the
            // scroll bar for the new total height.
            AppendNewPoint(vtx);

            RefreshEntriesIndices(0);
            RepositionEntriesByIndices(0);
            UpdateScrollBar();
        }

        // Init and Helper Methods
        private void InitPlaceholders()
        {
            // Matches by type, and buttons by their text; if several controls match, the last one
            // in the collection wins.
            foreach (Control item in this.Controls)
            {
                if (item is Label)
                    m_lblVtxNumPlaceholder = item as Label;
                if (item is Point3dTextBox)
                    m_tbVtxTextBoxPlaceholder = item as Point3dTextBox;
                if (item is VScrollBar)
                    m_sbVtxListScroll = item as VScrollBar;
                if (item is Button && item.Text == "X")
                    m_btnDeleteVtxPlaceholder = item as Button;
                if (item is Button && item.Text == "+")
                    m_btnAddVtxPlaceholder = item as Button;
            }
        }

        private void InitBaseOffsetsAndSizes()
        {
            m_labelHOffset = m_lblVtxNumPlaceholder.Location.X;
            m_pointTxtBoxHOffset = m_tbVtxTextBoxPlaceholder.Location.X;
            m_btnDeleteVtxHOffset = m_btnDeleteVtxPlaceholder.Location.X;
            m_btnAddVtxHOffset = m_btnAddVtxPlaceholder.Location.X;

            m_labelSize = m_lblVtxNumPlaceholder.Size;
            m_pointTxtBoxSize = m_tbVtxTextBoxPlaceholder.Size;
            m_btnDeleteVtxSize = m_btnDeleteVtxPlaceholder.Size;
            m_btnAddVtxSize = m_btnAddVtxPlaceholder.Size;

            // The row gap is half the text box height by integer division: height 20 gives spacing
            // 10 and a 30-pixel pitch per row, and height 21 also gives spacing 10.
            m_verticalEntryListSpacing = m_pointTxtBoxSize.Height / 2;
            m_verticalEntrySize = m_pointTxtBoxSize.Height;
        }

        private void ResetVertexListToDefault()
        {
            // Rebuilds the list as exactly four fresh entries numbered 0 to 3 in consecutive
            // slots.
            m_items.Clear();

            for (int i = 0; i < 4; i++)
            {
                EditPanelEntry item = new EditPanelEntry(this, GetVerticalWCLocationForItem(i), i);
                m_items.Add(item);
            }
        }

        private int GetVerticalWCLocationForItem(int itemIdx)
        {
            // WC top of slot itemIdx: with entry height 20 and spacing 10, slot 3 sits at (20 +
            // 10) * 3 = 90.
            return (m_verticalEntrySize + m_verticalEntryListSpacing) * itemIdx;
        }

        // Event Handlers
        public void OnAddBtnMouseEnter(EditPanelEntry item)
        {
            // Add placerholder below item
            int placeholderIdx = AddPlaceholderAfterItem(item);

            // Only entries from the placeholder onward move down one slot; numbers are not
            // refreshed, so labels keep their values and the grey row shows as a gap. Example:
            // hovering entry 1 of three puts the placeholder at index 2 and moves the old entry 2
            // to WC 90, still labelled 2.
            RepositionEntriesByIndices(placeholderIdx);
        }

        private int AddPlaceholderAfterItem(EditPanelEntry item)
        {
            int currentItemIdx = m_items.IndexOf(item);
            // The placeholder goes right after the hovered item; for the last item this is Count,
            // which Insert accepts.
            int placeholderIdx = currentItemIdx + 1;
            var placeholder = new PolygonEditPanelEntryPlaceholder(this, GetVerticalWCLocationForItem(placeholderIdx), placeholderIdx);

            m_items.Insert(placeholderIdx, placeholder);

            return placeholderIdx;
        }

        private void RefreshEntriesIndices(int iStartIdx)
        {
            for (int i = iStartIdx; i < m_items.Count; i++)
            {
                // Setting VertexIndex also rewrites that entry's label.
                m_items[i].VertexIndex = i;
            }
        }

        private void RepositionEntriesByIndices(int iStartIdx)
        {
            for (int i = iStartIdx; i < m_items.Count; i++)
            {
                // Assigning VerticalLocationWC makes the entry move its controls at once, using
                // the current viewport origin.
                m_items[i].VerticalLocationWC = GetVerticalWCLocationForItem(i);
            }
        }

        public void OnAddBtnMouseLeave(EditPanelEntry item)
        {
            // Removes the preview gap and puts every entry back in its own slot with its own
            // number.
            RemoveAllPlaceholders();

            RefreshEntriesIndices(0);
            RepositionEntriesByIndices(0);
        }

        private void RemoveAllPlaceholders()
        {
            for (int i = 0; i < m_items.Count; i++)
            {
                if (m_items[i] is PolygonEditPanelEntryPlaceholder)
                {
                    // Destroy takes the entry's controls off the panel before it leaves the list;
                    // the i-- below makes the next pass check the entry that has just shifted into
                    // slot i.
                    m_items[i].Destroy();
                    m_items.RemoveAt(i);
                    i--;
                }
            }
        }

        public void OnAddVertex(EditPanelEntry afterItem)
        {
            // Placeholders are removed first so IndexOf and the insert position count real entries
            // only.
            RemoveAllPlaceholders();
            AddNewVertexAfterItem(afterItem);

            RefreshEntriesIndices(0);
            RepositionEntriesByIndices(0);
            UpdateScrollBar();
        }

        public void OnDeleteVertex(EditPanelEntry item)
        {
            // Do not delete last entry
            if (m_items.Count == 1) return;

            // Placeholders are cleared before the entry goes, so the renumbering below covers real
            // entries only.
            RemoveAllPlaceholders();

            item.Destroy();
            m_items.Remove(item);

            RefreshEntriesIndices(0);
            // Order matters: UpdateScrollBar may clamp or zero the bar's value for the shorter
            // list, and the origin is copied from it before the entries are laid out again.
            UpdateScrollBar();
            m_verticalViewPortOriginWC = m_sbVtxListScroll.Value;
            RepositionEntriesByIndices(0);
        }

        private void UpdateScrollBar()
        {
            if (IsVerticalScrollBarNeeded())
                ShowAndUpdateScrollBar();
            else
                HideScrollBarAndResetViewOrigin();
        }

        private void AddNewVertexAfterItem(EditPanelEntry item)
        {
            int currentItemIdx = m_items.IndexOf(item);
            int newItemIdx = currentItemIdx + 1;
            // The new entry takes the slot right after item; the caller renumbers and moves the
            // entries that follow.
            EditPanelEntry newItem = new EditPanelEntry(this, GetVerticalWCLocationForItem(newItemIdx), newItemIdx);

            m_items.Insert(newItemIdx, newItem);
        }

        private void AppendNewPoint(PointDg vtx)
        {
            // Inserting at Count appends; the point is set before the entry joins the list.
            int newItemIdx = m_items.Count;
            EditPanelEntry newItem = new EditPanelEntry(this, GetVerticalWCLocationForItem(newItemIdx), newItemIdx);
            newItem.SetPoint(vtx);

            m_items.Insert(newItemIdx, newItem);
        }

        private int GetTotalEntriesHeight()
        {
            // There is no gap after the last row: 5 entries with height 20 and spacing 10 give 5 *
            // 30 - 10 = 140. An empty list gives -spacing, so no scroll bar is needed.
            return m_items.Count * (m_verticalEntrySize + m_verticalEntryListSpacing) - m_verticalEntryListSpacing;
        }

        private bool IsVerticalScrollBarNeeded()
        {
            // Compares against the panel's full Size.Height, border included.
            return GetTotalEntriesHeight() > this.Size.Height;
        }

        // Scroll stuff
        private void ShowAndUpdateScrollBar()
        {
            // Saved before Maximum changes, because the comparison below needs the position from
            // before the range shrank. If it now lies past the new Maximum, the bar moves to
            // Maximum minus two entry heights: Maximum 140, entry height 20 and a saved value of
            // 170 give 100.
            int prevScrollValue = m_sbVtxListScroll.Value;

            m_sbVtxListScroll.Minimum = 0;
            // The range spans the whole list height, one entry height is a page, and one row gap
            // is a small step.
            m_sbVtxListScroll.Maximum = GetTotalEntriesHeight();
            m_sbVtxListScroll.LargeChange = m_verticalEntrySize;
            m_sbVtxListScroll.SmallChange = m_verticalEntryListSpacing;

            // prev scroll value is at the end
            m_sbVtxListScroll.Value = prevScrollValue > m_sbVtxListScroll.Maximum ? m_sbVtxListScroll.Maximum - m_verticalEntrySize * 2 : prevScrollValue;
            m_sbVtxListScroll.Visible = true;
        }

        private void HideScrollBarAndResetViewOrigin()
        {
            // Resetting the value and origin makes the list draw from its first row, but the
            // entries move only when they are next repositioned.
            m_sbVtxListScroll.Visible = false;
            m_sbVtxListScroll.Value = 0;
            m_verticalViewPortOriginWC = 0;
        }

        // Event Handlers
        private void VertexListScrollBar_Scroll(object? sender, ScrollEventArgs e)
        {
            // e.NewValue is the position being scrolled to, since the bar's Value can still hold
            // the old one while this event runs; every entry is then redrawn against the new
            // origin.
            m_verticalViewPortOriginWC = e.NewValue;
            RepositionEntriesByIndices(0);
        }

        /// <summary>
        /// One row of controls for one point, added directly to the parent panel's Controls and
        /// owned by the entry until Destroy. The panel sets the row's WC top edge and index, and
        /// each change is applied to the controls at once.
        /// </summary>
        public class EditPanelEntry
        {
            protected Label m_vtxNumLabel;
            protected Point3dTextBox m_tbPoint;
            protected Button m_btnDeleteVertex;
            protected Button m_btnAddVertex;
            private ToolTip m_addNewVertexToolTip = new ToolTip();
            private ToolTip m_deleteVertexToolTip = new ToolTip();

            private int m_baseVerticalEntryLocationWC;

            private PointEditPanel m_parentPanel;
            private int m_vtxIndex;

            public EditPanelEntry(PointEditPanel parent, int verticalLocationWC, int vtxIndex)
            {
                m_parentPanel = parent;
                m_baseVerticalEntryLocationWC = verticalLocationWC;
                m_vtxIndex = vtxIndex;

                // Initialize Controls
                m_vtxNumLabel = new Label();
                m_tbPoint = new Point3dTextBox();
                m_btnDeleteVertex = new Button();
                m_btnAddVertex = new Button();

                // Add controls to parent's collection.
                m_parentPanel.Controls.Add(m_vtxNumLabel);
                m_parentPanel.Controls.Add(m_tbPoint);
                m_parentPanel.Controls.Add(m_btnDeleteVertex);
                m_parentPanel.Controls.Add(m_btnAddVertex);

                // Add event handlers
                m_btnAddVertex.MouseEnter += new EventHandler(btnAddVertex_MouseEnter);
                m_btnAddVertex.MouseLeave += new EventHandler(btnAddVertex_MouseLeave);
                m_btnDeleteVertex.MouseEnter += new EventHandler(btnDeleteVertex_MouseEnter);
                m_btnDeleteVertex.MouseLeave += new EventHandler(btnDeleteVertex_MouseLeave);
                m_btnAddVertex.Click += new EventHandler(btnAddVertex_Click);
                m_btnDeleteVertex.Click += new EventHandler(btnDeleteVertex_Click);

                // Set properties
                m_btnDeleteVertex.BackgroundImage = Explorer.g_EditPolygonPanelImageList.Images[1]; // Delete point
                m_btnDeleteVertex.BackgroundImageLayout = ImageLayout.Stretch;
                m_btnAddVertex.BackgroundImage = Explorer.g_EditPolygonPanelImageList.Images[0];    // Append new point
                m_btnAddVertex.BackgroundImageLayout = ImageLayout.Stretch;

                // Initialize values
                UpdateControlsSizeAndLocation();
                // The label text and layout read the parent's element name, offsets and sizes, so
                // the parent's Initialize must run before any entry is created.
                UpdateVertexIndexLabel();
            }

            // Data Public Methods
            public PointDg GetPoint()
            {
                // Returns what the text box's Point getter builds, a new PointDg from its three
                // stored values.
                return m_tbPoint.Point;
            }

            public void SetPoint(PointDg point)
            {
                m_tbPoint.Point = point;
            }

            // Geometric Public Methods
            public int VertexIndex
            {
                get { return m_vtxIndex; }
                set { m_vtxIndex = value; UpdateVertexIndexLabel(); }
            }

            public int VerticalLocationWC
            {
                get { return m_baseVerticalEntryLocationWC; }
                set { m_baseVerticalEntryLocationWC = value; UpdateControlsSizeAndLocation();  }
            }

            private void UpdateControlsSizeAndLocation()
            {
                // Converts WC to panel coordinates: WC 90 with origin 40 puts all four controls at
                // y = 50, and rows above the origin get a negative y.
                int verticalLocationVC = VerticalLocationWC - m_parentPanel.ViewPortOrigin;

                m_vtxNumLabel.Size = m_parentPanel.VertexLabelSize;
                m_vtxNumLabel.Location = new Point(m_parentPanel.VertexLabelHOffset, verticalLocationVC);

                m_tbPoint.Size = m_parentPanel.PointTxtBoxSize;
                m_tbPoint.Location = new Point(m_parentPanel.PointTxtBoxHOffset, verticalLocationVC);

                m_btnDeleteVertex.Size = m_parentPanel.DeleteBtnSize;
                m_btnDeleteVertex.Location = new Point(m_parentPanel.DelBtnHOffset, verticalLocationVC);

                m_btnAddVertex.Size = m_parentPanel.AddBtnSize;
                m_btnAddVertex.Location = new Point(m_parentPanel.AddBtnHOffset, verticalLocationVC);
            }

            private void UpdateVertexIndexLabel()
            {
                // Builds "<element name> <index>:", e.g. element name Point and index 3 give
                // "Point 3:".
                m_vtxNumLabel.Text = m_parentPanel.m_elementName + " " + VertexIndex.ToString() + ":";
            }

            // Event handler methods
            private void btnAddVertex_MouseEnter(object? sender, EventArgs e)
            {
                // Show tooltip above myself
                m_addNewVertexToolTip.InitialDelay = 1;
                // The balloon appears after 1 ms, 50 pixels above the button's top-left corner;
                // then the panel inserts the preview gap below this row.
                m_addNewVertexToolTip.IsBalloon = true;
                m_addNewVertexToolTip.Show("Add new " + m_parentPanel.m_elementName, m_btnAddVertex, new Point(0, -50));

                m_parentPanel.OnAddBtnMouseEnter(this);
            }

            private void btnAddVertex_MouseLeave(object? sender, EventArgs e)
            {
                // The tooltip is hidden first, then the panel removes the preview gap.
                m_addNewVertexToolTip.Hide(m_btnAddVertex);

                m_parentPanel.OnAddBtnMouseLeave(this);
            }

            private void btnDeleteVertex_MouseEnter(object? sender, EventArgs e)
            {
                if (m_deleteVertexToolTip == null)
                    return;

                m_deleteVertexToolTip.InitialDelay = 1;
                m_deleteVertexToolTip.IsBalloon = true;
                m_deleteVertexToolTip.Show("Delete " + m_parentPanel.m_elementName, m_btnDeleteVertex, new Point(0, -50));
            }

            private void btnDeleteVertex_MouseLeave(object? sender, EventArgs e)
            {
                if (m_deleteVertexToolTip == null)
                    return;

                m_deleteVertexToolTip.Hide(m_btnDeleteVertex);
            }

            private void btnAddVertex_Click(object? sender, EventArgs e)
            {
                // This entry is passed as the one the new point follows.
                m_parentPanel.OnAddVertex(this);
            }

            private void btnDeleteVertex_Click(object? sender, EventArgs e)
            {
                m_parentPanel.OnDeleteVertex(this);
            }

            public void Destroy()
            {
                // Tooltips are hidden before disposal so no balloon stays on screen; after Destroy
                // the entry must not be used, as its controls are disposed.
                m_addNewVertexToolTip.Hide(m_btnAddVertex);
                m_deleteVertexToolTip.Hide(m_btnDeleteVertex);

                m_parentPanel.Controls.Remove(m_vtxNumLabel);
                m_parentPanel.Controls.Remove(m_tbPoint);
                m_parentPanel.Controls.Remove(m_btnDeleteVertex);
                m_parentPanel.Controls.Remove(m_btnAddVertex);

                // Removed controls keep their window handles until disposed.
                m_vtxNumLabel.Dispose();
                m_tbPoint.Dispose();
                m_btnDeleteVertex.Dispose();
                m_btnAddVertex.Dispose();
                m_addNewVertexToolTip.Dispose();
                m_deleteVertexToolTip.Dispose();
            }
        }

        /// <summary>
        /// Preview row used while an add button is hovered. Only a disabled, dark grey text box
        /// shows, so the row reads as a gap, and because the box is disabled a click on it does not
        /// open the point dialog.
        /// </summary>
        private class PolygonEditPanelEntryPlaceholder : EditPanelEntry
        {
            public PolygonEditPanelEntryPlaceholder(PointEditPanel parent, int verticalLocationWC, int vtxIndex) : base(parent, verticalLocationWC, vtxIndex)
            {
                this.m_vtxNumLabel.Visible = false;
                this.m_btnDeleteVertex.Visible = false;
                this.m_btnAddVertex.Visible = false;

                this.m_vtxNumLabel.Enabled = false;
                this.m_tbPoint.Enabled = false;

                this.m_tbPoint.BackColor = Color.DarkGray;
            }

            ~PolygonEditPanelEntryPlaceholder()
            {
            }
        }

        private class PolygonEditPanelItems : List<EditPanelEntry>
        {

        }
    }
}
