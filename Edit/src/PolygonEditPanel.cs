/*
 * Builds a scrollable list of polygon vertices at run time, one entry per vertex: a label, a
 * Point3dTextBox, and delete and add buttons. Initialize finds designer template controls and
 * caches their X offsets and sizes, which each entry reads to lay itself out, so it must run
 * before entries exist. Each entry has a slot in list coordinates and is drawn at that slot minus
 * the scroll origin. Hovering an add button inserts a grey placeholder below it, and clicking
 * replaces the placeholder with a vertex. After each change, entries are renumbered and moved to
 * their slots, and the scroll bar is updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeomProxy;

namespace Edit
{
    class PolygonEditPanel : Panel
    {
        #region Private variables

        /// <summary>
        /// Entries in display order. RefreshEntriesIndices and RepositionEntriesByIndices keep each
        /// entry's VertexIndex and slot equal to its list position.
        /// </summary>
        private PolygonEditPanelItems m_items = new PolygonEditPanelItems();

        public PolygonEditPanel()
        {
        }

        #endregion

        #region Offset cached values

        /// <summary>
        /// These X offsets and the sizes below are copied from the template controls in Initialize
        /// and stay zero until then.
        /// </summary>
        private int m_labelHOffset = 0;
        private int m_pointTxtBoxHOffset = 0;
        private int m_btnDeleteVtxHOffset = 0;
        private int m_btnAddVtxHOffset = 0;
        /// <summary>
        /// Gap between entries and height of one entry, both derived from the template text box's
        /// height.
        /// </summary>
        private int m_verticalEntryListSpacing = 0;
        private int m_verticalEntrySize = 0;

        #region Accessors

        /// <summary>
        /// Entries read these accessors to size and place their controls like the templates.
        /// ViewPortOrigin is the list coordinate shown at the panel's top edge.
        /// </summary>
        public int ViewPortOrigin { get { return m_verticalViewPortOriginWC; } }
        public int VertexLabelHOffset { get { return m_labelHOffset; } }
        public int PointTxtBoxHOffset { get { return m_pointTxtBoxHOffset; } }
        public int DelBtnHOffset { get { return m_btnDeleteVtxHOffset; } }
        public int AddBtnHOffset { get { return m_btnAddVtxHOffset; } }

        #endregion

        #endregion

        #region Size cached values

        private Size m_labelSize;
        private Size m_pointTxtBoxSize;
        private Size m_btnDeleteVtxSize;
        private Size m_btnAddVtxSize;

        #region Accessors

        public Size VertexLabelSize { get { return m_labelSize; } }
        public Size PointTxtBoxSize { get { return m_pointTxtBoxSize; } }
        public Size DeleteBtnSize { get { return m_btnDeleteVtxSize; } }
        public Size AddBtnSize { get { return m_btnAddVtxSize; } }

        #endregion

        #endregion

        #region Placeholder GUI objects

        /// <summary>
        /// Designer controls found in Controls during Initialize. Only the location and size of the
        /// first four are used, while the scroll bar is driven directly.
        /// </summary>
        private Label m_lblVtxNumPlaceholder;
        private Point3dTextBox m_tbVtxTextBoxPlaceholder;
        private Button m_btnDeleteVtxPlaceholder;
        private Button m_btnAddVtxPlaceholder;
        private VScrollBar m_sbVtxListScroll;

        #endregion

        #region Public Methods

        /// <summary>
        /// Points are collected in list order, so the vertex order matches the order shown on
        /// screen.
        /// </summary>
        public Point3dList GetVertices()
        {
            Point3dList points = new Point3dList();

            // Loop from 0 to items-1
            for (int i = 0; i < m_items.Count; i++)
                points.Add(m_items[i].GetPoint());

            return points;
        }

        public void Initialize()
        {
            // Templates are found before their offsets are read, and the scroll bar must be found
            // before its Scroll event can be attached.
            InitPlaceholders();
            InitBaseOffsetsAndSizes();

            // add event handler for scroll method, doing it here to ensure initialized correctly
            m_sbVtxListScroll.Scroll += new ScrollEventHandler(VertexListScrollBar_Scroll);
        }

        public void AddVertex(Point3d vtx)
        {
            // The entry is appended with the given point. All entries are then renumbered and
            // moved to their slots, and the scroll bar is resized for the longer list.
            AppendNewVertex(vtx);
            RefreshEntriesIndices(0);
            RepositionEntriesByIndices(0);
            UpdateScrollBar();
        }

        #endregion

        #region Initialization Function
        private void InitPlaceholders()
        {
            // Controls are matched by type, and buttons also by their text "X" or "+". When
            // several controls match, the last one in Controls order is kept.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Label)
                    m_lblVtxNumPlaceholder = ctrl as Label;
                if (ctrl is Point3dTextBox)
                    m_tbVtxTextBoxPlaceholder = ctrl as Point3dTextBox;
                if (ctrl is VScrollBar)
                    m_sbVtxListScroll = ctrl as VScrollBar;
                if (ctrl is Button && ctrl.Text == "X")
                    m_btnDeleteVtxPlaceholder = ctrl as Button;
                if (ctrl is Button && ctrl.Text == "+")
                    m_btnAddVtxPlaceholder = ctrl as Button;
            }
        }

        private void InitBaseOffsetsAndSizes()
        {
            // Cache X offsets
            m_labelHOffset = m_lblVtxNumPlaceholder.Location.X;
            m_pointTxtBoxHOffset = m_tbVtxTextBoxPlaceholder.Location.X;
            m_btnDeleteVtxHOffset = m_btnDeleteVtxPlaceholder.Location.X;
            m_btnAddVtxHOffset = m_btnAddVtxPlaceholder.Location.X;

            // Cache sizes
            m_labelSize = m_lblVtxNumPlaceholder.Size;
            m_pointTxtBoxSize = m_tbVtxTextBoxPlaceholder.Size;
            m_btnDeleteVtxSize = m_btnDeleteVtxPlaceholder.Size;
            m_btnAddVtxSize = m_btnAddVtxPlaceholder.Size;

            // Deriving values, assumes the control Y locations and control heights are the same
            m_verticalEntryListSpacing = m_pointTxtBoxSize.Height / 2;
            m_verticalEntrySize = m_pointTxtBoxSize.Height;
        }

        /// <summary>
        /// Fills the list with four blank entries numbered 0 to 3, each placed in its own slot.
        /// </summary>
        private void ResetVertexListToDefault()
        {
            m_items.Clear();

            int defaultVerticesToCreate = 4;
            for (int i = 0; i < defaultVerticesToCreate; i++)
            {
                var item = new PolygonEditPanelEntry(this, GetVerticalWCLocationForItem(i), i);
                m_items.Add(item);
            }
        }
        #endregion

        #region Vertex Item Locations
        private int GetVerticalWCLocationForItem(int itemIdx)
        {
            // Top of slot itemIdx in list coordinates. With entries 20 high and a spacing of 10,
            // item 3 starts at 90.
            return (m_verticalEntrySize + m_verticalEntryListSpacing) * itemIdx;
        }
        #endregion

        #region Add Vertex Tooltip-located Button (Mouse) Events
        /// <summary>
        /// Called when the add vertex button is hovered over by the mouse. This adds a placeholder GUI component where the new vertex will be located.
        /// </summary>
        /// <param name="item"></param>
        public void OnAddBtnMouseEnter(PolygonEditPanelEntry item)
        {
            // Add placeholder that we'll fill in on mouse click
            int placeholderIdx = AddPlaceholderAfterItem(item);
            // Only the entries from the placeholder down move one slot lower. While hovering,
            // their indices and labels stay unchanged and the scroll bar is not updated.
            RepositionEntriesByIndices(placeholderIdx);
        }

        private int AddPlaceholderAfterItem(PolygonEditPanelEntry item)
        {
            // IndexOf returns -1 for an entry not in the list, and the placeholder would then go
            // to position 0.
            int afterIdx = m_items.IndexOf(item) + 1;
            PolygonEditPanelEntryPlaceholder placeholder = new PolygonEditPanelEntryPlaceholder(this, GetVerticalWCLocationForItem(afterIdx), afterIdx);
            m_items.Insert(afterIdx, placeholder);
            return afterIdx;
        }

        /// <summary>
        /// Sets VertexIndex, and with it each label, to the list position for every entry from
        /// iStartIdx on.
        /// </summary>
        private void RefreshEntriesIndices(int iStartIdx)
        {
            for (int i = iStartIdx; i < m_items.Count; i++)
                m_items[i].VertexIndex = i;
        }

        private void RepositionEntriesByIndices(int iStartIdx)
        {
            // Moves every entry from iStartIdx on to the slot of its list position. Entries above
            // iStartIdx keep their place.
            for (int i = iStartIdx; i < m_items.Count; i++)
                m_items[i].VerticalLocationWC = GetVerticalWCLocationForItem(i);
        }

        public void OnAddBtnMouseLeave(PolygonEditPanelEntry item)
        {
            // Removes every placeholder, then renumbers and re-slots all entries from the top,
            // undoing the shift made on mouse enter.
            RemoveAllPlaceholders();
            RefreshEntriesIndices(0);
            RepositionEntriesByIndices(0);
        }

        private void RemoveAllPlaceholders()
        {
            // Stepping i back after RemoveAt makes the loop check the entry that moved into slot
            // i.
            for (int i = 0; i < m_items.Count; i++)
            {
                if (!(m_items[i] is PolygonEditPanelEntryPlaceholder))
                    continue;

                // Destroy runs before RemoveAt, so the placeholder's controls leave the panel
                // along with its list entry.
                m_items[i].Destroy();
                m_items.RemoveAt(i);
                i--;
            }
        }
        #endregion

        #region Add Vertex Tooltip-located Button (Click) Event
        public void OnAddVertex(PolygonEditPanelEntry afterItem)
        {
            // Placeholders are removed first, so IndexOf in AddNewVertexAfterItem sees only real
            // entries and the new vertex takes the placeholder's slot.
            RemoveAllPlaceholders();
            AddNewVertexAfterItem(afterItem);
            RefreshEntriesIndices(0);
            RepositionEntriesByIndices(0);
            UpdateScrollBar();
        }
        #endregion

        #region Delete Vertex Button (Click) Event
        /// <summary>
        /// Called when the delete button is clicked in a vertex entry. 
        /// </summary>
        /// <param name="item">Entry that called the event.</param>
        public void OnDeleteVertex(PolygonEditPanelEntry item)
        {
            // Deleting is refused while only one entry is left.
            if (m_items.Count == 1)
                return;

            RemoveAllPlaceholders();

            item.Destroy();
            m_items.Remove(item);

            RefreshEntriesIndices(0);
            // The scroll bar is updated before entries are moved, because a shorter list can hide
            // the bar and reset the origin, or move its value.
            UpdateScrollBar();
            // Assigning Value in code does not raise Scroll, so the origin is copied from the bar
            // here before the entries are moved.
            m_verticalViewPortOriginWC = m_sbVtxListScroll.Value;   // Trying to set this proactively to avoid GUI artifacts
            RepositionEntriesByIndices(0);
        }
        #endregion

        #region Other Events
        private void UpdateScrollBar()
        {
            // View port scrolling
            if (IsVerticalScrollBarNeeded())
            {
                ShowAndUpdateScrollBar();
            }
            else
            {
                HideScrollBarAndResetViewOrigin();
            }
        }

        /// <summary>
        /// Add a new vertex after an existing item in the controls.
        /// </summary>
        /// <param name="item"></param>
        private void AddNewVertexAfterItem(PolygonEditPanelEntry item)
        {
            // The new entry is inserted directly below item and starts at the origin point, the
            // value of a fresh Point3dTextBox.
            int afterIdx = m_items.IndexOf(item) + 1;
            PolygonEditPanelEntry vtx = new PolygonEditPanelEntry(this, GetVerticalWCLocationForItem(afterIdx), afterIdx);
            m_items.Insert(afterIdx, vtx);
        }

        /// <summary>
        /// Appends new vertex to the end of the list of items.
        /// </summary>
        /// <param name="vtx"></param>
        private void AppendNewVertex(Point3d vtx)
        {
            // Inserting at Count appends, and the same index sets the entry's slot and label.
            int afterIdx = m_items.Count;
            PolygonEditPanelEntry newVtx = new PolygonEditPanelEntry(this, GetVerticalWCLocationForItem(afterIdx), afterIdx);
            newVtx.SetPoint(vtx);
            m_items.Insert(afterIdx, newVtx);
        }

        #region Scroll Bar
        private int GetTotalEntriesHeight()
        {
            // Entry heights plus the gaps between them, with no gap after the last: 4 entries 20
            // high with spacing 10 give 4 * 30 - 10 = 110.
            return (m_items.Count * (m_verticalEntrySize + m_verticalEntryListSpacing)) - m_verticalEntryListSpacing;
        }

        private bool IsVerticalScrollBarNeeded()
        {
            // True when the total entry height exceeds the panel's height, e.g. 110 against a
            // panel 100 high.
            return GetTotalEntriesHeight() > this.Size.Height;
        }

        private void ShowAndUpdateScrollBar()
        {
            int oldValue = m_sbVtxListScroll.Value;
            m_sbVtxListScroll.Minimum = 0;
            // Maximum is the whole list height, so bar values map directly to list coordinates.
            // One large step scrolls one entry height, and one small step scrolls one gap.
            m_sbVtxListScroll.Maximum = GetTotalEntriesHeight();
            m_sbVtxListScroll.LargeChange = m_verticalEntrySize;
            m_sbVtxListScroll.SmallChange = m_verticalEntryListSpacing;
            // When the old value is above the new Maximum, the value is set two entry heights
            // below it: Maximum 110, old value 150 and entries 20 high give 70. Otherwise the old
            // position is kept.
            m_sbVtxListScroll.Value = oldValue > m_sbVtxListScroll.Maximum ? m_sbVtxListScroll.Maximum - m_verticalEntrySize * 2 : oldValue;
            m_sbVtxListScroll.Visible = true;
        }

        private void HideScrollBarAndResetViewOrigin()
        {
            m_sbVtxListScroll.Visible = false;
            // With the origin at 0, the first entry sits at the panel's top once the entries are
            // repositioned.
            m_sbVtxListScroll.Value = 0;
            m_verticalViewPortOriginWC = 0;
        }

        /// <summary>
        /// List coordinate drawn at the panel's top edge. Entries subtract it from their slot to
        /// get their on-panel Y.
        /// </summary>
        private int m_verticalViewPortOriginWC;  // Storage for the scroll get/set values
        private void VertexListScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Only user scrolling raises Scroll. Every entry is then moved to its slot minus the
            // new origin.
            m_verticalViewPortOriginWC = e.NewValue;
            RepositionEntriesByIndices(0);
        }
        #endregion
        #endregion

        /// <summary>
        /// Wrapper class for a vertex associated with a GUI entry containing a label, a point text box and two buttons.
        /// </summary>
        public class PolygonEditPanelEntry
        {
            #region Private Member Variables
            // Winforms controls
            protected Label m_vtxNumLabel;
            protected Point3dTextBox m_tbPoint;
            protected Button m_btnDeleteVertex;
            protected Button m_btnAddVertex;

            /// <summary>
            /// One tooltip per button, shown as a balloon while the pointer is over it. Destroy
            /// disposes both and sets them to null.
            /// </summary>
            ToolTip m_addNewVertexToolTip = new ToolTip();
            ToolTip m_deleteVertexToolTip = new System.Windows.Forms.ToolTip();

            // Parent
            PolygonEditPanel m_parentPanel;

            // Base locations
            int m_baseVerticalEntryLocationWC;

            // Index of this vertex
            private int m_vtxIndex;
            #endregion

            #region Constructor
            /// <summary>
            /// Layout reads the parent's cached offsets and sizes, so the parent must be
            /// initialized before any entry is built.
            /// </summary>
            public PolygonEditPanelEntry(PolygonEditPanel parent, int verticalLocationWC, int vtxIndex)
            {
                // Cache some values
                m_parentPanel = parent;
                // verticalLocationWC is the slot top in list coordinates, not on the panel. The
                // drawn Y also subtracts the parent's origin.
                m_baseVerticalEntryLocationWC = verticalLocationWC;
                m_vtxIndex = vtxIndex;

                // Create our GUI objects
                m_vtxNumLabel = new Label();
                m_tbPoint = new Point3dTextBox();
                m_btnDeleteVertex = new Button();
                m_btnAddVertex = new Button();

                // Add them to the parent
                m_parentPanel.Controls.Add(m_vtxNumLabel);
                m_parentPanel.Controls.Add(m_tbPoint);
                m_parentPanel.Controls.Add(m_btnDeleteVertex);
                m_parentPanel.Controls.Add(m_btnAddVertex);

                // Add button custom functions
                m_btnAddVertex.MouseEnter += new EventHandler(btnAddVertex_MouseEnter);
                m_btnAddVertex.MouseLeave += new EventHandler(btnAddVertex_MouseLeave);
                m_btnDeleteVertex.MouseEnter += new EventHandler(btnDeleteVertex_MouseEnter);
                m_btnDeleteVertex.MouseLeave += new EventHandler(btnDeleteVertex_MouseLeave);
                m_btnAddVertex.Click += new EventHandler(btnAddVertex_Click);
                m_btnDeleteVertex.Click += new EventHandler(btnDeleteVertex_Click);

                // Load images onto buttons
                m_btnDeleteVertex.BackgroundImage = Explorer.g_EditPolygonPanelImageList.Images[1]; // Delete point
                m_btnDeleteVertex.BackgroundImageLayout = ImageLayout.Stretch;
                m_btnAddVertex.BackgroundImage = Explorer.g_EditPolygonPanelImageList.Images[0];    // Append new point
                m_btnAddVertex.BackgroundImageLayout = ImageLayout.Stretch;

                // Update the sizes and locations of the controls
                UpdateControlsSizeAndLocation();
                UpdateVertexIndexLabel();
            }

            ~PolygonEditPanelEntry()
            {
            }
            #endregion

            #region Point Accessors
            public Point3d GetPoint()
            {
                // The point is held only in the text box, and the entry keeps no copy.
                return m_tbPoint.Point;
            }

            public void SetPoint(Point3d point)
            {
                m_tbPoint.Point = point;
            }
            #endregion

            #region Getter/Setters
            public int VertexIndex
            {
                get
                {
                    return m_vtxIndex;
                }
                set
                {
                    m_vtxIndex = value;
                    // Changing the index also rewrites the label, e.g. index 3 shows "Vtx 3:".
                    UpdateVertexIndexLabel();
                }
            }

            public int VerticalLocationWC
            {
                get
                {
                    return m_baseVerticalEntryLocationWC;
                }
                set
                {
                    m_baseVerticalEntryLocationWC = value;
                    // Setting the slot moves all four controls at once.
                    UpdateControlsSizeAndLocation();
                }
            }
            #endregion

            #region GUI Object Shared Methods
            private void UpdateControlsSizeAndLocation()
            {
                // Keep track of viewport movement when resetting locations to the parent controls
                int fixedVerticalLocationSC = VerticalLocationWC - m_parentPanel.ViewPortOrigin;

                // Update size and location of label
                m_vtxNumLabel.Size = m_parentPanel.VertexLabelSize;
                // All four controls share one Y, the slot top minus the origin: slot 150 with
                // origin 60 is drawn at 90, and a negative Y puts the entry above the visible
                // area.
                m_vtxNumLabel.Location = new Point(m_parentPanel.VertexLabelHOffset, fixedVerticalLocationSC);

                // Update size and location of point text box
                m_tbPoint.Size = m_parentPanel.PointTxtBoxSize;
                m_tbPoint.Location = new Point(m_parentPanel.PointTxtBoxHOffset, fixedVerticalLocationSC);

                // Update size and offset of delete button
                m_btnDeleteVertex.Size = m_parentPanel.DeleteBtnSize;
                m_btnDeleteVertex.Location = new Point(m_parentPanel.DelBtnHOffset, fixedVerticalLocationSC);

                // Update size and offset of add button
                m_btnAddVertex.Size = m_parentPanel.AddBtnSize;
                m_btnAddVertex.Location = new Point(m_parentPanel.AddBtnHOffset, fixedVerticalLocationSC);
            }

            private void UpdateVertexIndexLabel()
            {
                m_vtxNumLabel.Text = "Vtx " + VertexIndex + ":";
            }
            #endregion

            #region Add button Events
            private void btnAddVertex_MouseEnter(object sender, EventArgs e)
            {
                // The balloon appears 50 pixels above the button's top-left corner. The parent
                // then inserts the hover placeholder below this entry.
                m_addNewVertexToolTip.InitialDelay = 1;
                m_addNewVertexToolTip.IsBalloon = true;
                m_addNewVertexToolTip.Show("Add new vertex", m_btnAddVertex, new System.Drawing.Point(0, -50));
                m_parentPanel.OnAddBtnMouseEnter(this);
            }

            private void btnAddVertex_MouseLeave(object sender, EventArgs e)
            {
                m_addNewVertexToolTip.Hide(m_btnAddVertex);
                // The parent removes every placeholder, not only the one added for this entry.
                m_parentPanel.OnAddBtnMouseLeave(this);
            }
            #endregion

            #region Delete Button Events
            private void btnDeleteVertex_MouseEnter(object sender, EventArgs e)
            {
                // The tooltip is null only after Destroy has disposed it.
                if (m_deleteVertexToolTip == null)
                    return;
                m_deleteVertexToolTip.InitialDelay = 1;
                m_deleteVertexToolTip.IsBalloon = true;
                m_deleteVertexToolTip.Show("Delete vertex", m_btnDeleteVertex, new System.Drawing.Point(0, -50));
            }

            private void btnDeleteVertex_MouseLeave(object sender, EventArgs e)
            {
                if (m_deleteVertexToolTip == null)
                    return;
                m_deleteVertexToolTip.Hide(m_btnDeleteVertex);
            }
            #endregion

            #region Button Click Events
            private void btnAddVertex_Click(object sender, EventArgs e)
            {
                // The parent removes any hover placeholder and inserts the new vertex directly
                // after this entry.
                m_parentPanel.OnAddVertex(this);
            }

            private void btnDeleteVertex_Click(object sender, EventArgs e)
            {
                // The parent refuses when this is the only entry. Otherwise it destroys this entry
                // and removes it from the list.
                m_parentPanel.OnDeleteVertex(this);
            }
            #endregion

            /// <summary>
            /// Detaches and disposes the controls and drops the references. Any later call to
            /// this entry's methods will hit null members.
            /// </summary>
            public void Destroy()
            {
                // Tooltips are hidden and controls are removed from the parent before anything is
                // disposed.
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

                // The delete button handlers test these null tooltips and return early.
                m_deleteVertexToolTip = null;
                m_addNewVertexToolTip = null;
                m_vtxNumLabel = null;
                m_tbPoint = null;
                m_btnDeleteVertex = null;
                m_btnAddVertex = null;
            }
        }

        /// <summary>
        /// Dummy class that will be used to hold the place for the new item. Do not assume this class will always be "empty" 
        /// (filled only with the button for adding an actual entry).
        /// </summary>
        private class PolygonEditPanelEntryPlaceholder : PolygonEditPanelEntry
        {
            public PolygonEditPanelEntryPlaceholder(PolygonEditPanel parent, int verticalLocationWC, int vtxIndex) :
                base(parent, verticalLocationWC, vtxIndex)
            {
                // The base constructor has already built and placed the controls. Here all but the
                // text box are hidden, leaving a grey bar in the new vertex's slot.
                m_vtxNumLabel.Visible = false;
                m_btnDeleteVertex.Visible = false;
                m_btnAddVertex.Visible = false;
                m_vtxNumLabel.Enabled = false;
                // A disabled text box gets no mouse clicks, so the placeholder cannot open the
                // point dialog.
                m_tbPoint.Enabled = false;
                m_tbPoint.BackColor = Color.DarkGray;
            }

            ~PolygonEditPanelEntryPlaceholder()
            {
            }
        }

        /// <summary>
        /// A named list of entries with no added behaviour. Placeholders are stored in it alongside
        /// real entries.
        /// </summary>
        private class PolygonEditPanelItems : List<PolygonEditPanelEntry>
        {
            public PolygonEditPanelItems()
            {
            }
        }
    }
}
