namespace ELBEZO {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;


    /// <summary>
    /// Interaction logic for TELTALIACwpfn8.xaml
    /// </summary>
    public partial class TELTALIACwpfn8 : UserControl {


        /// <summary>
        /// WPF wrapper around the Windows Forms viewer m_elbezo, which is hosted in a
        /// WindowsFormsHost. Every member here forwards to that one instance.
        /// </summary>
        public TELTALIACwpfn8() {
            this.InitializeComponent();
            // Hooks are attached after InitializeComponent, because m_elbezo exists only once the
            // XAML has been loaded.
            m_elbezo.TeltaliaMisc += new System.EventHandler<TeltaliaMiscEventArgs>(TeltaliaMiscImpl);
            m_elbezo.CurrentEntitySetChanged += new System.EventHandler<CurrentEntitySetChangedEventArgs>(TeltaliaCurrentEntSetChangedImpl);
            m_elbezo.Selection += new System.EventHandler<SelectionEventArgs>(TeltaliaSelectionImpl);
            m_elbezo.MenuEvent += new System.EventHandler<MenuEventArgs>(TeltaliaMenuEventImpl);
        }



        /// <summary>
        /// TeltaliaMisc is set up and shipped out via TeltaliaMiscImpl.
        /// Subscribe to TeltaliaMiscEvent to use.
        /// </summary>
        public event System.EventHandler<TeltaliaMiscEventArgs> TeltaliaMiscEvent;
        private void TeltaliaMiscImpl(Object sender, TeltaliaMiscEventArgs e) {
            // The sender is replaced with this wrapper, so subscribers see the WPF control rather
            // than the inner viewer. If nobody has subscribed, the event is dropped.
            TeltaliaMiscEvent?.Invoke(this, e);
        }


        /// <summary>
        /// Relay on a CurrentEntitySetChanged event from the TELTALIACn8 object.
        /// Subscribe to CurrentEntitySetChangedEvent to use.
        /// </summary>
        public event System.EventHandler<CurrentEntitySetChangedEventArgs>
            CurrentEntitySetChangedEvent;
        private void TeltaliaCurrentEntSetChangedImpl(
            Object sender,
            CurrentEntitySetChangedEventArgs e) {
            CurrentEntitySetChangedEvent?.Invoke(this, e);
        }


        /// <summary>
        /// Relay on a Selection event from the TELTALIACn8 object.
        /// Subscribe to SelectionEvent to use.
        /// </summary>
        public event System.EventHandler<SelectionEventArgs> SelectionEvent;
        private void TeltaliaSelectionImpl(Object sender, SelectionEventArgs e) {
            SelectionEvent?.Invoke(this, e);
        }


        /// <summary>
        /// Relay on a MenuEvent from the TELTALIACn8 object.
        /// Subscribe to MenuEvent to use.
        /// </summary>
        public event System.EventHandler<MenuEventArgs> MenuEvent;
        private void TeltaliaMenuEventImpl(Object sender, MenuEventArgs e) {
            MenuEvent?.Invoke(this, e);
        }


        /// <summary>
        /// This allows to subscribe to the embedded TELTALIACn8 object MouseDown event
        /// </summary>
        /// <param name="handler">delegate of type MouseEventHandler</param>
        public void SubscribeToMouseDownEvent(System.Windows.Forms.MouseEventHandler handler) {
            // Handlers go straight onto the Windows Forms control. They receive WinForms
            // MouseEventArgs with coordinates relative to the viewer, and no WPF routed mouse
            // events are raised.
            m_elbezo.MouseDown += handler;
        }


        /// <summary>
        /// This allows to subscribe to the embedded TELTALIACn8 object MouseUp event
        /// </summary>
        /// <param name="handler">delegate of type MouseEventHandler</param>
        public void SubscribeToMouseUpEvent(System.Windows.Forms.MouseEventHandler handler) {
            m_elbezo.MouseUp += handler;
        }


        /// <summary>
        /// This allows to subscribe to the embedded TELTALIACn8 object MouseMove event
        /// </summary>
        /// <param name="handler">delegate of type MouseEventHandler</param>
        public void SubscribeToMouseMoveEvent(System.Windows.Forms.MouseEventHandler handler) {
            m_elbezo.MouseMove += handler;
        }


        /// <summary>
        /// Reads and writes pass straight through to the viewer, with no checks made here.
        /// </summary>
        public string ModelPath {
            get {
                return m_elbezo.ModelPath;
            }
            set {
                m_elbezo.ModelPath = value;
            }
        }


        /// <summary>
        /// Gets or sets the boolean status of whether the model is to be
        /// rendered in solid mode (hiding hidden lines or not).
        /// </summary>
        public bool RenderSolid {
            get {
                return m_elbezo.RenderSolid;
            }
            set {
                m_elbezo.RenderSolid = value;
            }
        }


        /// <summary>
        /// Gets or sets the boolean status of whether the model global axes are shown.
        /// </summary>
        public bool ShowGlobalAxes {
            get {
                return m_elbezo.ShowGlobalAxes;
            }
            set {
                m_elbezo.ShowGlobalAxes = value;
            }
        }


        /// <summary>
        /// This uses System.Drawing.Color, not a WPF Color, because the value is the WinForms
        /// BackColor.
        /// </summary>
        public System.Drawing.Color BackgroundColor {
            get {
                return m_elbezo.BackColor;
            }
            set {
                m_elbezo.BackColor = value;
            }
        }


        /// <summary>
        /// Read-only: callers can change the viewer's existing menu but cannot swap in a different
        /// one through this wrapper.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip ContextMenuStrip {
            get {
                return m_elbezo.ContextMenuStrip;
            }
        }


        public IModel_DG GetModel() {
            return m_elbezo.GetModel();
        }


        public void AttachModel(IModel_DG model) {
            m_elbezo.AttachModel(model);
        }


        public bool Save() {
            return m_elbezo.Save();
        }


        public bool SaveAs(string modelPath) {
            return m_elbezo.SaveAs(modelPath);
        }


        public void UpdateDeep() {
            m_elbezo.UpdateDeep();
        }


        public IView_DG GetView() {
            return m_elbezo.GetView();
        }


        /// <summary>
        /// A null request is passed on as false, so a null value turns the event request off.
        /// </summary>
        public void RequestEvent(Event_DG eventType, bool? request) {
            m_elbezo.RequestEvent(eventType, request.GetValueOrDefault());
        }


        public void UpdateView() {
            // UpdateView alone may not repaint at once. Invalidate marks the control dirty, and
            // Update then paints it synchronously before this returns. The order matters, because
            // Update without a prior Invalidate has nothing pending to paint.
            m_elbezo.UpdateView();
            // Make the updates show
            this.m_elbezo.Invalidate();
            this.m_elbezo.Update();
        }


    }
}
