/*
 * Holds one native adaptor handle, created in the constructor by asking DgPi to create a
 * DgPiAdaptor, and forwards view, model, rendering, input and command calls to it by method name.
 * Setup receives a window handle and a bin path, and the On methods pass mouse, key, size and
 * command input through. Bools cross as ints and colours cross as Win32 values. The only managed
 * field is the handle.
 */
using System;
using System.Windows.Forms;
using TELTALIA;

namespace ELBEZO
{
    internal class DgPiAdaptorNet
    {
        /// <summary>
        /// The native adaptor handle is IntPtr.Zero until the constructor's Create call returns,
        /// and every other member uses it as the call target.
        /// </summary>
        private IntPtr m_native = IntPtr.Zero;

        public DgPiAdaptorNet()
        {
            // Create has no target object yet, so it passes an empty interface name and a zero
            // handle, with the class name to create as its argument.
            m_native = DgPi.DgPi_Ptr_Str1_29(String.Empty, IntPtr.Zero, "Create", "DgPiAdaptor");
        }
        public void SetDesignMode(bool bDesign) { DgPi.DgPi_Voi_Int1_14("DgPiAdaptor", m_native, "SetDesignMode", Cs.BoolToInt(bDesign)); }
        void StartBackend() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "StartBackend"); }
        public void Setup(IntPtr hWnd, string strBinPath)
        {
            // The window handle is widened with ToInt64 so it crosses as an integer alongside the
            // bin path string.
            DgPi.DgPi_Voi_Str1Int1_1("DgPiAdaptor", m_native, "Setup", strBinPath, hWnd.ToInt64());
        }
        public IntPtr GetNative() { return m_native; }
        public void Draw() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "Draw"); }
        public void UpdateView() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "UpdateView"); }
        public void UpdateDeep() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "UpdateDeep"); }
        public IntPtr GetModel()
        {
            // Returns IntPtr.Zero without any native call when no adaptor handle exists.
            if (m_native == System.IntPtr.Zero) return System.IntPtr.Zero;
            return DgPi.DgPi_Ptr_Voi1_0("DgPiAdaptor", m_native, "GetModel");
        }

        public void AttachModel(IntPtr iModel)
        {
            DgPi.DgPi_Voi_Ptr1_32("DgPiAdaptor", m_native, "AttachModel", iModel);
        }

        public IntPtr GetView()
        {
            return DgPi.DgPi_Ptr_Voi1_0("DgPiAdaptor", m_native, "GetView");
        }

        public string GetModelPath() { return DgPi.DgPi_Str_Voi1_13("DgPiAdaptor", m_native, "GetModelPath"); }
        public void SetModelPath(string strPath) { DgPi.DgPi_Voi_Str1_12("DgPiAdaptor", m_native, "SetModelPath", strPath); }
        public bool Save() { return DgPi.DgPi_Int_Voi1_31("DgPiAdaptor", m_native, "Save") != 0; }
        public bool SaveAs(string strPath) { return DgPi.DgPi_Int_Str1_8("DgPiAdaptor", m_native, "SaveAs", strPath) != 0; }
        public bool IsShadowsEnabled() { return DgPi.DgPi_Int_Voi1_31("DgPiAdaptor", m_native, "IsShadowsEnabled") != 0; }
        public void EnableShadows(bool enable) { DgPi.DgPi_Voi_Int1_14("DgPiAdaptor", m_native, "EnableShadows", Cs.BoolToInt(enable)); }
        public bool GetRenderSolid() { return DgPi.DgPi_Int_Voi1_31("DgPiAdaptor", m_native, "GetRenderSolid") != 0; }
        public void SetRenderSolid(bool renderSolid) { DgPi.DgPi_Voi_Int1_14("DgPiAdaptor", m_native, "SetRenderSolid", Cs.BoolToInt(renderSolid)); }
        public bool GetShowGlobalAxes() { return DgPi.DgPi_Int_Voi1_31("DgPiAdaptor", m_native, "GetShowGlobalAxes") != 0; }
        public void SetShowGlobalAxes(bool show) { DgPi.DgPi_Voi_Int1_14("DgPiAdaptor", m_native, "SetShowGlobalAxes", Cs.BoolToInt(show)); }
        public System.Drawing.Color GetBackColor()
        {
            /*
            BackColor windows represented as int is bgr. You need to use ColorTranslator
            to convert from the Win32 int color to a .NET Framework color.
             */
            return System.Drawing.ColorTranslator.FromWin32((int)DgPi.DgPi_Int_Voi1_31("DgPiAdaptor", m_native, "GetBackColor"));
        }

        /// <summary>
        /// ToWin32 produces the same BGR int layout that GetBackColor decodes with FromWin32, so
        /// red, green and blue set here read back unchanged.
        /// </summary>
        public void SetBackColor(System.Drawing.Color clr) { DgPi.DgPi_Voi_Int1_14("DgPiAdaptor", m_native, "SetBackColor", System.Drawing.ColorTranslator.ToWin32(clr)); }

        public void RequestEvent(int Event_DG_eventType, bool request)
        {
            // The event type is sent as a plain int, and request is mapped to 1 or 0 by
            // Cs.BoolToInt.
            DgPi.DgPi_Voi_Int2_33("DgPiAdaptor", m_native, "RequestEvent", Event_DG_eventType, Cs.BoolToInt(request));
        }

        /// <summary>
        /// Values start at 0 and rise by one in declaration order, and Is sends the int value.
        /// Inserting or reordering members therefore changes which native question each name asks.
        /// </summary>
        public enum EBool
        {
            eIsMenuState = 0,
            eShowNormals,
            eMeasurementStypeTransient,
            eSelectionEmpty,
            eOverlayEditorIdle,
            eViewProjPerspective
        }
        public bool Is(EBool question) { return DgPi.DgPi_Int_Int1_11("DgPiAdaptor", m_native, "Is", (int)question) != 0; }

        /// <summary>
        /// Modifier state is read from Control.ModifierKeys at call time rather than from the event
        /// args. MK_CONTROL and MK_SHIFT are ORed in when those keys are down, and the word is sent
        /// with e.X and e.Y to the native method named by method.
        /// </summary>
        public void OnMouseEvent(MouseEventArgs e, string method)
        {
            uint mouseButton = (uint)MouseEventFlags.MK_LBUTTON;
            mouseButton |= (Control.ModifierKeys & (Keys.Control)) == (Keys.Control) ? (uint)MouseEventFlags.MK_CONTROL : 0;
            mouseButton |= (Control.ModifierKeys & (Keys.Shift)) == (Keys.Shift) ? (uint)MouseEventFlags.MK_SHIFT : 0;
            DgPi.DgPi_Voi_Int3_83("DgPiAdaptor", m_native, method, mouseButton, e.X, e.Y);
        }
        public void OnLMouseDown(MouseEventArgs e) { OnMouseEvent(e, "OnLMouseDown"); }
        public void OnLMouseUp(MouseEventArgs e) { OnMouseEvent(e, "OnLMouseUp"); }
        public void OnRMouseDown(MouseEventArgs e) { OnMouseEvent(e, "OnRMouseDown"); }
        public void OnRMouseUp(MouseEventArgs e) { OnMouseEvent(e, "OnRMouseUp"); }
        /// <summary>
        /// The button bits come from e.Button, so dragging with left and right both held sets
        /// MK_LBUTTON and MK_RBUTTON together; Ctrl and Shift are then added as in OnMouseEvent.
        /// </summary>
        public void OnMouseMove(MouseEventArgs e)
        {
            uint mouseButton = ((uint)((e.Button.HasFlag(MouseButtons.Left)) ? MouseEventFlags.MK_LBUTTON : 0));
            mouseButton |= ((uint)((e.Button.HasFlag(MouseButtons.Right)) ? MouseEventFlags.MK_RBUTTON : 0));
            mouseButton |= (Control.ModifierKeys & (Keys.Control)) == (Keys.Control) ? (uint)MouseEventFlags.MK_CONTROL : 0;
            mouseButton |= (Control.ModifierKeys & (Keys.Shift)) == (Keys.Shift) ? (uint)MouseEventFlags.MK_SHIFT : 0;
            DgPi.DgPi_Voi_Int3_83("DgPiAdaptor", m_native, "OnMouseMove", mouseButton, e.X, e.Y);
        }
        public void OnSize(int cx, int cy) { DgPi.DgPi_Voi_Int2_33("DgPiAdaptor", m_native, "OnSize", cx, cy); }
        /// <summary>
        /// The character, repeat count and flags are passed as three integer arguments to the
        /// native OnChar.
        /// </summary>
        public void OnChar(Char ch, uint nRepCnt, uint nFlags) { DgPi.DgPi_Voi_Int3_83("DgPiAdaptor", m_native, "OnChar", ch, nRepCnt, nFlags); }
        /// <summary>
        /// Only the key code is forwarded, with repeat count fixed at 1 and flags at 0; the
        /// modifier state in e is not sent, and OnKeyUp does the same.
        /// </summary>
        public void OnKeyDown(KeyEventArgs e) { DgPi.DgPi_Voi_Int3_83("DgPiAdaptor", m_native, "OnKeyDown", (int)e.KeyCode, 1, 0); }
        public void OnKeyUp(KeyEventArgs e) { DgPi.DgPi_Voi_Int3_83("DgPiAdaptor", m_native, "OnKeyUp", (int)e.KeyCode, 1, 0); }
        public int GetViewType() { return (int)DgPi.DgPi_Int_Voi1_31("DgPiAdaptor", m_native, "GetViewType"); }
        public void OnCommand(int type, int idCommand) { DgPi.DgPi_Voi_Int1_14("DgPiAdaptor", m_native, "OnCommand", idCommand); }
        public int OnUpdateCommand(int type, int idCommand) { return (int)DgPi.DgPi_Int_Int1_11("DgPiAdaptor", m_native, "OnUpdateCommand", idCommand); }
        public void LaunchExplorer() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "LaunchExplorer"); }
        public void SpawnView() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "SpawnView"); }
        public void OnNormals() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnNormals"); }
        public void OnGrid() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnGrid"); }
        public void OnReset() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnReset"); }
        public void OnResetOrientation() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnResetOrientation"); }
        public void OnFit() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnFit"); }
        public void OnBirdsEye() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnBirdsEye"); }
        public void OnPerspective() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnPerspective"); }
        public void OnSelectEntities() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnSelectEntities"); }
        public void OnEditModify() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnEditModify"); }
        public void OnOverlay() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnOverlay"); }
        public void OnMeasurementAddDistance() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnMeasurementAddDistance"); }
        public void OnMeasurementAngle() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnMeasurementAngle"); }
        public void OnMeasurementDelete() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnMeasurementDelete"); }
        public void OnMeasurementStyleTransient() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnMeasurementStyleTransient"); }
        public void OnMeasurementStylePersistent() { DgPi.DgPi_Voi_Voi1_15("DgPiAdaptor", m_native, "OnMeasurementStylePersistent"); }

        public static RangeDg BoxDg_GetLineIntersection(BoxDg box, LineDg lineOther)
        {
            return new RangeDg();
        }

        public static LineDg PlaneDg_GetPlaneIntersection(PlaneDg planeThis, PlaneDg planeOther)
        {
            return new LineDg();
        }
    }

}
