namespace ELBEZO
{
    partial class NorteZo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renderSurface = new System.Windows.Forms.ToolStripMenuItem();
            this.renderWireFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.showGlobalFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.launchModelExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.saveModelAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miView = new System.Windows.Forms.ToolStripMenuItem();
            this.launchFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.showNormals = new System.Windows.Forms.ToolStripMenuItem();
            this.launchGridOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.viewReset = new System.Windows.Forms.ToolStripMenuItem();
            this.viewResetOrientation = new System.Windows.Forms.ToolStripMenuItem();
            this.viewFit = new System.Windows.Forms.ToolStripMenuItem();
            this.launchBirdsEyeView = new System.Windows.Forms.ToolStripMenuItem();
            this.viewPerspective = new System.Windows.Forms.ToolStripMenuItem();
            this.shadowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsAddDistance = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsAddPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsAddAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsModify = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.styleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsStyleTransient = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsStylePersistent = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.selectVertices = new System.Windows.Forms.ToolStripMenuItem();
            this.selectEdges = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFaces = new System.Windows.Forms.ToolStripMenuItem();
            this.selectEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.editModify = new System.Windows.Forms.ToolStripMenuItem();
            this.editNewOverlay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renderSurface,
            this.renderWireFrame,
            this.toolStripMenuItem1,
            this.showGlobalFrame,
            this.launchModelExplorer,
            this.saveModelAs,
            this.miView,
            this.miMeasurements,
            this.miEdit,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(181, 236);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnMenuOpening);
            // 
            // renderSurface
            // 
            this.renderSurface.Name = "renderSurface";
            this.renderSurface.Size = new System.Drawing.Size(180, 22);
            this.renderSurface.Text = "Surface";
            this.renderSurface.Click += new System.EventHandler(this.OnMenuSurface);
            // 
            // renderWireFrame
            // 
            this.renderWireFrame.Name = "renderWireFrame";
            this.renderWireFrame.Size = new System.Drawing.Size(180, 22);
            this.renderWireFrame.Text = "Wire Frame";
            this.renderWireFrame.Click += new System.EventHandler(this.OnMenuWireFrame);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // showGlobalFrame
            // 
            this.showGlobalFrame.Name = "showGlobalFrame";
            this.showGlobalFrame.Size = new System.Drawing.Size(180, 22);
            this.showGlobalFrame.Text = "Global Frame";
            this.showGlobalFrame.Click += new System.EventHandler(this.OnGlobalFrame);
            // 
            // launchModelExplorer
            // 
            this.launchModelExplorer.Name = "launchModelExplorer";
            this.launchModelExplorer.Size = new System.Drawing.Size(180, 22);
            this.launchModelExplorer.Text = "Model Explorer";
            this.launchModelExplorer.Click += new System.EventHandler(this.OnModelExplorer);
            // 
            // saveModelAs
            // 
            this.saveModelAs.Name = "saveModelAs";
            this.saveModelAs.Size = new System.Drawing.Size(180, 22);
            this.saveModelAs.Text = "Save Model As";
            this.saveModelAs.Click += new System.EventHandler(this.OnMenuSaveAs);
            // 
            // miView
            // 
            this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.launchFullScreen,
            this.showNormals,
            this.launchGridOptions,
            this.viewReset,
            this.viewResetOrientation,
            this.viewFit,
            this.launchBirdsEyeView,
            this.viewPerspective,
            this.shadowsToolStripMenuItem});
            this.miView.Name = "miView";
            this.miView.Size = new System.Drawing.Size(180, 22);
            this.miView.Text = "View";
            // 
            // launchFullScreen
            // 
            this.launchFullScreen.Name = "launchFullScreen";
            this.launchFullScreen.Size = new System.Drawing.Size(180, 22);
            this.launchFullScreen.Text = "Full Screen";
            this.launchFullScreen.Click += new System.EventHandler(this.OnMenuFullScreen);
            // 
            // showNormals
            // 
            this.showNormals.Name = "showNormals";
            this.showNormals.Size = new System.Drawing.Size(180, 22);
            this.showNormals.Text = "Normals";
            this.showNormals.Click += new System.EventHandler(this.OnMenuNormals);
            // 
            // launchGridOptions
            // 
            this.launchGridOptions.Name = "launchGridOptions";
            this.launchGridOptions.Size = new System.Drawing.Size(180, 22);
            this.launchGridOptions.Text = "&Grid (+Ctrl)";
            this.launchGridOptions.Click += new System.EventHandler(this.OnMenuGrid);
            // 
            // viewReset
            // 
            this.viewReset.Name = "viewReset";
            this.viewReset.Size = new System.Drawing.Size(180, 22);
            this.viewReset.Text = "Reset";
            this.viewReset.Click += new System.EventHandler(this.OnMenuViewReset);
            // 
            // viewResetOrientation
            // 
            this.viewResetOrientation.Name = "viewResetOrientation";
            this.viewResetOrientation.Size = new System.Drawing.Size(180, 22);
            this.viewResetOrientation.Text = "Reset Orientation";
            this.viewResetOrientation.Click += new System.EventHandler(this.OnMenuViewResetOrientation);
            // 
            // viewFit
            // 
            this.viewFit.Name = "viewFit";
            this.viewFit.Size = new System.Drawing.Size(180, 22);
            this.viewFit.Text = "Fit";
            this.viewFit.Click += new System.EventHandler(this.OnMenuViewFit);
            // 
            // launchBirdsEyeView
            // 
            this.launchBirdsEyeView.Name = "launchBirdsEyeView";
            this.launchBirdsEyeView.Size = new System.Drawing.Size(180, 22);
            this.launchBirdsEyeView.Text = "&Birds Eye";
            this.launchBirdsEyeView.Click += new System.EventHandler(this.OnMenuViewBirdsEye);
            // 
            // viewPerspective
            // 
            this.viewPerspective.Name = "viewPerspective";
            this.viewPerspective.Size = new System.Drawing.Size(180, 22);
            this.viewPerspective.Text = "&Perspective";
            this.viewPerspective.Click += new System.EventHandler(this.OnMenuViewPerspective);
            // 
            // shadowsToolStripMenuItem
            // 
            this.shadowsToolStripMenuItem.Name = "shadowsToolStripMenuItem";
            this.shadowsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.shadowsToolStripMenuItem.Text = "Shadows";
            this.shadowsToolStripMenuItem.Click += new System.EventHandler(this.OnShadows);
            // 
            // miMeasurements
            // 
            this.miMeasurements.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.measurementsModify,
            this.measurementsDelete,
            this.measurementsDeleteAll,
            this.styleToolStripMenuItem});
            this.miMeasurements.Name = "miMeasurements";
            this.miMeasurements.Size = new System.Drawing.Size(180, 22);
            this.miMeasurements.Text = "Measurements";
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurementsAddDistance,
            this.measurementsAddPoint,
            this.measurementsAddAngle});
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.addToolStripMenuItem.Text = "Add";
            // 
            // measurementsAddDistance
            // 
            this.measurementsAddDistance.Name = "measurementsAddDistance";
            this.measurementsAddDistance.Size = new System.Drawing.Size(143, 22);
            this.measurementsAddDistance.Text = "Distance";
            this.measurementsAddDistance.Click += new System.EventHandler(this.OnMenuMeasurementsAddDistance);
            // 
            // measurementsAddPoint
            // 
            this.measurementsAddPoint.Name = "measurementsAddPoint";
            this.measurementsAddPoint.Size = new System.Drawing.Size(143, 22);
            this.measurementsAddPoint.Text = "Point";
            this.measurementsAddPoint.Click += new System.EventHandler(this.OnMenuMeasurementsAddPoint);
            // 
            // measurementsAddAngle
            // 
            this.measurementsAddAngle.Name = "measurementsAddAngle";
            this.measurementsAddAngle.Size = new System.Drawing.Size(143, 22);
            this.measurementsAddAngle.Text = "Angle (+Ctrl)";
            this.measurementsAddAngle.Click += new System.EventHandler(this.OnMenuMeasurementsAddAngle);
            // 
            // measurementsModify
            // 
            this.measurementsModify.Name = "measurementsModify";
            this.measurementsModify.Size = new System.Drawing.Size(124, 22);
            this.measurementsModify.Text = "Modify";
            this.measurementsModify.Click += new System.EventHandler(this.OnMenuMeasurementsModify);
            // 
            // measurementsDelete
            // 
            this.measurementsDelete.Name = "measurementsDelete";
            this.measurementsDelete.Size = new System.Drawing.Size(124, 22);
            this.measurementsDelete.Text = "Delete";
            this.measurementsDelete.Click += new System.EventHandler(this.OnMenuMeasurementsDelete);
            // 
            // measurementsDeleteAll
            // 
            this.measurementsDeleteAll.Name = "measurementsDeleteAll";
            this.measurementsDeleteAll.Size = new System.Drawing.Size(124, 22);
            this.measurementsDeleteAll.Text = "Delete All";
            this.measurementsDeleteAll.Click += new System.EventHandler(this.OnMenuMeasurementsDeleteAll);
            // 
            // styleToolStripMenuItem
            // 
            this.styleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurementsStyleTransient,
            this.measurementsStylePersistent});
            this.styleToolStripMenuItem.Name = "styleToolStripMenuItem";
            this.styleToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.styleToolStripMenuItem.Text = "Style";
            // 
            // measurementsStyleTransient
            // 
            this.measurementsStyleTransient.Name = "measurementsStyleTransient";
            this.measurementsStyleTransient.Size = new System.Drawing.Size(125, 22);
            this.measurementsStyleTransient.Text = "Transient";
            this.measurementsStyleTransient.Click += new System.EventHandler(this.OnMenuMeasurementsStyleTransient);
            // 
            // measurementsStylePersistent
            // 
            this.measurementsStylePersistent.Name = "measurementsStylePersistent";
            this.measurementsStylePersistent.Size = new System.Drawing.Size(125, 22);
            this.measurementsStylePersistent.Text = "Persistent";
            this.measurementsStylePersistent.Click += new System.EventHandler(this.OnMenuMeasurementsStylePersistent);
            // 
            // miEdit
            // 
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelect,
            this.editModify,
            this.editNewOverlay});
            this.miEdit.Name = "miEdit";
            this.miEdit.Size = new System.Drawing.Size(180, 22);
            this.miEdit.Text = "Edit";
            // 
            // miSelect
            // 
            this.miSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectVertices,
            this.selectEdges,
            this.selectFaces,
            this.selectEntities});
            this.miSelect.Name = "miSelect";
            this.miSelect.Size = new System.Drawing.Size(141, 22);
            this.miSelect.Text = "Select";
            // 
            // selectVertices
            // 
            this.selectVertices.Name = "selectVertices";
            this.selectVertices.Size = new System.Drawing.Size(114, 22);
            this.selectVertices.Text = "Vertices";
            this.selectVertices.Click += new System.EventHandler(this.OnMenuSelectVertices);
            // 
            // selectEdges
            // 
            this.selectEdges.Name = "selectEdges";
            this.selectEdges.Size = new System.Drawing.Size(114, 22);
            this.selectEdges.Text = "Edges";
            this.selectEdges.Click += new System.EventHandler(this.OnMenuSelectEdges);
            // 
            // selectFaces
            // 
            this.selectFaces.Name = "selectFaces";
            this.selectFaces.Size = new System.Drawing.Size(114, 22);
            this.selectFaces.Text = "Faces";
            this.selectFaces.Click += new System.EventHandler(this.OnMenuSelectFaces);
            // 
            // selectEntities
            // 
            this.selectEntities.Name = "selectEntities";
            this.selectEntities.Size = new System.Drawing.Size(114, 22);
            this.selectEntities.Text = "Entities";
            this.selectEntities.Click += new System.EventHandler(this.OnMenuSelectEntities);
            // 
            // editModify
            // 
            this.editModify.Name = "editModify";
            this.editModify.Size = new System.Drawing.Size(141, 22);
            this.editModify.Text = "Modify";
            this.editModify.Click += new System.EventHandler(this.OnMenuEditModify);
            // 
            // editNewOverlay
            // 
            this.editNewOverlay.Name = "editNewOverlay";
            this.editNewOverlay.Size = new System.Drawing.Size(141, 22);
            this.editNewOverlay.Text = "New Overlay";
            this.editNewOverlay.Click += new System.EventHandler(this.OnMenuNewOverlay);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnMenuAbout);
            // 
            // NorteZo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ContextMenuStrip = this.contextMenu;
            this.Name = "NorteZo";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.OnLoad);
            this.BackColorChanged += new System.EventHandler(this.OnBackColorChanged);
            this.SizeChanged += new System.EventHandler(this.OnSize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnChar);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem renderSurface;
        private System.Windows.Forms.ToolStripMenuItem renderWireFrame;
        private System.Windows.Forms.ToolStripMenuItem showGlobalFrame;
        private System.Windows.Forms.ToolStripMenuItem launchModelExplorer;
        private System.Windows.Forms.ToolStripMenuItem saveModelAs;
        private System.Windows.Forms.ToolStripMenuItem miView;
        private System.Windows.Forms.ToolStripMenuItem launchFullScreen;
        private System.Windows.Forms.ToolStripMenuItem showNormals;
        private System.Windows.Forms.ToolStripMenuItem launchGridOptions;
        private System.Windows.Forms.ToolStripMenuItem viewReset;
        private System.Windows.Forms.ToolStripMenuItem viewResetOrientation;
        private System.Windows.Forms.ToolStripMenuItem viewFit;
        private System.Windows.Forms.ToolStripMenuItem launchBirdsEyeView;
        private System.Windows.Forms.ToolStripMenuItem viewPerspective;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miSelect;
        private System.Windows.Forms.ToolStripMenuItem selectVertices;
        private System.Windows.Forms.ToolStripMenuItem selectEdges;
        private System.Windows.Forms.ToolStripMenuItem selectFaces;
        private System.Windows.Forms.ToolStripMenuItem selectEntities;
        private System.Windows.Forms.ToolStripMenuItem editModify;
        private System.Windows.Forms.ToolStripMenuItem editNewOverlay;
        private System.Windows.Forms.ToolStripMenuItem miMeasurements;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measurementsModify;
        private System.Windows.Forms.ToolStripMenuItem measurementsDelete;
        private System.Windows.Forms.ToolStripMenuItem measurementsDeleteAll;
        private System.Windows.Forms.ToolStripMenuItem styleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measurementsStyleTransient;
        private System.Windows.Forms.ToolStripMenuItem measurementsStylePersistent;
        private System.Windows.Forms.ToolStripMenuItem measurementsAddDistance;
        private System.Windows.Forms.ToolStripMenuItem measurementsAddPoint;
        private System.Windows.Forms.ToolStripMenuItem measurementsAddAngle;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shadowsToolStripMenuItem;
    }
}
