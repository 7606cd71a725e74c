/*
 * Drives a real NorteZo in a ControlHost and checks what it sends the engine and how it follows
 * the engine's state. The adaptor is read from the control's private field. Received gives the
 * engine's running log of commands and input, and tests compare only the part appended by a step.
 * EngineIs sets the engine's answer to a question. Menu items are found by name anywhere in the
 * context menu tree, input is raised through Control's protected handlers, and Modal answers
 * dialogs from the Idle event. Each test instance owns a temporary folder that Dispose deletes
 * recursively.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TELTALIA;

namespace ELBEZO.Tests
{
    /// <summary>
    /// The control's jobs as a host meets them: properties, model and view, the context and overlay
    /// menus, input, the engine's events and About, through the engine stand-in.
    /// </summary>
    public class ControlTests : IDisposable
    {
        /// <summary>
        /// Flags that reach the private adaptor field and the protected input handlers.
        /// </summary>
        const BindingFlags Inner = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A uniquely named folder, since xUnit builds one instance per test; saved models go here.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ControlTests-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>Menu items that raise MenuEvent (named as their MenuCommand) and what each sends the engine.</summary>
        static readonly (string item, string sent)[] Commands =
        {
            ("launchFullScreen", "SpawnView;"), ("showNormals", "OnNormals;"), ("launchGridOptions", "OnGrid;"),
            ("viewReset", "OnReset;"), ("viewResetOrientation", "OnResetOrientation;"), ("viewFit", "OnFit;"),
            ("launchBirdsEyeView", "OnBirdsEye;"), ("viewPerspective", "OnPerspective;"),
            ("selectVertices", "OnChar 115 4294967295 0;"),
            ("selectEdges", "OnChar 115 4294967295 0;OnChar 49 4294967295 0;"),
            ("selectFaces", "OnChar 115 4294967295 0;OnChar 50 4294967295 0;"),
            ("selectEntities", "OnSelectEntities;"), ("editModify", "OnEditModify;"),
            ("measurementsAddDistance", "OnMeasurementAddDistance;"),
            ("measurementsAddPoint", "OnChar 109 4294967295 0;OnChar 112 4294967295 0;"),
            ("measurementsAddAngle", "OnMeasurementAngle;"),
            ("measurementsModify", "OnChar 109 4294967295 0;OnChar 110 4294967295 0;"),
            ("measurementsDelete", "OnMeasurementDelete;"),
            ("measurementsDeleteAll", "OnChar 109 4294967295 0;OnChar 100 4294967295 0;"),
            ("measurementsStyleTransient", "OnMeasurementStyleTransient;"),
        };

        /// <summary>
        /// Reads m_adaptor by reflection, so renaming that field breaks every test in this class.
        /// </summary>
        static DgPiAdaptorNet Adaptor(NorteZo c) => (DgPiAdaptorNet)typeof(NorteZo).GetField("m_adaptor", Inner).GetValue(c);

        /// <summary>The commands and input the engine got so far, as the stand-in records them.</summary>
        static string Received(NorteZo c) => DgPi.DgPi_Str_Voi1_13("DgPiAdaptor", Adaptor(c).GetNative(), "GetReceived");

        /// <summary>Puts the engine in a state: its answer to Is(question).</summary>
        static void EngineIs(NorteZo c, DgPiAdaptorNet.EBool question, bool answer) =>
            DgPi.DgPi_Voi_Int2_33("DgPiAdaptor", Adaptor(c).GetNative(), "SetIs", (int)question, answer ? 1 : 0);

        /// <summary>
        /// Flattens the menu depth-first, each item followed by everything under it, recursing only
        /// into ToolStripMenuItem drop-downs, so separators appear but are never expanded.
        /// </summary>
        static IEnumerable<ToolStripItem> All(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? All(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        /// <summary>
        /// Single throws for zero or several matches, so names must be unique across the whole
        /// tree, submenus included; the cast fails for a separator.
        /// </summary>
        static ToolStripMenuItem Item(NorteZo c, string name) => (ToolStripMenuItem)All(c.ContextMenuStrip.Items).Single(i => i.Name == name);

        /// <summary>
        /// Only top-level texts, joined by '|', so a separator shows as an empty field, as in
        /// "Close Loop||Exit".
        /// </summary>
        static string MenuTexts(NorteZo c) => string.Join("|", c.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));

        /// <summary>Clicks the item and answers what the engine got from it.</summary>
        static string Click(NorteZo c, string name)
        {
            string before = Received(c);
            Item(c, name).PerformClick();
            // Relies on the log only growing: before "A;" and after "A;OnFit;" gives "OnFit;".
            return Received(c).Substring(before.Length);
        }

        /// <summary>Raises one of the control's input events as WinForms does (Control.OnMouseDown ...).</summary>
        static void Input(NorteZo c, string on, EventArgs e) =>
            typeof(Control).GetMethod(on, Inner, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>
        /// A right press at 5,6, which makes the control ask the engine and refresh the menu's
        /// items and check marks.
        /// </summary>
        static void RightPress(NorteZo c) => Input(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 6, 0));

        /// <summary>Runs open; a modal form it shows is handed to answer, which must close it. Gives that form.</summary>
        static Form Modal(Action open, Action<Form> answer)
        {
            Form shown = null;
            // Runs on each Idle while open's modal loop pumps messages; it takes the first visible
            // modal form once and leaves later ones alone.
            EventHandler idle = (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible);
                if (f != null && shown == null) { shown = f; answer(f); }
            };
            Application.Idle += idle;
            // Unsubscribing in finally stops the handler from answering dialogs in later tests
            // even if open throws.
            try { open(); } finally { Application.Idle -= idle; }
            // Null means no modal form appeared during open.
            return shown;
        }

        string TempPath(string name) => Path.Combine(dir, name);

        [Fact]
        public void PropertiesSetBeforeLoadArePushedToTheEngineAndReadThroughIt()
        {
            string path = TempPath("a.mdg");
            // The file holds one entity per line as name, tab and geometry type, so two entities
            // here.
            File.WriteAllText(path, "a\tBox\nb\tSphere\n");
            using ControlHost host = new ControlHost(c =>
            {
                // Set in beforeLoad, before the control is added and shown, so the control must
                // keep these and hand them to the engine when it loads.
                c.ModelPath = path; c.RenderSolid = false; c.ShowGlobalAxes = true; c.ShadowsEnabled = true;
                c.BackColor = Color.FromArgb(10, 20, 30);
            });
            NorteZo control = host.Control;  // set up: the properties read the engine
            Assert.Equal(2, host.Model.GetEntityCount());
            Assert.False(control.RenderSolid);
            Assert.True(control.ShowGlobalAxes);
            Assert.True(control.ShadowsEnabled);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), control.GetView().BackColor.ToArgb());

            // On a loaded control, setting ModelPath reads the file at once: the single Cone line
            // makes "c" the first entity.
            File.WriteAllText(path, "c\tCone\n");
            control.ModelPath = path;
            control.ShadowsEnabled = false;
            Assert.Equal("c", host.Model.GetEntityAt(0).Name);
            Assert.False(control.ShadowsEnabled);
        }

        [Fact]
        public void ModelAndViewCallsReachTheEngine()
        {
            Assert.False(new NorteZo().Save());  // not loaded yet: no engine
            using ControlHost host = new ControlHost();
            NorteZo control = host.Control;
            IEntity_DG a = host.AddEntity("a");
            Assert.False(control.Save());  // no model path yet
            // SaveAs into a folder that does not exist returns false rather than throwing.
            Assert.False(control.SaveAs(TempPath("missing/m.mdg")));
            string path = TempPath("m.mdg");
            // A successful SaveAs also sets ModelPath, which lets the plain Save below succeed and
            // write both entities in the format ModelPath reads.
            Assert.True(control.SaveAs(path));
            Assert.Equal(path, control.ModelPath);
            host.AddEntity("b", "Sphere");
            Assert.True(control.Save());
            Assert.Equal("a\tBox\nb\tSphere\n", File.ReadAllText(path));

            control.GetView().SetCurrent(a, true);
            Assert.True(control.GetView().GetCurrentEntity().IsEqualTo(a));

            string before = Received(control);
            control.UpdateView();
            control.UpdateDeep();
            control.RequestEvent(Event_DG.ExplorerSelection, true);
            // Each call is logged as one command and its arguments, ended by ';', in call order.
            Assert.Equal("UpdateView;UpdateDeep;RequestEvent 1 1;", Received(control).Substring(before.Length));

            IModel_DG other = new ObjGeneratorDg().Create("IModel_DG") as IModel_DG;
            // AttachModel replaces the control's model: GetModel then wraps the same handle as
            // other.
            control.AttachModel(other);
            Assert.Equal(((UnkPi)other).Handle(), ((UnkPi)control.GetModel()).Handle());
            control.AttachModel(null);
            // Attaching null leaves a null proxy, not a null reference.
            Assert.True(((UnkPi)control.GetModel()).IsNull());
        }

        [Fact]
        public void ContextMenuItemsReachTheEngineAndTheirCheckMarksFollowIt()
        {
            using ControlHost host = new ControlHost();
            NorteZo control = host.Control;
            List<MenuCommand> raised = new List<MenuCommand>();
            control.MenuEvent += (s, e) => raised.Add(e.Command);
            foreach ((string item, string sent) in Commands)
            {
                // Each item must send exactly its listed text and raise MenuEvent with a Command
                // whose name equals the item name.
                Assert.Equal(sent, Click(control, item));
                Assert.Equal(item, raised.Last().ToString());
            }
            // Wireframe changes rendering locally and only asks for a view update; RenderSolid
            // reads false afterwards.
            Assert.Equal("UpdateView;", Click(control, "renderWireFrame"));
            Click(control, "showGlobalFrame");
            Click(control, "shadowsToolStripMenuItem");
            // The shadows item raises MenuCommand.shadows, a name that differs from the item's
            // own.
            Assert.Equal(MenuCommand.shadows, raised.Last());
            Assert.False(control.RenderSolid);
            Assert.True(control.ShowGlobalAxes);
            Assert.True(control.ShadowsEnabled);

            // The engine changes on its own; a right press (its context-menu callback) and the opening follow it.
            DgPiAdaptorNet engine = Adaptor(control);
            // Changed on the adaptor directly, bypassing the menu, so only the refresh on the
            // right press can bring the marks up to date.
            engine.SetRenderSolid(true);
            engine.SetShowGlobalAxes(false);
            RightPress(control);
            control.ContextMenuStrip.Show(control, 5, 6);
            // The menu opens because the engine reports menu state here, unlike the last step of
            // this test.
            Assert.True(control.ContextMenuStrip.Visible);
            control.ContextMenuStrip.Close();
            // Surface on and wireframe off follow RenderSolid true, global frame off follows
            // ShowGlobalAxes false, shadows on from its click, normals and perspective on from the
            // loop's single clicks, transient style on and persistent off.
            Assert.Equal(new[] { true, false, false, true, true, true, true, false },
                new[] { "renderSurface", "renderWireFrame", "showGlobalFrame", "shadowsToolStripMenuItem", "showNormals",
                        "viewPerspective", "measurementsStyleTransient", "measurementsStylePersistent" }.Select(n => Item(control, n).Checked));
            // These three clicks toggle engine state, and the next right press shows the new
            // marks.
            Click(control, "measurementsStylePersistent");
            Click(control, "viewPerspective");  // off again
            Click(control, "showGlobalFrame");
            RightPress(control);
            Assert.True(Item(control, "showGlobalFrame").Checked);
            Assert.True(Item(control, "measurementsStylePersistent").Checked);
            Assert.False(Item(control, "viewPerspective").Checked);

            EngineIs(control, DgPiAdaptorNet.EBool.eIsMenuState, false);  // the engine keeps the right button
            control.ContextMenuStrip.Show(control, 5, 6);
            // With eIsMenuState false, Show is suppressed and the menu stays hidden.
            Assert.False(control.ContextMenuStrip.Visible);
        }

        [Fact]
        public void HostVetoesMenuItemsAndTheEngineStaysUntouched()
        {
            using ControlHost host = new ControlHost();
            NorteZo control = host.Control;
            // Cancelling every MenuEvent must stop each item before it touches the engine or opens
            // anything.
            control.MenuEvent += (s, e) => e.Cancel = true;
            IEnumerable<string> vetoed = Commands.Select(c => c.item)
                .Concat(new[] { "saveModelAs", "shadowsToolStripMenuItem", "editNewOverlay", "measurementsStylePersistent" });
            string before = Received(control), menu = MenuTexts(control);
            // Null means saveModelAs showed no dialog; closing one is only a guard so a failure
            // cannot hang the test.
            Assert.Null(Modal(() => { foreach (string item in vetoed) Item(control, item).PerformClick(); }, f => f.Close()));
            // The engine's log, shadows, menu texts and the toggles in the list all stay
            // unchanged.
            Assert.Equal(before, Received(control));
            Assert.False(control.ShadowsEnabled);
            Assert.Equal(menu, MenuTexts(control));  // no overlay
            DgPiAdaptorNet engine = Adaptor(control);
            Assert.False(engine.Is(DgPiAdaptorNet.EBool.eShowNormals) || engine.Is(DgPiAdaptorNet.EBool.eViewProjPerspective)
                || engine.Is(DgPiAdaptorNet.EBool.eMeasurementStypeTransient));
        }

        [Fact]
        public void OverlayMenuFollowsTheEngineAndExitReturnsToTheNormalMenu()
        {
            using ControlHost host = new ControlHost();
            NorteZo control = host.Control;
            string normal = MenuTexts(control);
            // editNewOverlay swaps the context menu for the overlay menu, whose items send
            // OnCommand with a fixed number each.
            Click(control, "editNewOverlay");
            Assert.Equal("New Strip|Close Loop||Exit", MenuTexts(control));
            Assert.Equal("OnCommand 3313;", Click(control, "miNewStrip"));
            Assert.Equal("OnCommand 3309;", Click(control, "miCloseLoop"));

            // With a non-empty selection, the right press rebuilds the overlay menu for editing
            // it, every item enabled.
            EngineIs(control, DgPiAdaptorNet.EBool.eSelectionEmpty, false);
            RightPress(control);
            Assert.Equal("Delete|Break||Exit", MenuTexts(control));
            Assert.True(control.ContextMenuStrip.Items.Cast<ToolStripItem>().All(i => i.Enabled));
            Assert.Equal("OnCommand 3307;", Click(control, "miDelete"));
            Assert.Equal("OnCommand 3308;", Click(control, "miBreak"));

            // While the overlay editor is not idle, only a separator and Exit remain.
            EngineIs(control, DgPiAdaptorNet.EBool.eOverlayEditorIdle, false);
            RightPress(control);
            Assert.Equal("|Exit", MenuTexts(control));
            // Exit sends its command and restores the normal menu texts exactly.
            Assert.Equal("OnCommand 3305;", Click(control, "miExit"));
            Assert.Equal(normal, MenuTexts(control));
        }

        [Fact]
        public void InputGoesToTheEngineAndQOpensTheModelExplorer()
        {
            using ControlHost host = new ControlHost();
            NorteZo control = host.Control;
            string before = Received(control);
            // Mouse events go as button, a count or flag, and coordinates; key events go as the
            // key code and two more values, all as in the expected log.
            Input(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            Input(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            Input(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 20, 0));
            Input(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 11, 21, 0));
            Input(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 11, 21, 0));
            Input(control, "OnKeyDown", new KeyEventArgs(Keys.A));
            Input(control, "OnKeyPress", new KeyPressEventArgs('a'));
            Input(control, "OnKeyUp", new KeyEventArgs(Keys.A));
            // 'q' is kept by the control: unlike 'a', no OnChar reaches the engine, and the
            // Explorer form opens instead.
            Input(control, "OnKeyPress", new KeyPressEventArgs('q'));
            Assert.Equal("OnLMouseDown 1 10 20;OnLMouseUp 1 10 20;OnRMouseDown 1 10 20;OnMouseMove 2 11 21;OnRMouseUp 1 11 21;"
                + "OnKeyDown 65 1 0;OnChar 97 1 0;OnKeyUp 65 1 0;", Received(control).Substring(before.Length));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Explorer && f.Visible);
        }

        [Fact]
        public void EngineCallbacksReachTheirOwnControlsEvents()
        {
            using ControlHost first = new ControlHost(), second = new ControlHost();
            GC.Collect();  // the callbacks the first control registered must outlive the second's setup
            GC.WaitForPendingFinalizers();
            // Only the first host gets an entity, so each control's events can be told apart.
            IEntity_DG a = first.AddEntity("a");
            List<string> events = new List<string>();
            foreach (ControlHost host in new[] { first, second })
            {
                string who = host == first ? "first" : "second";
                // Each handler tags its event with the host that raised it, so an event reaching
                // the wrong control shows up in the list.
                host.Control.CurrentEntitySetChanged += (s, e) => events.Add(who + " current " + e.NewCurrentEntitySet.Count);
                host.Control.Selection += (s, e) => events.Add(who + " selection " + e.OwnerEntity.Name + " " + e.Items.Count);
                host.Control.TeltaliaMisc += (s, e) => events.Add(who + " " + e.eventType + " " + ((IList_DG)e.param0).Count);
            }
            IView_DG view = first.Control.GetView();
            view.SetCurrent(a, true);
            Input(first.Control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 2, 0));
            view.OnNotifySelectionChanged(first.Model.GetEntityArray(false));
            second.Control.GetView().SetCurrent(second.AddEntity("b"), true);
            // First's SetCurrent and selection notice reach only first's events, in that order,
            // and second's SetCurrent reaches only second.
            Assert.Equal(new[] { "first current 1", "first selection a 1", "first ExplorerSelection 1", "second current 1" }, events);

            // A colour set on the engine's view flows back to the first control's BackColor but
            // leaves the second's alone.
            view.BackColor = Color.FromArgb(200, 100, 50);
            Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), first.Control.BackColor.ToArgb());
            Assert.NotEqual(first.Control.BackColor.ToArgb(), second.Control.BackColor.ToArgb());
        }

        [Fact]
        public void MenuItemsThatOpenFormsShowThem()
        {
            using ControlHost host = new ControlHost();
            NorteZo control = host.Control;
            host.AddEntity("a");
            // The Explorer is shown without a modal loop, so it is found among open forms right
            // after the click.
            Item(control, "launchModelExplorer").PerformClick();
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Explorer && f.Visible);

            Assert.NotNull(Modal(() => Click(control, "saveModelAs"), f => f.Close()));  // cancelled: nothing saved
            // Closing the dialog leaves ModelPath empty.
            Assert.Equal("", control.ModelPath);
            string path = TempPath("s.mdg");
            Form dialog = Modal(() => Item(control, "saveModelAs").PerformClick(), f =>
            {
                // Types the path into the dialog's one editable combo box; Single fails if the
                // layout offers none or more than one.
                f.Controls.OfType<ComboBox>().Single(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;  // File name
                f.AcceptButton.PerformClick();
            });
            Assert.NotNull(dialog);
            // Accepting saves the single entity in the name-tab-type format.
            Assert.Equal("a\tBox\n", File.ReadAllText(path));

            // The About box is closed through its AcceptButton, and its title is checked
            // afterwards.
            Form about = Modal(() => Item(control, "aboutToolStripMenuItem").PerformClick(), f => f.AcceptButton.PerformClick());
            Assert.Equal("About DG Kernel Control .NET v10.0", about.Text);
        }
    }
}
