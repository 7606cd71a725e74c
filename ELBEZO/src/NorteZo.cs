/*
 * Hosts a modeling engine, reached through DgPiAdaptorNet, inside a WinForms UserControl. In
 * design mode it never starts the engine, ignores mouse input and paints a preview through
 * DesignModePainter. At run time OnLoad calls Init, which binds the adaptor to the window handle,
 * pushes the design-time property values into it and attaches an EventManagerN10 that registers
 * static callbacks with the adaptor's native pointer. The public properties keep a design-time
 * copy and forward to the adaptor once m_bSetupOK is set. Context-menu clicks first raise
 * MenuEvent, which handlers may cancel, and engine callbacks come back through EventManagerN10 as
 * CurrentEntitySetChanged, Selection and TeltaliaMisc events or menu and back-color updates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace ELBEZO
{
    [DisplayName("DG Kernel Control .NET v10.0"), Description("3D modeling and computing component."), ToolboxItem(true), ToolboxBitmap(typeof(NorteZo), "NorteZo.bmp")]
    public partial class NorteZo : UserControl
    {
        /// <summary>
        /// Becomes true only at the end of Init. Until then the property getters and setters work
        /// on the *Design fields, and OnPaint draws nothing at run time.
        /// </summary>
        bool m_bSetupOK;
        /// <summary>
        /// May be empty, rooted, relative, or start with the &lt;EXEPATH&gt; or &lt;OCXPATH&gt;
        /// marker; GetModelPath resolves it for the design-time preview.
        /// </summary>
        string m_strModelPathDesign;// store the property between two designer load
        bool m_bRenderSolidDesign;
        bool m_bShowGlobalAxesDesign;
        bool m_bShadowsEnabledDesign;
        /// <summary>
        /// Created by Init. OnLoad skips Init in design mode, so it stays null there, which is why
        /// most public members and handlers check it before use.
        /// </summary>
        DgPiAdaptorNet m_adaptor;
        /// <summary>
        /// Created in Init after adaptor Setup; OnModelExplorer also uses it to register the
        /// explorer callback.
        /// </summary>
        EventManagerN10 m_eventMgr;
        /// <summary>
        /// Built lazily by GetPainter for design-time painting and dropped by OnSize so the next
        /// paint starts fresh at the new size.
        /// </summary>
        DesignModePainter m_painter;
        /// <summary>
        /// Cache for IsDesignModeDg; Unknown means DesignMode has not been read yet.
        /// </summary>
        ThreeState_DG m_eDesignMode = ThreeState_DG.Unknown;

        /// <summary>
        /// The design fields start as an empty path, solid rendering, no global axes and no
        /// shadows. Property setters called after construction only touch these fields until Init
        /// has run.
        /// </summary>
        public NorteZo()
        {
            m_strModelPathDesign = string.Empty;
            m_bRenderSolidDesign = true;
            m_bShowGlobalAxesDesign = false;
            m_bShadowsEnabledDesign = false;

            // Runs before InitializeComponent; DynaModuleNorteZo.GetBinPath later supplies the
            // module folder used by Init and GetModelPath.
            DynaModuleNorteZo.Setup();
            InitializeComponent();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // In design mode the engine is never started, so the control stays a painted preview.
            if (IsDesignModeDg())
            {
                return;
            }
            Init();
        }

        /// <summary>
        /// The order matters. First the adaptor is created, then it is told the design mode and
        /// bound to the window. Next the stored properties are pushed, the callbacks are
        /// registered, and last the control is marked ready. A second call returns at once through
        /// the m_bSetupOK guard.
        /// </summary>
        private void Init()
        {
            if (m_bSetupOK)
            {
                return;
            }
            // An adaptor that already exists is reused rather than replaced.
            if (m_adaptor == null)
            {
                m_adaptor = new DgPiAdaptorNet();
            }

            // The cached design-mode flag is passed before Setup, so the adaptor knows it while
            // initializing.
            m_adaptor.SetDesignMode(IsDesignModeDg());

            string modulesPath = DynaModuleNorteZo.GetBinPath();
            // Setup needs the control's window handle. Reading Handle creates the handle if it
            // does not exist yet.
            m_adaptor.Setup(this.Handle, modulesPath);
            // This must come after Setup. It hands over the values the property setters kept in
            // the *Design fields while m_bSetupOK was still false.
            StoreDesignProperties();

            // Attaching registers the native callbacks for this adaptor's pointer, so engine
            // events can reach this control from here on.
            m_eventMgr = new EventManagerN10(this);
            m_eventMgr.AttachAdaptor(m_adaptor);

            // Set last, so getters start reading the engine only once Setup, the pushed properties
            // and the callbacks are all in place.
            m_bSetupOK = true;
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (IsDesignModeDg())
            {
                // Exceptions from the preview painter are swallowed, so a failing preview leaves
                // the surface unpainted instead of escaping into the designer.
                try
                {
                    GetPainter().OnPaint(e.Graphics);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // At run time nothing is drawn until Init has finished and an adaptor exists.
                if (m_bSetupOK & m_adaptor != null)
                {
                    m_adaptor.Draw();
                }
            }
        }

        /// <summary>
        /// Copies every preview setting (render mode, axes, back color, pixel size and resolved
        /// model path) into the painter on each call. The preview therefore follows the current
        /// properties and bounds even after the painter was recreated.
        /// </summary>
        private DesignModePainter GetPainter()
        {
            if (m_painter == null)
            {
                m_painter = new DesignModePainter();
            }
            m_painter.m_bRenderSolidDesign = this.m_bRenderSolidDesign;
            m_painter.m_bShowGlobalAxesDesign = this.m_bShowGlobalAxesDesign;
            m_painter.m_BackColor = this.BackColor;
            Rectangle bound = this.Bounds;
            m_painter.m_pxWidth = bound.Width;
            m_painter.m_pxHeight = bound.Height;
            m_painter.m_strModelPath = GetModelPath();

            return m_painter;
        }

        /// <summary>
        /// Resolution order: an empty path stays empty and a rooted path is returned unchanged.
        /// With an adaptor, the engine's own path wins. An &lt;EXEPATH&gt; path gives empty, an
        /// &lt;OCXPATH&gt; path is placed in the module folder, and any other relative path is
        /// placed under the parent of the module folder's bin segment.
        /// </summary>
        private string GetModelPath()
        {
            if (m_strModelPathDesign == string.Empty)
            {
                return string.Empty;
            }
            // For example, "D:\m\a.mdg" is returned exactly as stored.
            if (Path.IsPathRooted(m_strModelPathDesign))
            {
                return m_strModelPathDesign;
            }
            // Once an adaptor exists, a relative design path is replaced by whatever path the
            // engine reports.
            if (m_adaptor != null)
            {
                return m_adaptor.GetModelPath();
            }
            if (m_strModelPathDesign.StartsWith("<EXEPATH>"))
            {         // design time is an exe running, not supported
                return string.Empty;
            }

            // For example, "<OCXPATH>part.mdg" with a module folder of "C:\Lib\bin" loses the
            // marker and becomes "C:\Lib\bin\part.mdg".
            string OCXlocation = DynaModuleNorteZo.GetBinPath();
            string OCXflag = "<OCXPATH>";
            if (m_strModelPathDesign.StartsWith(OCXflag))
            {
                string fileName = m_strModelPathDesign.Replace(OCXflag, string.Empty);
                return Path.Combine(OCXlocation, fileName);
            }

            // The search runs on a lower-cased copy with backslashes, but the cut is made on the
            // original string, whose length is the same. For example, "C:/App/Bin/x64" becomes
            // "c:\app\bin\x64", where "\bin" is found at index 6, so "models\a.mdg" resolves to
            // "C:/App" combined with "models\a.mdg".
            int index = OCXlocation.Replace('/', '\\').ToLower().IndexOf(@"\bin");
            // When the module folder has no "\bin" segment, the preview gets no model path.
            if (index < 0)
            {
                return string.Empty;
            }
            // replace with parent folder
            return Path.Combine(OCXlocation.Substring(0, index), m_strModelPathDesign);
        }

        /// <summary>
        /// Called by Init right after adaptor Setup. It copies the four design fields and the
        /// control's current BackColor into the engine.
        /// </summary>
        private void StoreDesignProperties()
        {
            m_adaptor.SetModelPath(m_strModelPathDesign);
            m_adaptor.SetRenderSolid(m_bRenderSolidDesign);
            m_adaptor.SetShowGlobalAxes(m_bShowGlobalAxesDesign);
            m_adaptor.EnableShadows(m_bShadowsEnabledDesign);
            m_adaptor.SetBackColor(this.BackColor);

        }


        /// <summary>
        /// Reads DesignMode once and caches it, so later changes to DesignMode are not seen.
        /// </summary>
        private bool IsDesignModeDg()
        {
            if (m_eDesignMode != ThreeState_DG.Unknown)
            {
                return (m_eDesignMode == ThreeState_DG.True);
            }
            bool val = this.DesignMode;
            m_eDesignMode = val ? ThreeState_DG.True : ThreeState_DG.False;
            return val;
        }

        /// <summary>
        /// A left press reaches the engine only when an adaptor exists; otherwise it is dropped.
        /// </summary>
        private void OnLMouseDownDg(MouseEventArgs e)
        {
            if (m_adaptor != null)
            {
                m_adaptor.OnLMouseDown(e);
            }
        }

        private void OnLMouseUpDg(MouseEventArgs e)
        {
            if (m_adaptor != null)
            {
                m_adaptor.OnLMouseUp(e);
            }
        }

        /// <summary>
        /// Reached from the engine's view-type-changed callback through EventManagerN10. It swaps
        /// the context menu to match the new view type.
        /// </summary>
        private void OnViewTypeChanged()
        {
            RebuildMenu();
        }

        /// <summary>
        /// In a 3D view it restores the designer's fixed items. In a 2D view it builds new overlay
        /// items that depend on the editor state. For any other view type, or with no adaptor, the
        /// menu is left as it was.
        /// </summary>
        private void RebuildMenu()
        {
            if(m_adaptor == null)
            {
                return;
            }
            if (m_adaptor.GetViewType() == (int)ViewType_DG.e3D)
            {
                // The items added back are the same instances created in InitializeComponent, so
                // their Click handlers are still attached.
                contextMenu.Items.Clear();
                // The designer's list, as the menu was before the overlay.
                contextMenu.Items.AddRange(new ToolStripItem[] { renderSurface,
                                                                 renderWireFrame,
                                                                 toolStripMenuItem1,
                                                                 showGlobalFrame,
                                                                 launchModelExplorer,
                                                                 saveModelAs,
                                                                 miView,
                                                                 miMeasurements,
                                                                 miEdit,
                                                                 toolStripSeparator1,
                                                                 aboutToolStripMenuItem});
                contextMenu.Size = new Size(181, 208);
            }
            else if(m_adaptor.GetViewType() == (int)ViewType_DG.e2D)
            {
                // In 2D the items are recreated on every call, and the previous overlay items are
                // dropped by Clear.
                contextMenu.Items.Clear();
                // The items shown depend on editor state. An idle editor with an empty selection
                // gives New Strip and Close Loop, and an idle editor with a selection gives Delete
                // and Break. When the editor is not idle, no command items are added before the
                // separator and Exit.
                if (m_adaptor.Is(DgPiAdaptorNet.EBool.eOverlayEditorIdle))
                {
                    bool bSelectionEmpty = m_adaptor.Is(DgPiAdaptorNet.EBool.eSelectionEmpty);
                    if (bSelectionEmpty)
                    {
                            var miNewStrip = new ToolStripMenuItem();
                            miNewStrip.Name = "miNewStrip";
                            miNewStrip.Size = new Size(154, 22);
                            miNewStrip.Text = "New Strip";
                            // The Tag holds the same command number that OnOverlayMenuCommand
                            // sends for this Name. UpdateOverlayMenu reads it to ask the engine
                            // whether the item is enabled.
                            miNewStrip.Tag = 3313;
                            miNewStrip.Click += OnOverlayMenuCommand;
                            contextMenu.Items.Add(miNewStrip);
                    }
                    else
                    {
                        var miDelete = new ToolStripMenuItem();
                        miDelete.Name = "miDelete";
                        miDelete.Size = new Size(154, 22);
                        miDelete.Text = "Delete";
                        miDelete.Tag = 3307;
                        miDelete.Click += OnOverlayMenuCommand;
                        contextMenu.Items.Add(miDelete);

                        var miBreak = new ToolStripMenuItem();
                        miBreak.Name = "miBreak";
                        miBreak.Size = new Size(154, 22);
                        miBreak.Text = "Break";
                        miBreak.Tag = 3308;
                        miBreak.Click += OnOverlayMenuCommand;
                        contextMenu.Items.Add(miBreak);
                    }

                    // Close Loop is offered only with an empty selection, and it comes after New
                    // Strip.
                    if (bSelectionEmpty)
                    {
                        var miCloseLoop = new ToolStripMenuItem();
                        miCloseLoop.Name = "miCloseLoop";
                        miCloseLoop.Size = new Size(154, 22);
                        miCloseLoop.Text = "Close Loop";
                        miCloseLoop.Tag = 3309;
                        miCloseLoop.Click += OnOverlayMenuCommand;
                        contextMenu.Items.Add(miCloseLoop);
                    }
                }

                    var miExit = new ToolStripMenuItem();
                    miExit.Name = "miExit";
                    miExit.Size = new Size(154, 22);
                    miExit.Text = "Exit";
                    miExit.Tag = 3305;
                    miExit.Click += OnOverlayMenuCommand;
                    // In 2D a separator and Exit are always appended, whatever the editor state.
                    contextMenu.Items.AddRange(new ToolStripItem[]{ new ToolStripSeparator() , miExit });
            }
        }

        /// <summary>
        /// Dispatches on the item's Name rather than its Tag. Each Name sends the same number its
        /// Tag holds, always with 0 as the first argument. Names not listed are ignored.
        /// </summary>
        private void OnOverlayMenuCommand(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                if(menu != null)
                {
                    if (menu.Name == "miNewStrip")
                    {
                        m_adaptor.OnCommand(0, 3313);
                    }
                    else if (menu.Name == "miDelete")
                    {
                        m_adaptor.OnCommand(0, 3307);
                    }
                    else if (menu.Name == "miBreak")
                    {
                        m_adaptor.OnCommand(0, 3308);
                    }
                    else if (menu.Name == "miCloseLoop")
                    {
                        m_adaptor.OnCommand(0, 3309);
                    }
                    else if (menu.Name == "miExit")
                    {
                        m_adaptor.OnCommand(0, 3305);
                    }
                }
            }
        }

        /// <summary>
        /// Only acts in a 2D view. It rebuilds the overlay menu, then asks the engine about each
        /// item that has an int Tag. An item is enabled only when OnUpdateCommand returns exactly
        /// 1, so a result of 0 or 2 disables it.
        /// </summary>
        private void UpdateOverlayMenu()
        {
            if (m_adaptor.GetViewType() != (int)ViewType_DG.e2D)
                return;

            RebuildMenu();
            foreach (var item in contextMenu.Items)
            {
                // Separators are not ToolStripMenuItem, so they are skipped here and never
                // queried.
                if (item == null || !(item is ToolStripMenuItem))
                    continue;
                ToolStripMenuItem mi = item as ToolStripMenuItem;
                if(mi.Tag != null && mi.Tag is int)
                {
                    int tag = 0;
                    if(mi.Tag != null)
                    {
                        tag = (int)mi.Tag;
                    }
                    int state = m_adaptor.OnUpdateCommand(0, tag);
                    mi.Enabled = (state == 1);
                }              
            }
        }

        private void OnRMouseDownDg(MouseEventArgs e)
        {
            // In 2D the overlay menu is rebuilt and its enabled states refreshed before the right
            // press is forwarded to the engine.
            if (m_adaptor.GetViewType() == (int)ViewType_DG.e2D)
            {
                UpdateOverlayMenu();
            }
            m_adaptor.OnRMouseDown(e);
        }

        private void OnRMouseUpDg(MouseEventArgs e)
        {
            m_adaptor.OnRMouseUp(e);
        }

        public IModel_DG GetModel()
        {
            // Each call wraps the adaptor's current model in a new Model_DG; this needs an adaptor
            // to exist.
            return new Model_DG(m_adaptor.GetModel());
        }

        /// <summary>
        /// Does nothing before an adaptor exists.
        /// </summary>
        public void AttachModel(IModel_DG model)
        {
            if (m_adaptor == null)
            {
                return;
            }
            if (model == null)
            {
                // A null model detaches the current one by passing IntPtr.Zero.
                m_adaptor.AttachModel(IntPtr.Zero);
                return;
            }
            // The model must be an UnkPi so its native handle can be passed; the cast yields null
            // for any other implementation.
            var unkPi = model as UnkPi;
            m_adaptor.AttachModel(unkPi.Handle());
        }

        public IView_DG GetView()
        {
            // The view wrapper is given this control as well as the adaptor's view, and a new
            // wrapper is made on each call.
            return new View_DG(m_adaptor.GetView(), this);
        }

        public void UpdateView()
        {
            if (m_adaptor != null)
            {
                m_adaptor.UpdateView();
            }
        }

        public void UpdateDeep()
        {
            if (m_adaptor != null)
            {
                m_adaptor.UpdateDeep();
            }
        }

        /// <summary>
        /// Returns false without an adaptor; otherwise it returns the adaptor's result.
        /// </summary>
        public bool SaveAs(string modelPath)
        {
            if (m_adaptor == null)
            {
                return false;
            }
            return m_adaptor.SaveAs(modelPath);
        }

        public bool Save()
        {
            if (m_adaptor == null)
            {
                return false;
            }
            return m_adaptor.Save();
        }

        /// <summary>
        /// After setup the getter reports the engine's path. The setter always stores the value in
        /// the design field as well, so GetModelPath and the preview painter see it. The setter
        /// also marks the painter modified and repaints.
        /// </summary>
        [DefaultValue(false), Description("Path to the model file")]
        public string ModelPath
        {
            get
            {
                if (m_bSetupOK)
                {
                    return m_adaptor.GetModelPath();
                }
                return this.m_strModelPathDesign;
            }
            set
            {
                if (m_bSetupOK)
                {
                    m_adaptor.SetModelPath(value);
                }
                this.m_strModelPathDesign = value;
                if (m_painter != null)
                {
                    m_painter.m_strModelPath = m_strModelPathDesign;
                    m_painter.SetPropsModified();
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as ModelPath: the engine is read once set up, the design field is always
        /// written, and the preview painter is refreshed and repainted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool RenderSolid
        {
            get
            {
                if (m_bSetupOK)
                {
                    return m_adaptor.GetRenderSolid();
                }
                return this.m_bRenderSolidDesign;
            }
            set
            {
                if (m_bSetupOK)
                {
                    m_adaptor.SetRenderSolid(value);
                }
                this.m_bRenderSolidDesign = value;
                if (m_painter != null)
                {
                    m_painter.m_bRenderSolidDesign = m_bRenderSolidDesign;
                    m_painter.SetPropsModified();
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as RenderSolid, for the global axes flag that the preview painter also
        /// draws.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowGlobalAxes
        {
            get
            {
                if (m_bSetupOK)
                {
                    return m_adaptor.GetShowGlobalAxes();
                }
                return this.m_bShowGlobalAxesDesign;
            }
            set
            {
                if (m_bSetupOK)
                {
                    m_adaptor.SetShowGlobalAxes(value);
                }
                this.m_bShowGlobalAxesDesign = value;
                if (m_painter != null)
                {
                    m_painter.m_bShowGlobalAxesDesign = m_bShowGlobalAxesDesign;
                    m_painter.SetPropsModified();
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern, except the preview painter is not told about shadows; the setter only
        /// invalidates.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShadowsEnabled
        {
            get
            {
                if (m_bSetupOK)
                {
                    return m_adaptor.IsShadowsEnabled();
                }
                return this.m_bShadowsEnabledDesign;
            }
            set
            {
                if (m_bSetupOK)
                {
                    m_adaptor.EnableShadows(value);
                }
                this.m_bShadowsEnabledDesign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The event kind is passed to the adaptor as its int value; nothing happens before an
        /// adaptor exists.
        /// </summary>
        public void RequestEvent(Event_DG eventType, bool request)
        {
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.RequestEvent((int)eventType, request);
        }

        /// <summary>
        /// Runs whenever BackColor changes, including the change UpdateBackColor makes. After setup
        /// it forwards the color to the engine, and it refreshes the preview and repaints in every
        /// case.
        /// </summary>
        private void OnBackColorChanged(object sender, EventArgs e)
        {
            if (m_bSetupOK)
            {
                m_adaptor.SetBackColor(this.BackColor);
            }
            if(m_painter != null)
            {
                m_painter.m_BackColor = this.BackColor;
                m_painter.SetPropsModified();
            }
            this.Invalidate();
        }

        /// <summary>
        /// Reached from the engine's back-color callback. It pulls the engine's color into the
        /// control.
        /// </summary>
        private void UpdateBackColor()
        {
            if (m_adaptor == null)
            {
                return;
            }
            Color bc = m_adaptor.GetBackColor();
            // When the color already matches, it returns without touching BackColor.
            if (bc == this.BackColor)
            {
                return;
            }
            // Setting BackColor raises BackColorChanged, so OnBackColorChanged also runs and sends
            // the same color back to the engine.
            this.BackColor = bc;
            if (m_painter != null)
            {
                m_painter.m_BackColor = this.BackColor;
                m_painter.SetPropsModified();
            }
        }

        /// <summary>
        /// A press with both buttons reaches both branches. The right button goes through
        /// OnRMouseDown, which checks design mode again.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (IsDesignModeDg())
            {
                return;
            }
            if (e.Button.HasFlag(MouseButtons.Left))
            {
                OnLMouseDownDg(e);
            }
            if (e.Button.HasFlag(MouseButtons.Right))
            {
                OnRMouseDown(sender, e);
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (IsDesignModeDg())
            {
                return;
            }
            if (e.Button.HasFlag(MouseButtons.Left))
            {
                OnLMouseUpDg(e);
            }
            if (e.Button.HasFlag(MouseButtons.Right))
            {
                OnRMouseUpDg(e);
            }
        }

        private void OnRMouseDown(object sender, MouseEventArgs e)
        {
            if (IsDesignModeDg())
            {
                return;
            }
            OnRMouseDownDg(e);
        }

        /// <summary>
        /// The 'q' character opens the model explorer and is not forwarded. Every other typed
        /// character goes to the engine with 1u and 0u as the extra arguments.
        /// </summary>
        private void OnChar(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'q')
            {
                OnModelExplorer(sender, e);
                return;
            }

            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnChar(e.KeyChar, 1u, 0u);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnKeyDown(e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnKeyUp(e);
        }

        /// <summary>
        /// Called from the engine's context-menu callback; the coordinates it receives are not
        /// used.
        /// </summary>
        private void OnContextMenu(int nx, int ny)
        {
            UpdateMenu();
        }

        /// <summary>
        /// A 2D view gets the overlay menu and its enabled states. Otherwise the check marks of the
        /// fixed 3D items are synced with the engine.
        /// </summary>
        private void UpdateMenu()
        {
            if (m_adaptor.GetViewType() == (int)ViewType_DG.e2D)
            {
                UpdateOverlayMenu();
                return;
            }
            // The properties read the engine once set up.
            showGlobalFrame.Checked = this.ShowGlobalAxes;
            renderSurface.Checked = this.RenderSolid;
            renderWireFrame.Checked = !renderSurface.Checked;
            shadowsToolStripMenuItem.Checked = this.ShadowsEnabled;
            // These states are read straight from the adaptor, because no property of this control
            // holds them.
            showNormals.Checked = m_adaptor.Is(DgPiAdaptorNet.EBool.eShowNormals);
            measurementsStyleTransient.Checked = m_adaptor.Is(DgPiAdaptorNet.EBool.eMeasurementStypeTransient);
            measurementsStylePersistent.Checked = !measurementsStyleTransient.Checked;
            viewPerspective.Checked = m_adaptor.Is(DgPiAdaptorNet.EBool.eViewProjPerspective);
        }

        /// <summary>
        /// Cancels opening whenever the adaptor reports it is not in menu state. Without an adaptor
        /// the menu opens normally.
        /// </summary>
        private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_adaptor == null)
            {
                return;
            }
            if (!m_adaptor.Is(DgPiAdaptorNet.EBool.eIsMenuState))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Mouse moves are forwarded only at run time and only once an adaptor exists.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (IsDesignModeDg())
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnMouseMove(e);
        }

        #region "PUBLIC MEMBER OBJECTS"

        [Description("Raised when the current entity set changes")]
        public event EventHandler<CurrentEntitySetChangedEventArgs> CurrentEntitySetChanged;

        /// <summary>
        /// With no subscribers nothing happens; otherwise handlers receive this control as sender.
        /// </summary>
        protected virtual void RaiseCurrentEntitySetChanged(CurrentEntitySetChangedEventArgs e)
        {
            if (CurrentEntitySetChanged != null)
            {
                CurrentEntitySetChanged(this, e);
            }
        }

        [Description("Selection Event")]
        public event EventHandler<SelectionEventArgs> Selection;

        /// <summary>
        /// Raised from EventManagerN10.OnSelection with the args it built from the native pointers.
        /// </summary>
        protected virtual void RaiseSelection(SelectionEventArgs e)
        {
            if (Selection != null)
            {
                Selection(this, e);
            }
        }

        [Description("Raised when a context menu command selected")]
        public event EventHandler<MenuEventArgs> MenuEvent;
        /// <summary>
        /// Raised by FireMenuEvent before each menu action that uses it.
        /// </summary>
        protected virtual void RaiseMenuEvent(MenuEventArgs e)
        {
            if (MenuEvent != null)
            {
                MenuEvent(this, e);
            }
        }

        /// <summary>
        /// A handler can set Cancel to stop the menu's default action. The method returns true when
        /// the action should go ahead, including when there are no handlers.
        /// </summary>
        private bool FireMenuEvent(MenuCommand command)
        {
            MenuEventArgs args = new MenuEventArgs(command);
            this.RaiseMenuEvent(args);
            return !args.Cancel;
        }

        [Description("Generic event")]
        public event EventHandler<TeltaliaMiscEventArgs> TeltaliaMisc;

        /// <summary>
        /// Raised from EventManagerN10.OnMiscEvent once an adaptor is attached.
        /// </summary>
        protected virtual void FireTeltaliaMisc(TeltaliaMiscEventArgs e)
        {
            if (TeltaliaMisc != null)
            {
                TeltaliaMisc(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Unlike most menu handlers, raises no MenuEvent. Before setup it toggles the design field
        /// alone.
        /// </summary>
        private void OnGlobalFrame(object sender, EventArgs e)
        {
            // Flips the engine's value (once set up), then writes it back through ShowGlobalAxes so
            // the adaptor and painter follow.
            m_bShowGlobalAxesDesign = !ShowGlobalAxes;
            ShowGlobalAxes = m_bShowGlobalAxesDesign;
            showGlobalFrame.Checked = m_bShowGlobalAxesDesign;
        }

        /// <summary>
        /// Raises no MenuEvent. It opens the explorer on new model and view wrappers, then
        /// registers Explorer.OnEvent as the explorer callback, replacing any earlier one.
        /// </summary>
        private void OnModelExplorer(object sender, EventArgs e)
        {
            if (m_adaptor == null)
            {
                return;
            }
            Model_DG model = GetModel() as Model_DG;
            View_DG view = GetView() as View_DG;
            Explorer.Display(model, view);

            // for async update in explorer show
            if (this.m_eventMgr == null)
                return;
            m_eventMgr.RegisterNotifyExplorerCallback(Explorer.OnEvent);
        }

        /// <summary>
        /// Raises no MenuEvent. The RenderSolid setter forwards the mode once set up, the check
        /// marks are set directly, and UpdateView requests a redraw.
        /// </summary>
        private void OnMenuSurface(object sender, EventArgs e)
        {
            this.RenderSolid = true;
            renderSurface.Checked = true;
            renderWireFrame.Checked = false;

            UpdateView();//untill model changed event
        }

        private void OnMenuWireFrame(object sender, EventArgs e)
        {
            this.RenderSolid = false;
            renderSurface.Checked = false;
            renderWireFrame.Checked = true;

            UpdateView();//untill model changed event
        }

        private void OnMenuSaveAs(object sender, EventArgs e)
        {
            // fire event first
            if (!this.FireMenuEvent(MenuCommand.saveModelAs))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }

            // Only reached when no MenuEvent handler cancelled and an adaptor exists.
            SaveFileDialog fileDialog = new SaveFileDialog();

            // set default extension and file name
            fileDialog.InitialDirectory = this.ModelPath == string.Empty ? string.Empty : Path.GetDirectoryName(this.ModelPath);
            // The current ModelPath seeds the dialog. An empty path gives an empty file name, and
            // an empty initial directory.
            fileDialog.FileName = Path.GetFileName(this.ModelPath);
            // The filter is made of description|pattern pairs joined by '|'.
            fileDialog.Filter = "Model files (*.mdg)|*.mdg|(*.glm)|*.glm|" +
                                "STEP Files (*.stp,*step)|*.stp;*step|" +
                                "IGES Files (*.iges,*igs)|*.iges;*.igs|" +
                                "BREP Files (*.brep,*rle)|*.brep;*rle|" +
                                "STL Files (*.stl)|*.stl|" +
                                "VRML Files(*.wrl,*vrml)|*.wrl;*.vrml}|" +
                                "OBJ Wavefront (*.obj)|*.obj|" +
                                "CSV Files(*.csv)|*.csv|" +
                                "XYZ Files(*.xyz)|*.xyz|"+
                                "|";
            // FilterIndex counts from 1, so the first pair (*.mdg) is preselected.
            fileDialog.FilterIndex = 1;
            // With RestoreDirectory false, the process's current directory may be left at the
            // folder chosen in the dialog.
            fileDialog.RestoreDirectory = false;
            // Cancelling the dialog leaves the model unsaved, with no message.
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string modelPath = fileDialog.FileName;

            // call Adaptor
            m_adaptor.SaveAs(modelPath);
        }

        /// <summary>
        /// Toggles through the property: after setup it reads the engine's state, and it then
        /// writes the inverse back through the setter.
        /// </summary>
        private void OnShadows(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.shadows))
            {
                return;
            }
            ShadowsEnabled = !ShadowsEnabled;
        }

        /// <summary>
        /// Like the handlers below, it raises MenuEvent first, so a cancelling handler stops the
        /// action even when an adaptor exists. Without an adaptor the command is dropped.
        /// </summary>
        private void OnMenuFullScreen(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.launchFullScreen))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.SpawnView();
        }

        private void OnMenuNormals(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.showNormals))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnNormals();
        }

        private void OnMenuGrid(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.launchGridOptions))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnGrid();
        }

        private void OnMenuViewReset(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.viewReset))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnReset();
        }

        private void OnMenuViewResetOrientation(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.viewResetOrientation))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnResetOrientation();
        }

        private void OnMenuViewFit(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.viewFit))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnFit();
        }

        private void OnMenuViewBirdsEye(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.launchBirdsEyeView))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnBirdsEye();
        }

        private void OnMenuViewPerspective(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.viewPerspective))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnPerspective();
        }

        private void OnMenuSelectVertices(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.selectVertices))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            // Sends the key 's' through the same OnChar path as typed characters, but with
            // uint.MaxValue as the second argument instead of 1u.
            m_adaptor.OnChar('s', uint.MaxValue, 0u);
        }

        private void OnMenuSelectEdges(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.selectEdges))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            // Same 's' key as vertex selection, followed by '1' as a second key.
            m_adaptor.OnChar('s', uint.MaxValue, 0u);
            m_adaptor.OnChar('1', uint.MaxValue, 0u);
        }

        private void OnMenuSelectFaces(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.selectFaces))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            // Same 's' key, followed by '2' as a second key.
            m_adaptor.OnChar('s', uint.MaxValue, 0u);
            m_adaptor.OnChar('2', uint.MaxValue, 0u);
        }

        private void OnMenuSelectEntities(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.selectEntities))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnSelectEntities();
        }

        private void OnMenuEditModify(object sender, EventArgs e)
        {
            if(!this.FireMenuEvent(MenuCommand.editModify))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnEditModify();
        }

        private void OnMenuNewOverlay(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.editNewOverlay))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnOverlay();
        }

        private void OnMenuMeasurementsAddDistance(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsAddDistance))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnMeasurementAddDistance();
        }

        private void OnMenuMeasurementsAddPoint(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsAddPoint))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            // Sent as the two keys 'm' then 'p' through OnChar, with uint.MaxValue.
            m_adaptor.OnChar('m', uint.MaxValue, 0u);
            m_adaptor.OnChar('p', uint.MaxValue, 0u);
        }

        private void OnMenuMeasurementsAddAngle(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsAddAngle))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnMeasurementAngle();
        }

        private void OnMenuMeasurementsModify(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsModify))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            // Sent as the two keys 'm' then 'n'.
            m_adaptor.OnChar('m', uint.MaxValue, 0u);
            m_adaptor.OnChar('n', uint.MaxValue, 0u);
        }

        private void OnMenuMeasurementsDelete(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsDelete))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnMeasurementDelete();
        }

        private void OnMenuMeasurementsDeleteAll(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsDeleteAll))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            // Sent as the two keys 'm' then 'd'.
            m_adaptor.OnChar('m', uint.MaxValue, 0u);
            m_adaptor.OnChar('d', uint.MaxValue, 0u);
        }

        private void OnMenuMeasurementsStyleTransient(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsStyleTransient))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnMeasurementStyleTransient();
        }

        private void OnMenuMeasurementsStylePersistent(object sender, EventArgs e)
        {
            if (!this.FireMenuEvent(MenuCommand.measurementsStylePersistent))
            {
                return;
            }
            if (m_adaptor == null)
            {
                return;
            }
            m_adaptor.OnMeasurementStylePersistent();
        }

        /// <summary>
        /// Raises no MenuEvent and works without an adaptor; the About form is shown modally and
        /// given this control.
        /// </summary>
        private void OnMenuAbout(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm(this);
            form.ShowDialog();
        }

        /// <summary>
        /// Forwards the new size and requests a redraw. Any preview painter is released and
        /// dropped, so the next design-time paint builds one at the new bounds.
        /// </summary>
        private void OnSize(object sender, EventArgs e)
        {
            int w = this.Size.Width;
            int h = this.Size.Height;
            if (m_adaptor != null)
            {
                m_adaptor.OnSize(w, h);
                UpdateView();
            }
            if (m_painter != null)
            {
                m_painter.DeleteImage();
                m_painter = null;
            }
        }

        /// <summary>
        /// Bridges native callbacks to a NorteZo instance. Static methods receive the native
        /// adaptor pointer, and GetInstance maps that pointer to the manager that registered it.
        /// The instance methods then turn the raw pointers and ints into event args and call the
        /// control. Managers share static state: m_unique while one adaptor is attached, and a
        /// pointer map once there are more.
        /// </summary>
        private class EventManagerN10
        {
            /// <summary>
            /// OnIntIntEvent compares the callback's int against these values, and any other value
            /// is ignored.
            /// </summary>
            public enum ECallBackEventType
            {
                eCbOnContextMenu = 0,
                eCbOnViewTypeChanged = 1,
                eCbOnBackColorChanged = 2,
            }

            /// <summary>
            /// Entry points handed to native code. Each drops the callback when no manager is found
            /// for the pointer.
            /// </summary>
            static void OnCurrentEntitySetChanged(IntPtr ptrNativeAdaptor, IntPtr ptrIEntityArray_DG)
            {
                EventManagerN10 that = GetInstance(ptrNativeAdaptor);
                if (that != null)
                {
                    that.OnCurrentEntitySetChanged(ptrIEntityArray_DG);
                }
            }

            static void OnSelection(IntPtr ptrNativeAdaptor, int SelectionItemType_DG_val, IntPtr ptrIList_DG_elements, IntPtr ptrIEntity_DG_entity, IntPtr ptrIDictionary_DG_context)
            {
                EventManagerN10 that = GetInstance(ptrNativeAdaptor);
                if (that != null)
                {
                    that.OnSelection(SelectionItemType_DG_val, ptrIList_DG_elements, ptrIEntity_DG_entity, ptrIDictionary_DG_context);
                }
            }

            static void OnIntInt(IntPtr ptrNativeAdaptor, int callBackEventType, /* ECallBackEventType*/ int n0, int n1)
            {
                EventManagerN10 that = GetInstance(ptrNativeAdaptor);
                if (that != null)
                {
                    that.OnIntIntEvent(callBackEventType, n0, n1);
                }
            }

            public static void OnMisc(IntPtr ptrNativeAdaptor, int callBackEventType, object par0, object par1)
            {
                EventManagerN10 that = GetInstance(ptrNativeAdaptor);
                if (that != null)
                {
                    that.OnMiscEvent(callBackEventType, par0, par1);
                }
            }

            NorteZo m_elbezo;
            DgPiAdaptorNet m_adaptor;
            /// <summary>
            /// Fast path used while a single adaptor is attached; GetInstance then returns it for
            /// any pointer.
            /// </summary>
            static EventManagerN10 m_unique;
            /// <summary>
            /// Created when a second adaptor attaches. It then holds every attached manager, keyed
            /// by native adaptor pointer.
            /// </summary>
            static Dictionary<IntPtr, EventManagerN10> m_mapNativeAdaptorToEventMgrMap;

            public static DgPi.CurObjectCallBackType OnCurrentEntitySetChangedDelegate { get; private set; }
            public static DgPi.SelectionCallBackType OnSelectionDelegate { get; private set; }
            public static DgPi.IntIntCallBackType OnIntIntDelegate { get; private set; }
            public static DgPi.MiscCallBackType OnMiscDelegate { get; private set; }
            public static DgPi.NotifyExplorerCallBackType OnNotifyExplorerDelegate { get; private set; }

            public EventManagerN10(NorteZo elbezo)
            {
                m_elbezo = elbezo;
                // The delegates are made once and kept in static properties so they stay referenced
                // while native code holds them as callbacks for every adaptor.
                OnCurrentEntitySetChangedDelegate ??= OnCurrentEntitySetChanged;
                OnSelectionDelegate ??= OnSelection;
                OnIntIntDelegate ??= OnIntInt;
                OnMiscDelegate ??= OnMisc;
            }

            /// <summary>
            /// Sequence of attaches: the first one, with no map yet, becomes m_unique, and Setup
            /// leaves the map alone. The second one moves m_unique and itself into a new map and
            /// clears m_unique. From the third on, nothing changes here, and Setup adds the new
            /// pointer to the map.
            /// </summary>
            public void AttachAdaptor(DgPiAdaptorNet adaptor)
            {
                if (m_unique == null)
                {
                    if (m_mapNativeAdaptorToEventMgrMap == null)
                    {
                        m_unique = this;
                    }
                }
                else
                {
                    // The earlier manager must already hold its adaptor, because its native
                    // pointer becomes its key in the new map.
                    IntPtr ptrNative = m_unique.m_adaptor.GetNative();
                    m_mapNativeAdaptorToEventMgrMap = new Dictionary<IntPtr, EventManagerN10>();
                    m_mapNativeAdaptorToEventMgrMap[ptrNative] = m_unique;
                    IntPtr ptrNew = adaptor.GetNative();
                    m_mapNativeAdaptorToEventMgrMap[ptrNew] = this;
                    m_unique = null;
                }
                m_adaptor = adaptor;
                IntPtr ptr = m_adaptor.GetNative();
                Setup(ptr);

            }

            /// <summary>
            /// Returns m_unique whenever it is set, without looking at the pointer. Otherwise it
            /// returns the mapped manager, or null when there is no map or the pointer is unknown.
            /// </summary>
            private static EventManagerN10 GetInstance(IntPtr ptrNative)
            {
                if (m_unique == null)
                {
                    if (m_mapNativeAdaptorToEventMgrMap == null)
                    {
                        return null;
                    }

                    EventManagerN10 result = null;
                    if (!m_mapNativeAdaptorToEventMgrMap.TryGetValue(ptrNative, out result))
                    {
                        return null;
                    }
                    return result;
                }
                return m_unique;
            }

            public void Setup(IntPtr ptrNativeAdaptor)
            {
                // A zero native pointer registers nothing.
                if (ptrNativeAdaptor == IntPtr.Zero)
                {
                    return;
                }
                // In map mode the pointer is added, or reassigned, to this manager.
                if (m_unique == null)
                {
                    m_mapNativeAdaptorToEventMgrMap[ptrNativeAdaptor] = this;
                }

                // The same four static delegates are registered for every adaptor; the engine
                // passes the adaptor pointer back as the first argument of each callback.
                DgPi.DgPi_RegisterCurObjectChangedCallback_18(OnCurrentEntitySetChangedDelegate, ptrNativeAdaptor);
                DgPi.DgPi_RegisterSelectionCallback_151(OnSelectionDelegate, ptrNativeAdaptor);
                DgPi.DgPi_RegisterInitIntCallback_150(OnIntIntDelegate, ptrNativeAdaptor);
                DgPi.DgPi_RegisterMicsCallback_152(OnMiscDelegate, ptrNativeAdaptor);
            }

            /// <summary>
            /// The callback is kept in a static property so the delegate stays referenced while
            /// native code holds it. All managers share that one slot, so a later registration
            /// replaces the stored reference.
            /// </summary>
            public void RegisterNotifyExplorerCallback(DgPi.NotifyExplorerCallBackType callback)
            {
                OnNotifyExplorerDelegate = callback;
                DgPi.DgPi_RegisterNotifyExplorerCallback_157(OnNotifyExplorerDelegate, m_adaptor.GetNative());
            }
            /// <summary>
            /// A zero array pointer leaves NewCurrentEntitySet unset in the raised args.
            /// </summary>
            private void OnCurrentEntitySetChanged(IntPtr ptrIEntityArray_DG)
            {
                CurrentEntitySetChangedEventArgs e = new CurrentEntitySetChangedEventArgs();

                if (ptrIEntityArray_DG != IntPtr.Zero)
                {
                    e.NewCurrentEntitySet = new EntityArray_DG(ptrIEntityArray_DG);
                }
                m_elbezo.RaiseCurrentEntitySetChanged(e);


            }

            /// <summary>
            /// The item type is cast directly from the int. Each pointer is wrapped only when it is
            /// nonzero, so absent parts stay unset in the args.
            /// </summary>
            private void OnSelection(int SelectionItemType_DG_val, IntPtr ptrIList_DG_elements, IntPtr ptrIEntity_DG_entity, IntPtr ptrIDictionary_DG_context)
            {
                SelectionEventArgs e = new SelectionEventArgs();

                e.ItemType = (SelectionItemType_DG)SelectionItemType_DG_val;
                if (ptrIList_DG_elements != IntPtr.Zero)
                {
                    e.Items = new List_DG(ptrIList_DG_elements);
                }

                if (ptrIDictionary_DG_context != IntPtr.Zero)
                {
                    e.Context = new Dictionary_DG(ptrIDictionary_DG_context);
                }

                if (ptrIEntity_DG_entity != IntPtr.Zero)
                {
                    e.OwnerEntity = new Entity_DG(ptrIEntity_DG_entity);
                }

                m_elbezo.RaiseSelection(e);
            }

            /// <summary>
            /// Context-menu, view-type and back-color callbacks go to the matching NorteZo member,
            /// and n0 and n1 are used only by the context-menu case.
            /// </summary>
            private void OnIntIntEvent(int callBackEventType, /* ECallBackEventType*/ int n0, int n1)
            {
                if (callBackEventType == (int)ECallBackEventType.eCbOnContextMenu)
                {
                    m_elbezo.OnContextMenu(n0, n1);
                }
                else if (callBackEventType == (int)ECallBackEventType.eCbOnViewTypeChanged)
                {
                    m_elbezo.OnViewTypeChanged();
                }
                else if (callBackEventType == (int)ECallBackEventType.eCbOnBackColorChanged)
                {
                    m_elbezo.UpdateBackColor();
                }
            }

            private void OnMiscEvent(int callBackEventType, object par0, object par1)
            {
                // Without an attached adaptor no TeltaliaMisc event is raised.
                if (m_adaptor == null)
                {
                    return;
                }
                // The adaptor's native handle is needed to resolve reference-typed parameters into
                // implementations.
                IntPtr native = m_adaptor.GetNative();
                TeltaliaMiscEventArgs e = new TeltaliaMiscEventArgs();
                e.eventType = (Event_DG)callBackEventType;
                if (e.eventType == Event_DG.ExplorerSelection)
                {
                    // For explorer selections, par0 must box a UInt64 holding the list pointer;
                    // unboxing any other type throws InvalidCastException.
                    IntPtr listPtr = (IntPtr)(UInt64)par0;
                    e.param0 = new List_DG(listPtr);
                }
                else
                {
                    // A boxed value type is passed through unchanged. Any other object is resolved
                    // with UnkPi.GetImplementation against the adaptor's native handle. A null
                    // parameter leaves the matching field unset.
                    if (par0 != null)
                    {
                        // if primitive type
                        if (par0.GetType().IsValueType)
                        {
                            e.param0 = par0;
                        }
                        else
                        {
                            e.param0 = UnkPi.GetImplementation(native, (IntPtr)par0);
                        }
                    }

                    if (par1 != null)
                    {
                        if (par1.GetType().IsValueType)
                        {
                            // if primitive type
                            e.param1 = par1;
                        }
                        else
                        {
                            e.param1 = UnkPi.GetImplementation(native, (IntPtr)par1);
                        }
                    }
                }
                // Raised on the control after both parameters are filled in.
                m_elbezo.FireTeltaliaMisc(e);
            }
        }
    }
}
