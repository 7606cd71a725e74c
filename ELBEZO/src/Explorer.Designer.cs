namespace ELBEZO
{
    partial class Explorer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Explorer));
            this.TreeViewAndControlsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ModelTreeView = new System.Windows.Forms.TreeView();
            this.ModelExplorerTreeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.EntityControlsGroupBox = new System.Windows.Forms.GroupBox();
            this.btnPosition = new System.Windows.Forms.Button();
            this.bnDown = new System.Windows.Forms.Button();
            this.bnUp = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblGeomTypeValue = new System.Windows.Forms.Label();
            this.lblChangePosition = new System.Windows.Forms.Label();
            this.bnGoTo = new System.Windows.Forms.Button();
            this.bnSetCurrent = new System.Windows.Forms.Button();
            this.cbShowLocalFrame = new System.Windows.Forms.CheckBox();
            this.cbVisible = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblGeomType = new System.Windows.Forms.Label();
            this.mExplorerMenu = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joinToCurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subtractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newObjectMainMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miActionClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditPolygonPanelImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewAndControlsSplitContainer)).BeginInit();
            this.TreeViewAndControlsSplitContainer.Panel1.SuspendLayout();
            this.TreeViewAndControlsSplitContainer.Panel2.SuspendLayout();
            this.TreeViewAndControlsSplitContainer.SuspendLayout();
            this.EntityControlsGroupBox.SuspendLayout();
            this.mExplorerMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TreeViewAndControlsSplitContainer
            // 
            this.TreeViewAndControlsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewAndControlsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.TreeViewAndControlsSplitContainer.Location = new System.Drawing.Point(0, 24);
            this.TreeViewAndControlsSplitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.TreeViewAndControlsSplitContainer.Name = "TreeViewAndControlsSplitContainer";
            // 
            // TreeViewAndControlsSplitContainer.Panel1
            // 
            this.TreeViewAndControlsSplitContainer.Panel1.Controls.Add(this.ModelTreeView);
            this.TreeViewAndControlsSplitContainer.Panel1MinSize = 150;
            // 
            // TreeViewAndControlsSplitContainer.Panel2
            // 
            this.TreeViewAndControlsSplitContainer.Panel2.Controls.Add(this.EntityControlsGroupBox);
            this.TreeViewAndControlsSplitContainer.Size = new System.Drawing.Size(600, 386);
            this.TreeViewAndControlsSplitContainer.SplitterDistance = 161;
            this.TreeViewAndControlsSplitContainer.SplitterWidth = 9;
            this.TreeViewAndControlsSplitContainer.TabIndex = 1;
            // 
            // ModelTreeView
            // 
            this.ModelTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ModelTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ModelTreeView.ImageIndex = 0;
            this.ModelTreeView.ImageList = this.ModelExplorerTreeViewImageList;
            this.ModelTreeView.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ModelTreeView.Location = new System.Drawing.Point(0, 0);
            this.ModelTreeView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ModelTreeView.Name = "ModelTreeView";
            this.ModelTreeView.SelectedImageIndex = 0;
            this.ModelTreeView.ShowNodeToolTips = true;
            this.ModelTreeView.Size = new System.Drawing.Size(161, 384);
            this.ModelTreeView.TabIndex = 0;
            this.ModelTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnModelTreeViewBeforeSelect);
            this.ModelTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnModelTreeViewAfterSelect);
            this.ModelTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnModelTreeViewKeyDown);
            // 
            // ModelExplorerTreeViewImageList
            // 
            this.ModelExplorerTreeViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ModelExplorerTreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ModelExplorerTreeViewImageList.ImageStream")));
            this.ModelExplorerTreeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(0, "3DSection.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(1, "3DSectionCurrent.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(2, "SOR.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(3, "SORSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(4, "Mesh.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(5, "MeshSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(6, "pointArray.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(7, "pointArraySelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(8, "label.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(9, "label.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(10, "line.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(11, "lineSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(12, "ViewPoint.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(13, "ViewPointSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(14, "line.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(15, "lineSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(16, "Overlay.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(17, "OverlaySel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(18, "Measure.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(19, "MeasureSel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(20, "Occ.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(21, "OccSel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(22, "BRepTextSect.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(23, "BRepTextSect_Sel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(24, "BRepCharSect.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(25, "BRepCharSect_Sel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(26, "SmartLabel.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(27, "SmartLabelSelected.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(28, "KcBRep.bmp");
            this.ModelExplorerTreeViewImageList.Images.SetKeyName(29, "KcBRepCurrent.bmp");
            // 
            // EntityControlsGroupBox
            // 
            this.EntityControlsGroupBox.Controls.Add(this.btnPosition);
            this.EntityControlsGroupBox.Controls.Add(this.bnDown);
            this.EntityControlsGroupBox.Controls.Add(this.bnUp);
            this.EntityControlsGroupBox.Controls.Add(this.tbName);
            this.EntityControlsGroupBox.Controls.Add(this.lblGeomTypeValue);
            this.EntityControlsGroupBox.Controls.Add(this.lblChangePosition);
            this.EntityControlsGroupBox.Controls.Add(this.bnGoTo);
            this.EntityControlsGroupBox.Controls.Add(this.bnSetCurrent);
            this.EntityControlsGroupBox.Controls.Add(this.cbShowLocalFrame);
            this.EntityControlsGroupBox.Controls.Add(this.cbVisible);
            this.EntityControlsGroupBox.Controls.Add(this.lblName);
            this.EntityControlsGroupBox.Controls.Add(this.lblGeomType);
            this.EntityControlsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EntityControlsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.EntityControlsGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.EntityControlsGroupBox.Name = "EntityControlsGroupBox";
            this.EntityControlsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.EntityControlsGroupBox.Size = new System.Drawing.Size(430, 386);
            this.EntityControlsGroupBox.TabIndex = 0;
            this.EntityControlsGroupBox.TabStop = false;
            this.EntityControlsGroupBox.Text = "Selected Entity";
            // 
            // btnPosition
            // 
            this.btnPosition.Location = new System.Drawing.Point(19, 340);
            this.btnPosition.Margin = new System.Windows.Forms.Padding(2);
            this.btnPosition.Name = "btnPosition";
            this.btnPosition.Size = new System.Drawing.Size(292, 32);
            this.btnPosition.TabIndex = 14;
            this.btnPosition.Text = "Position and Orientation";
            this.btnPosition.UseVisualStyleBackColor = true;
            this.btnPosition.Click += new System.EventHandler(this.OnLocation);
            // 
            // bnDown
            // 
            this.bnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bnDown.Image = ((System.Drawing.Image)(resources.GetObject("bnDown.Image")));
            this.bnDown.Location = new System.Drawing.Point(19, 284);
            this.bnDown.Margin = new System.Windows.Forms.Padding(2);
            this.bnDown.Name = "bnDown";
            this.bnDown.Size = new System.Drawing.Size(34, 28);
            this.bnDown.TabIndex = 6;
            this.bnDown.UseVisualStyleBackColor = true;
            this.bnDown.Click += new System.EventHandler(this.OnMoveDown);
            // 
            // bnUp
            // 
            this.bnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bnUp.Image = ((System.Drawing.Image)(resources.GetObject("bnUp.Image")));
            this.bnUp.Location = new System.Drawing.Point(19, 250);
            this.bnUp.Margin = new System.Windows.Forms.Padding(2);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new System.Drawing.Size(34, 28);
            this.bnUp.TabIndex = 5;
            this.bnUp.UseVisualStyleBackColor = true;
            this.bnUp.Click += new System.EventHandler(this.OnMoveUp);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(128, 62);
            this.tbName.Margin = new System.Windows.Forms.Padding(2);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(178, 23);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNameKeyPress);
            this.tbName.Leave += new System.EventHandler(this.OnNameLeave);
            // 
            // lblGeomTypeValue
            // 
            this.lblGeomTypeValue.AutoSize = true;
            this.lblGeomTypeValue.Location = new System.Drawing.Point(128, 30);
            this.lblGeomTypeValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGeomTypeValue.Name = "lblGeomTypeValue";
            this.lblGeomTypeValue.Size = new System.Drawing.Size(112, 15);
            this.lblGeomTypeValue.TabIndex = 11;
            this.lblGeomTypeValue.Text = "GeometryTypeValue";
            // 
            // lblChangePosition
            // 
            this.lblChangePosition.AutoSize = true;
            this.lblChangePosition.Location = new System.Drawing.Point(64, 272);
            this.lblChangePosition.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChangePosition.Name = "lblChangePosition";
            this.lblChangePosition.Size = new System.Drawing.Size(94, 15);
            this.lblChangePosition.TabIndex = 9;
            this.lblChangePosition.Text = "Change Position";
            // 
            // bnGoTo
            // 
            this.bnGoTo.Location = new System.Drawing.Point(168, 201);
            this.bnGoTo.Margin = new System.Windows.Forms.Padding(2);
            this.bnGoTo.Name = "bnGoTo";
            this.bnGoTo.Size = new System.Drawing.Size(142, 37);
            this.bnGoTo.TabIndex = 4;
            this.bnGoTo.Text = "Go To";
            this.bnGoTo.UseVisualStyleBackColor = true;
            this.bnGoTo.Click += new System.EventHandler(this.OnGoTo);
            // 
            // bnSetCurrent
            // 
            this.bnSetCurrent.Location = new System.Drawing.Point(19, 201);
            this.bnSetCurrent.Margin = new System.Windows.Forms.Padding(2);
            this.bnSetCurrent.Name = "bnSetCurrent";
            this.bnSetCurrent.Size = new System.Drawing.Size(142, 37);
            this.bnSetCurrent.TabIndex = 3;
            this.bnSetCurrent.Text = "Set Current";
            this.bnSetCurrent.UseVisualStyleBackColor = true;
            this.bnSetCurrent.Click += new System.EventHandler(this.OnSetCurrent);
            // 
            // cbShowLocalFrame
            // 
            this.cbShowLocalFrame.AutoSize = true;
            this.cbShowLocalFrame.Location = new System.Drawing.Point(132, 107);
            this.cbShowLocalFrame.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowLocalFrame.Name = "cbShowLocalFrame";
            this.cbShowLocalFrame.Size = new System.Drawing.Size(122, 19);
            this.cbShowLocalFrame.TabIndex = 2;
            this.cbShowLocalFrame.Text = "Show Local Frame";
            this.cbShowLocalFrame.UseVisualStyleBackColor = true;
            this.cbShowLocalFrame.CheckedChanged += new System.EventHandler(this.OnShowLocalFrame);
            // 
            // cbVisible
            // 
            this.cbVisible.AutoSize = true;
            this.cbVisible.Location = new System.Drawing.Point(19, 107);
            this.cbVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cbVisible.Name = "cbVisible";
            this.cbVisible.Size = new System.Drawing.Size(60, 19);
            this.cbVisible.TabIndex = 1;
            this.cbVisible.Text = "Visible";
            this.cbVisible.UseVisualStyleBackColor = true;
            this.cbVisible.CheckedChanged += new System.EventHandler(this.OnChangeVisibility);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 66);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 15);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            // 
            // lblGeomType
            // 
            this.lblGeomType.AutoSize = true;
            this.lblGeomType.Location = new System.Drawing.Point(15, 30);
            this.lblGeomType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGeomType.Name = "lblGeomType";
            this.lblGeomType.Size = new System.Drawing.Size(90, 15);
            this.lblGeomType.TabIndex = 1;
            this.lblGeomType.Text = "Geometry Type:";
            // 
            // mExplorerMenu
            // 
            this.mExplorerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.viewToolStripMenuItem});
            this.mExplorerMenu.Location = new System.Drawing.Point(0, 0);
            this.mExplorerMenu.Name = "mExplorerMenu";
            this.mExplorerMenu.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.mExplorerMenu.Size = new System.Drawing.Size(600, 24);
            this.mExplorerMenu.TabIndex = 2;
            this.mExplorerMenu.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.detachToolStripMenuItem,
            this.joinToolStripMenuItem,
            this.joinToCurToolStripMenuItem,
            this.subtractToolStripMenuItem,
            this.replicateToolStripMenuItem,
            this.toolStripSeparator1,
            this.newObjectMainMnuItem,
            this.miActionClearAll});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(54, 20);
            this.toolStripMenuItem1.Text = "Action";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.OnDelete);
            // 
            // detachToolStripMenuItem
            // 
            this.detachToolStripMenuItem.Name = "detachToolStripMenuItem";
            this.detachToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.detachToolStripMenuItem.Text = "Detach";
            this.detachToolStripMenuItem.Click += new System.EventHandler(this.OnDetach);
            // 
            // joinToolStripMenuItem
            // 
            this.joinToolStripMenuItem.Name = "joinToolStripMenuItem";
            this.joinToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.joinToolStripMenuItem.Text = "Join";
            this.joinToolStripMenuItem.Click += new System.EventHandler(this.OnActionJoin);
            // 
            // joinToCurToolStripMenuItem
            // 
            this.joinToCurToolStripMenuItem.Name = "joinToCurToolStripMenuItem";
            this.joinToCurToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.joinToCurToolStripMenuItem.Text = "Join to cur";
            this.joinToCurToolStripMenuItem.Click += new System.EventHandler(this.OnActionJoinToCurrent);
            // 
            // subtractToolStripMenuItem
            // 
            this.subtractToolStripMenuItem.Name = "subtractToolStripMenuItem";
            this.subtractToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.subtractToolStripMenuItem.Text = "Subtract";
            this.subtractToolStripMenuItem.Click += new System.EventHandler(this.OnActionSubtract);
            // 
            // replicateToolStripMenuItem
            // 
            this.replicateToolStripMenuItem.Name = "replicateToolStripMenuItem";
            this.replicateToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.replicateToolStripMenuItem.Text = "Clone";
            this.replicateToolStripMenuItem.Click += new System.EventHandler(this.OnActionReplicate);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // newObjectMainMnuItem
            // 
            this.newObjectMainMnuItem.Name = "newObjectMainMnuItem";
            this.newObjectMainMnuItem.Size = new System.Drawing.Size(136, 22);
            this.newObjectMainMnuItem.Text = "New Object";
            this.newObjectMainMnuItem.Click += new System.EventHandler(this.OnNewObject);
            // 
            // miActionClearAll
            // 
            this.miActionClearAll.Name = "miActionClearAll";
            this.miActionClearAll.Size = new System.Drawing.Size(136, 22);
            this.miActionClearAll.Text = "Clear All";
            this.miActionClearAll.Visible = false;
            this.miActionClearAll.Click += new System.EventHandler(this.OnActionClearAll);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearSelectionToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItem3.Text = "Selection";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.OnSelectAll);
            // 
            // clearSelectionToolStripMenuItem
            // 
            this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
            this.clearSelectionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.clearSelectionToolStripMenuItem.Text = "Clear Selection";
            this.clearSelectionToolStripMenuItem.Click += new System.EventHandler(this.OnClearSelection);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideAllToolStripMenuItem,
            this.showAllToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // hideAllToolStripMenuItem
            // 
            this.hideAllToolStripMenuItem.Name = "hideAllToolStripMenuItem";
            this.hideAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.hideAllToolStripMenuItem.Text = "Hide All";
            this.hideAllToolStripMenuItem.Click += new System.EventHandler(this.OnHideAll);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.OnShowAll);
            // 
            // EditPolygonPanelImageList
            // 
            this.EditPolygonPanelImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.EditPolygonPanelImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("EditPolygonPanelImageList.ImageStream")));
            this.EditPolygonPanelImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.EditPolygonPanelImageList.Images.SetKeyName(0, "EditPolygon_AddVertex.png");
            this.EditPolygonPanelImageList.Images.SetKeyName(1, "EditPolygon_DeleteVertex.png");
            // 
            // Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(600, 410);
            this.Controls.Add(this.TreeViewAndControlsSplitContainer);
            this.Controls.Add(this.mExplorerMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(361, 235);
            this.Name = "Explorer";
            this.Text = "Model Explorer";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.TreeViewAndControlsSplitContainer.Panel1.ResumeLayout(false);
            this.TreeViewAndControlsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewAndControlsSplitContainer)).EndInit();
            this.TreeViewAndControlsSplitContainer.ResumeLayout(false);
            this.EntityControlsGroupBox.ResumeLayout(false);
            this.EntityControlsGroupBox.PerformLayout();
            this.mExplorerMenu.ResumeLayout(false);
            this.mExplorerMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer TreeViewAndControlsSplitContainer;
        private System.Windows.Forms.TreeView ModelTreeView;
        private System.Windows.Forms.MenuStrip mExplorerMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detachToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem joinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem joinToCurToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem subtractToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replicateToolStripMenuItem;
        private System.Windows.Forms.GroupBox EntityControlsGroupBox;
        private System.Windows.Forms.Button bnGoTo;
        private System.Windows.Forms.Button bnSetCurrent;
        private System.Windows.Forms.CheckBox cbShowLocalFrame;
        private System.Windows.Forms.CheckBox cbVisible;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblGeomType;
        private System.Windows.Forms.Label lblChangePosition;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblGeomTypeValue;
        private System.Windows.Forms.Button bnDown;
        private System.Windows.Forms.Button bnUp;
        private System.Windows.Forms.ImageList ModelExplorerTreeViewImageList;
        private System.Windows.Forms.Button btnPosition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem newObjectMainMnuItem;
        public System.Windows.Forms.ImageList EditPolygonPanelImageList;
        private System.Windows.Forms.ToolStripMenuItem miActionClearAll;
    }
}
