/*
 * Shows a model's entities in a tree and lets the user select, rename, show or hide, reorder,
 * join, subtract, clone and delete them, working through IModel_DG for structure and IView_DG and
 * its scene for display. UpdateTree rebuilds every node from the model, and each node's Tag holds
 * its entity, which lookups and commands read back. A click flows from BeforeSelect, which records
 * Ctrl and Shift, to AfterSelect or GotFocus, then OnSelect, ProcessSelection and UpdatePage.
 * m_selection holds every selected node, while m_selectedEntity is the one entity the side panel
 * describes. The static Display keeps one open instance in m_theExplorer, which OnEvent refreshes
 * from outside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEZO
{
    internal partial class Explorer : Form
    {
        /// <summary>
        /// The add and delete vertex images, for the polygon edit panel of the new object dialog.
        /// </summary>
        internal static ImageList g_EditPolygonPanelImageList;

        /// <summary>
        /// Each new Explorer overwrites the static image list with its own, so
        /// g_EditPolygonPanelImageList always refers to the most recently created window's list.
        /// </summary>
        public Explorer(IModel_DG model, IView_DG view)
        {
            InitializeComponent();
            g_EditPolygonPanelImageList = EditPolygonPanelImageList;

            m_bWorkingUpdatePage = false;
            m_bNotify = false;

            m_model = model;
            m_view = view;
            m_bControlDown = false;
            m_bShiftDown = false;
            m_bWorking = false;

            m_selection = new TreeNodesSelectionSet(ModelTreeView);

            m_selection.SelectionChanged += new TreeNodesSelectionSet.TreeNodesSelectionSetEvent(OnSelectionChanged);
            // Focusing the tree runs OnSelect, so the side panel follows the tree's selected node
            // even when focus comes back without a click.
            ModelTreeView.GotFocus += new EventHandler((sender, e) => OnSelect());
        }

        public bool HasSelected { get { return m_selectedEntity != null; } }

        public bool HasSelection { get { return m_selection.Count > 0; } }

        public IEnumerable<IEntity_DG> SelectedEntities { get { return m_selection.GetSelectedSceneEntities(); } }

        public TreeNode FirstSelectedNodeSafe { get { return m_selection.GetFirstSafe(); } }

        public bool IsMultipleSelect { get { return m_selection.Count > 1; } }

        /// <summary>
        /// True only when exactly one node is selected and the selection set also reports one
        /// object from each branch.
        /// </summary>
        public bool IsEnableToModifyOrientation
        {
            get
            {
                if (!HasSelection || IsMultipleSelect)
                    return false;

                if (!m_selection.IsOnlyOneObjectFromEachBranchSelected())
                    return false;

                return true;
            }
        }

        private IEnumerable<TreeNode> GetModelTreeNodes()
        {
            return TreeView_GetNodes(ModelTreeView.Nodes);
        }

        public void UpdateView()
        {
            if (m_view == null)
                return;

            m_view.Update();
        }

        #region Events

        private void OnFormLoad(object sender, EventArgs e)
        {
            TreeViewAndControlsSplitContainer.Panel2MinSize = 360;
            // m_bNotify gates NotifyOwnerSelectionChanged for this window's lifetime; it is read
            // only once, here.
            m_bNotify = m_view.GetContextBoolParam(10);

            UpdatePageEx();
            UpdateMenu();
        }

        /// <summary>
        /// Clear All stays hidden unless the DgPi query returns nonzero.
        /// </summary>
        private void UpdateMenu()
        {
            bool bVisible = DgPi.DgPi_Int_Voi1_31("ExplorerForm", IntPtr.Zero, "Is3DBuggerOn") != 0;
            miActionClearAll.Visible = bVisible;
        }
        #endregion

        #region Tree

        /// <summary>
        /// Values are the even image-list slots of each geometry type's plain icon; the next odd
        /// slot holds its current or selected icon.
        /// </summary>
        private static readonly Dictionary<string, int> s_imageIndexMap = new Dictionary<string, int>
        {
            {"3DS", 0}, {"SOR", 2}, {"Mesh", 4}, {"PointArray", 6}, {"Label3D", 8}, {"SegmentStrip", 10},
            {"ViewPoint", 12}, {"Line", 14}, {"Overlay", 16}, {"Measurement", 18}, {"BRep", 20}, {"BRepText", 22},
            {"BRepChar", 24}, {"SmartLabel", 26}, {"KCBRep", 28}
        };

        /// <summary>
        /// Returns the slot from s_imageIndexMap, plus one when the view marks the entity current:
        /// a current "Mesh" gives 4 + 1 = 5. An unmapped type gives -1.
        /// </summary>
        private int GetImageIndex(IEntity_DG entity)
        {
            int index;

            if (!s_imageIndexMap.TryGetValue(entity.GeometryType, out index))
                return -1;

            if (m_view.IsCurrent(entity))
                ++index;

            return index;
        }
        /// <summary>
        /// On -1 the node keeps the tree's default image, 0, set in the designer.
        /// </summary>
        private void UpdateEntityTreeImage(IEntity_DG entity, TreeNode node)
        {
            int imageIndex = GetImageIndex(entity);
            if (imageIndex < 0)
                return;

            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
        }

        /// <summary>
        /// Depth-first; every child node gets its entity as Tag, which Find, OnSelect and
        /// OnShowLocalFrame rely on.
        /// </summary>
        private void AddEntityChildren(IEntity_DG entity, TreeNode node)
        {
            int n = entity.GetChildCount();

            for (int i = 0; i < n; i++)
            {
                IEntity_DG child = entity.GetChildAt(i);
                TreeNode childEntityTreeNode = node.Nodes.Add(child.Name);
                childEntityTreeNode.Tag = child;
                UpdateEntityTreeImage(child, childEntityTreeNode);
                AddEntityChildren(child, childEntityTreeNode);
            }
        }

        /// <summary>
        /// Adds only the model's top-level entities here; AddEntityChildren adds the descendants
        /// recursively.
        /// </summary>
        private void TreeViewFillModelEntities()
        {
            int nEntites = m_model.GetEntityCount();

            for (int i = 0; i < nEntites; i++)
            {
                IEntity_DG entity = m_model.GetEntityAt(i);
                TreeNode entityTreeNode = ModelTreeView.Nodes.Add(entity.Name);
                entityTreeNode.Tag = entity;
                UpdateEntityTreeImage(entity, entityTreeNode);
                AddEntityChildren(entity, entityTreeNode);
            }
        }

        private TreeNode GetNode(IEntity_DG entity)
        {
            return Find(ModelTreeView.Nodes, entity);
        }

        /// <summary>
        /// Pre-order search using IsEqualTo rather than reference equality; returns the first match
        /// or null when no node holds the entity.
        /// </summary>
        private TreeNode Find(TreeNodeCollection branch, IEntity_DG entity)
        {
            int count = branch.Count;

            for (int i = 0; i < count; i++)
            {
                IEntity_DG treeEntity = branch[i].Tag as IEntity_DG;

                if (treeEntity != null && treeEntity.IsEqualTo(entity))
                    return branch[i];

                TreeNode node = Find(branch[i].Nodes, entity);

                if (node != null)
                    return node;
            }

            return null;
        }

        private void UpdateTree()
        {
            // Focusing first: it can commit a typed name, whose engine notification rebuilds the tree.
            FocusTreeView();
            // Rebuilding drops all nodes, so the selection is gone and callers that need it, such
            // as OnPositionChanged, must reselect.
            ModelTreeView.Nodes.Clear();
            TreeViewFillModelEntities();
        }

        /// <summary>
        /// Moving focus to btnPosition first makes the tree's focus a real change, so tbName loses
        /// focus and its Leave handler commits the name, and the tree's GotFocus handler runs; the
        /// selection is then cleared.
        /// </summary>
        private void FocusTreeView()
        {
            btnPosition.Focus();
            ModelTreeView.Focus();
            ModelTreeView.SelectedNode = null;
            ClearSelection();
        }

        private void UpdateSelectedEntityInfo(IEntity_DG entity)
        {
            m_selectedEntity = entity;
            UpdatePage();
        }
        #endregion

        /// <summary>
        /// Returns "Edit" for labels, "Make default" or "Make not default" for view points, and
        /// otherwise "Set current" or "Make not current".
        /// </summary>
        private string GetActionButtonText(bool bCurrent)
        {
            string type = m_selectedEntity.GeometryType;

            if (type == "Label3D" || type == "SmartLabel")
            {
                return "Edit";
            }

            if (type == "ViewPoint")
            {
                if (!bCurrent)
                    return "Make default";
                else
                    return "Make not default";
            }

            if (!bCurrent)
                return "Set current";
            else
                return "Make not current";
        }

        private void UpdateSetCurrentButton()
        {
            if (!HasSelected)
            {
                bnSetCurrent.Enabled = false;
                return;
            }

            // The button stays disabled during a multiple selection, but its text still follows
            // the single m_selectedEntity.
            bnSetCurrent.Enabled = !IsMultipleSelect;
            bool bCurrent = m_view.IsCurrent(m_selectedEntity);

            bnSetCurrent.Text = GetActionButtonText(bCurrent);
        }

        /// <summary>
        /// The flag stops re-entry and also makes OnChangeVisibility and OnShowLocalFrame ignore
        /// the Checked changes this method makes.
        /// </summary>
        private void UpdatePage()
        {
            if (m_bWorkingUpdatePage)
                return;

            m_bWorkingUpdatePage = true;
            bool empty = true;

            int siblingsCount = 0;

            if (HasSelected)
            {
                tbName.Text = IsMultipleSelect ? string.Empty : m_selectedEntity.Name;

                // The type comes from the whole selection; a blank result leaves empty true, so
                // the panel shows "None" with the type labels disabled.
                string type = m_selection.GetObjectsType();

                if (!string.IsNullOrWhiteSpace(type))
                {
                    lblGeomType.Enabled = true;
                    lblGeomTypeValue.Enabled = true;

                    // Only the displayed text changes: "SectionOCC" appears as "BSpline BRep".
                    if (type=="SectionOCC")
                        type = "BSpline BRep";
                    lblGeomTypeValue.Text = type;

                    // Measurements never get the " (empty)" suffix, even when the selection set
                    // reports empty objects.
                    if (type != "Measurement" && m_selection.IsObjectsEmpty())
                        lblGeomTypeValue.Text += " (empty)";

                    empty = false;
                }

                IScene_DG scene = m_view.GetScene();

                cbVisible.Checked = scene.IsVisible(m_selectedEntity);
                cbShowLocalFrame.Checked = scene.IsLocalFrameVisible(m_selectedEntity);

                // Position
                IEntity_DG parent = m_selectedEntity.GetParent();
                // A top-level entity's siblings are all model entities; with a count of 1 there is
                // nowhere to move, so the up and down buttons stay disabled.
                siblingsCount = parent != null ? parent.GetChildCount() : m_model.GetEntityCount();
            }
            else
                cbVisible.Checked = false;

            lblName.Enabled = HasSelected && !IsMultipleSelect;
            tbName.Enabled = lblName.Enabled;

            EntityControlsGroupBox.Enabled = HasSelection;
            bnGoTo.Enabled = HasSelected && !IsMultipleSelect;
            cbVisible.Enabled = HasSelected;
            // Moving requires a single selected node and at least two siblings.
            bool canMove = HasSelection && siblingsCount > 1 && !IsMultipleSelect;

            lblChangePosition.Enabled = canMove;
            bnUp.Enabled = canMove;
            bnDown.Enabled = canMove;

            if (empty)
            {
                lblGeomTypeValue.Text = "None";
                lblGeomTypeValue.Enabled = false;
                lblGeomType.Enabled = false;
            }            

            UpdateSetCurrentButton();

            m_bWorkingUpdatePage = false;
        }

        private void UpdatePageEx()
        {
            UpdateTree();
            UpdatePage();
        }

        /// <summary>
        /// Writes the text to both the entity and m_selectedNode so the tree does not need a
        /// rebuild.
        /// </summary>
        private void SetCurrentEntityName()
        {
            if (!HasSelected)
                return;

            m_selectedEntity.Name = tbName.Text;
            m_selectedNode.Text = tbName.Text;
        }

        /// <summary>
        /// m_bWorking blocks re-entry while this method moves the tree's selected node itself. Ctrl
        /// and Shift come from OnModelTreeViewBeforeSelect and are reset at the end, so each click
        /// uses only its own modifiers.
        /// </summary>
        private void ProcessSelection()
        {
            if (m_bWorking)
                return;

            TreeNode selNode = ModelTreeView.SelectedNode;

            // Expand selection
            if (m_bControlDown && m_bShiftDown)
            {
                TreeNode fromNode = m_nodePrevSelection;

                if (fromNode == null)
                {
                    if (ModelTreeView.Nodes.Count == 0)
                        return;

                    fromNode = ModelTreeView.Nodes[0];
                }

                m_selection.Expand(selNode, fromNode);
            }

            // Eliminate an object from the selection.
            if (m_bControlDown && !m_bShiftDown && m_selection.IndexOf(selNode) >= 0)
            {
                m_bWorking = true;
                selNode.BackColor = Color.White;
                m_selection.Remove(selNode);
                ModelTreeView.SelectedNode = FirstSelectedNodeSafe;
                m_bControlDown = false;
                m_bShiftDown = false;
                m_bWorking = false;

                return;
            }

            // Expand selection
            if (!m_bControlDown && m_bShiftDown)
            {
                TreeNode fromNode = m_nodePrevSelection;

                if (fromNode == null)
                {
                    if (ModelTreeView.Nodes.Count == 0)
                        return;

                    fromNode = ModelTreeView.Nodes[0];
                    m_selection.Add(fromNode);
                }

                m_selection.Expand(selNode, fromNode);
            }

            // A plain click replaces the selection; Ctrl on an unselected node adds it without
            // clearing.
            if (!m_bControlDown && !m_bShiftDown)
            {
                ClearSelection();
            }

            // The clicked node becomes the anchor for the next Shift range.
            m_nodePrevSelection = selNode;

            // With Shift the range expansion has already added the node.
            if (!m_bShiftDown)
                m_selection.Add(selNode);

            UpdateSelectionColor();

            m_bControlDown = false;
            m_bShiftDown = false;
        }

        /// <summary>
        /// Walks every node at any depth, because a selected node may be nested anywhere.
        /// </summary>
        private void ClearSelection()
        {
            foreach (TreeNode node in GetModelTreeNodes())
            {
                node.BackColor = Color.White;
            }

            m_selectedEntity = null;
            m_selection.Clear();
        }

        /// <summary>
        /// Raised by the selection set, so it follows every change, including ones that come from
        /// ProcessSelection.
        /// </summary>
        private void OnSelectionChanged()
        {
            NotifyOwnerSelectionChanged();
            btnPosition.Enabled = m_selection.IsOnlyOneObjectFromEachBranchSelected();
            if (m_locationForm == null)
                return;

            // An open location form is reset on each change and refilled only for a single
            // selected node with an entity.
            m_locationForm.Reset();

            if (!HasSelection || IsMultipleSelect)
                return;

            IEntity_DG target = FirstSelectedNodeSafe?.Tag as IEntity_DG;

            if (target != null)
            {
                PointDg point = target.GetLocalFrameOrigin();
                m_locationForm.SetLocalFrameOrigin(point[0], point[1], point[2]);
            }

        }

        /// <summary>
        /// Only paints selected nodes; deselected ones must be repainted white elsewhere, as
        /// ClearSelection and the Ctrl-deselect path do.
        /// </summary>
        private void UpdateSelectionColor()
        {
            foreach (TreeNode node in m_selection)
            {
                if (node == null)
                    continue;

                node.BackColor = Color.Aqua;
            }

        }


        private void SelectAll()
        {
            m_selection.Clear();
            m_selection.AddAll(ModelTreeView.Nodes, true);
            UpdateSelectionColor();
        }

        /// <summary>
        /// Only top-level entities are passed to the scene.
        /// </summary>
        private void ShowAll(bool bShow)
        {
            int n = m_model.GetEntityCount();
            IScene_DG scene = m_view.GetScene();

            for (int i = 0; i < n; i++)
            {
                IEntity_DG entity = m_model.GetEntityAt(i);
                scene.Show(entity, bShow, true);
            }
        }

        /// <summary>
        /// Entities leave the model before their nodes leave the selection set, so the list is
        /// taken while the nodes still exist.
        /// </summary>
        private void OnDelete()
        {
            if (m_model == null)
                return;

            IEnumerable<IEntity_DG> selected = SelectedEntities;

            m_model.RemoveEntities(selected.ToDgArray(m_model));

            m_selection.Delete();
            ClearSelection();
            FocusTreeView();
            UpdateView();
        }

        /// <summary>
        /// Toggles the current state, then refreshes the icon so it moves between its plain and
        /// current slot.
        /// </summary>
        private void OnSetCurrent(object sender, EventArgs e)
        {
            if (!HasSelected)
                return;

            if (m_view != null)
            {
                bool isCurrent = m_view.IsCurrent(m_selectedEntity);
                m_view.SetCurrent(m_selectedEntity, !isCurrent);
            }

            UpdateView();
            UpdateEntityTreeImage(m_selectedEntity, FirstSelectedNodeSafe);
            UpdatePage();
        }

        /// <summary>
        /// Applies the box to every selected node. Rereading the local-frame state can change
        /// cbShowLocalFrame, which then runs OnShowLocalFrame for the whole selection.
        /// </summary>
        private void OnChangeVisibility(object sender, EventArgs e)
        {
            if (m_bWorkingUpdatePage)
                return;

            if (!HasSelected)
                return;

            m_selection.ShowAll(cbVisible.Checked, true, m_view);

            IScene_DG scene = m_view.GetScene();
            cbShowLocalFrame.Checked = scene.IsLocalFrameVisible(m_selectedEntity);

            UpdateView();
        }

        /// <summary>
        /// Selection here is set in code, which AfterSelect ignores, so ProcessSelection is called
        /// directly.
        /// </summary>
        private void SelectEntity(IEntity_DG entity)
        {
            TreeNode entityNode = GetNode(entity);

            if (entity == null)
                return;

            ModelTreeView.SelectedNode = entityNode;
            ProcessSelection();

            m_selectedNode = entityNode;
            UpdateSelectedEntityInfo(entity);
            UpdateSetCurrentButton();
        }

        /// <summary>
        /// TreeViewAction.Unknown marks a selection made in code; skipping it keeps code that sets
        /// SelectedNode from re-entering OnSelect.
        /// </summary>
        private void OnModelTreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
                return;

            OnSelect();
        }

        private void OnSelect()
        {
            ProcessSelection();

            m_selectedNode = ModelTreeView.SelectedNode;

            if (m_selectedNode == null)
                return;

            IEntity_DG entity = m_selectedNode.Tag as IEntity_DG;
            UpdateSelectedEntityInfo(entity);
            UpdateSetCurrentButton();
            UpdatePage();
        }

        /// <summary>
        /// Only sets the flags; ProcessSelection reads and clears them after AfterSelect.
        /// </summary>
        private void OnModelTreeViewBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                m_bControlDown = true;
            }

            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                m_bShiftDown = true;
            }
        }

        private void OnNameLeave(object sender, EventArgs e)
        {
            SetCurrentEntityName();
        }

        /// <summary>
        /// Enter and Tab commit the name; other keys only edit the box.
        /// </summary>
        private void OnNameKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t')
                SetCurrentEntityName();
        }

        private void OnShowLocalFrame(object sender, EventArgs e)
        {
            if (m_bWorkingUpdatePage)
                return;

            IScene_DG scene = m_view.GetScene();

            foreach (TreeNode node in m_selection)
            {
                IEntity_DG entity = node.Tag as IEntity_DG;

                if (entity != null)
                    scene.ShowLocalFrame(entity, cbShowLocalFrame.Checked);
            }

            UpdateView();
        }

        private void OnModelTreeViewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every node.
            if (e.KeyCode == Keys.A && e.Control)
            {
                SelectAll();
                return;
            }

            // KeyData must equal Delete exactly, so Delete with any modifier does nothing.
            if (e.KeyData == Keys.Delete)
            {
                OnDelete();
            }
        }

        private void OnDelete(object sender, System.EventArgs e)
        {
            OnDelete();
        }

        private void OnSelectAll(object sender, System.EventArgs e)
        {
            SelectAll();
        }

        private void OnClearSelection(object sender, System.EventArgs e)
        {
            ClearSelection();
            FocusTreeView();
            UpdatePage();
        }

        private void OnDetach(object sender, System.EventArgs e)
        {
            if (!HasSelected || m_model == null)
                return;

            m_model.Detach(m_selectedEntity);
            UpdatePageEx();
        }

        /// <summary>
        /// Setting cbVisible can run OnChangeVisibility, which applies the new state again to the
        /// selected entities.
        /// </summary>
        private void OnHideAll(object sender, System.EventArgs e)
        {
            ShowAll(false);
            UpdateView();
            cbVisible.Checked = false;
        }

        private void OnShowAll(object sender, System.EventArgs e)
        {
            ShowAll(true);
            UpdateView();
            cbVisible.Checked = true;
        }

        private void OnMoveUp(object sender, EventArgs e)
        {
            OnPositionChanged(false);
        }

        private void OnMoveDown(object sender, EventArgs e)
        {
            OnPositionChanged(true);
        }

        /// <summary>
        /// Both branches find the index among siblings and pass SwapEntities the lower index of the
        /// pair: moving up from index 3 calls SwapEntities(2), moving down calls SwapEntities(3).
        /// </summary>
        private void OnPositionChanged(bool bDown)
        {
            if (!HasSelected)
                return;

            IEntity_DG selEntity = m_selectedEntity;
            IEntity_DG parent = m_selectedEntity.GetParent();

            if (parent == null)
            {
                int i = m_model.FindEntity(m_selectedEntity, false);

                if (i < 0)
                    return;

                if (!bDown) i--;
                m_model.SwapEntities(i);
            }
            else
            {

                int i = parent.FindChild(m_selectedEntity);

                if (i < 0)
                    return;

                if (!bDown) i--;
                parent.SwapEntities(i);
            }

            // The rebuild clears the selection, so the saved entity is looked up again and
            // reselected.
            UpdateTree();
            UpdateView();
            SelectEntity(selEntity);
        }

        private void OnActionJoin(object sender, EventArgs e)
        {
            if (!HasSelected || m_model == null)
                return;

            IEntity_DG curEntity = m_view.GetCurrentEntity();

            if (curEntity == null)
                return;

            // Passes the current entity first and the selected one second; OnActionJoinToCurrent
            // uses the opposite order.
            m_model.Join(curEntity, m_selectedEntity);
            UpdatePageEx();
        }

        private void OnActionJoinToCurrent(object sender, EventArgs e)
        {
            if (!HasSelection || m_model == null)
                return;

            IEntity_DG curEntity = m_view.GetCurrentEntity();

            if (curEntity == null)
                return;

            // Joins each selected entity with the current one, in the order
            // GetSelectedSceneEntities yields them.
            foreach (IEntity_DG entity in m_selection.GetSelectedSceneEntities())
                m_model.Join(entity, curEntity);

            UpdatePageEx();
        }

        private void OnActionSubtract(object sender, EventArgs e)
        {
            if (!HasSelected || m_model == null)
                return;

            IEntity_DG curEntity = m_view.GetCurrentEntity();   // may be null

            if (curEntity == null)
                return;

            if (m_selectedEntity.IsEqualTo(curEntity))
                return;

            // Holding Ctrl when the menu item is clicked passes true for bKeepOrientation.
            bool bKeepOrientation = (ModifierKeys & Keys.Control) == Keys.Control;

            // On failure nothing is refreshed.
            if (!curEntity.Subtract(bKeepOrientation, m_selectedEntity, m_view))
                return;

            UpdateView();
            UpdatePageEx();
        }

        private void OnActionReplicate(object sender, EventArgs e)
        {
            if (!HasSelected || m_model == null)
                return;

            if (!m_model.Replicate(m_selectedEntity))
                return;

            UpdateView();
            UpdatePageEx();
        }

        private void OnGoTo(object sender, EventArgs e)
        {
            if (m_view == null || m_model == null)
                return;

            if (!HasSelected)
                return;

            m_view.GoTo(m_selectedEntity);
            UpdateView();
        }

        /// <summary>
        /// Keeps one window: a visible instance is brought to the front, otherwise a new one
        /// replaces it.
        /// </summary>
        public static void Display(IModel_DG iModel, IView_DG iView)
        {
            if (m_theExplorer != null && m_theExplorer.Visible)
            {
                m_theExplorer.Activate();
                return;
            }

            m_theExplorer = new Explorer(iModel, iView);
            m_theExplorer.Show();
        }

        /// <summary>
        /// Wraps raw handles in Model_DG and View_DG before opening the window.
        /// </summary>
        public static void Display(IntPtr iModel, IntPtr iView)
        {
            Display(new Model_DG(iModel), new View_DG(iView, null));
        }

        /// <summary>
        /// eventID and data are ignored; any event rebuilds the tree of the open window, and
        /// nothing happens when none is open.
        /// </summary>
        public static void OnEvent(int eventID, int data)
        {
            if (m_theExplorer == null)
                return;

            m_theExplorer.UpdateTree();
        }
        /// <summary>
        /// Clears the static so the next Display call creates a new window.
        /// </summary>
        private void OnFormClosing(object sender, EventArgs e)
        {
            m_theExplorer = null;
        }

        /// <summary>
        /// The single open window, or null once it closes.
        /// </summary>
        private static Explorer m_theExplorer;
        private IModel_DG m_model;
        private IView_DG m_view;
        /// <summary>
        /// Tree node of m_selectedEntity; SetCurrentEntityName renames it directly.
        /// </summary>
        private TreeNode m_selectedNode;
        /// <summary>
        /// The entity the side panel describes; null means HasSelected is false.
        /// </summary>
        private IEntity_DG m_selectedEntity;
        /// <summary>
        /// True while UpdatePage runs; checkbox handlers return early during that time.
        /// </summary>
        private bool m_bWorkingUpdatePage;
        /// <summary>
        /// Set by BeforeSelect and cleared by ProcessSelection after each click.
        /// </summary>
        private bool m_bControlDown;
        private bool m_bShiftDown;
        /// <summary>
        /// Re-entry guard for ProcessSelection.
        /// </summary>
        private bool m_bWorking;
        private bool m_bNotify;
        /// <summary>
        /// Anchor node for Shift and Ctrl+Shift range selection.
        /// </summary>
        private TreeNode m_nodePrevSelection;
        private TreeNodesSelectionSet m_selection;
        /// <summary>
        /// The open location form, or null; OnSelectionChanged keeps it in step with the selection.
        /// </summary>
        private LocationForm m_locationForm;

        /// <summary>
        /// Allows one location form at a time; its FormClosed handler clears the field so the
        /// button can open another.
        /// </summary>
        private void OnLocation(object sender, EventArgs e)
        {
            if (m_locationForm != null)
                return;

            m_locationForm = new LocationForm(this);

            m_locationForm.FormClosed += (s, args) =>
            {
                m_locationForm = null;
            };

            if (HasSelection && !IsMultipleSelect)
            {               
                IEntity_DG target = FirstSelectedNodeSafe?.Tag as IEntity_DG;

                if (target != null)
                {
                    PointDg point = target.GetLocalFrameOrigin();
                    m_locationForm.SetLocalFrameOrigin(point[0], point[1], point[2]);
                }

            }

            // Shown with this window as owner.
            m_locationForm.Show(this);
        }

        /// <summary>
        /// Lazy pre-order walk: a node is yielded before its descendants, at every depth.
        /// </summary>
        internal static IEnumerable<TreeNode> TreeView_GetNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode n in TreeView_GetNodes(node.Nodes))
                {
                    yield return n;
                }
            }
        }

        private void OnNewObject(object sender, EventArgs e)
        {
            using (NewStandardObjectForm createForm = new NewStandardObjectForm(m_model, m_view))
            {
                // This window is TopMost, so that is switched off while the modal dialog is open
                // and restored afterwards.
                bool stayTop = TopMost;
                TopMost = false;
                createForm.ShowDialog();
                TopMost = stayTop;
                UpdateView();
                UpdateTree();
            }
        }

        /// <summary>
        /// Sends the selected entities to the view only when m_bNotify was set at load.
        /// </summary>
        private void NotifyOwnerSelectionChanged()
        {     
            if (!m_bNotify)
                return;

            if (m_view == null || m_selection == null)
                return;

            IEnumerable<IEntity_DG> selected = SelectedEntities;

            m_view.OnNotifySelectionChanged(selected.ToDgArray(m_model));
        }

        /// <summary>
        /// Removes every entity and empties the tree directly instead of rebuilding it from the
        /// model.
        /// </summary>
        private void OnActionClearAll(object sender, System.EventArgs e)
        {
            m_model.RemoveAll(false);
            UpdateView();
            ClearSelection();
            ModelTreeView.Nodes.Clear();
        }

    }
}
