/*
 * Drives the Model Explorer through its own private controls, reached by reflection, and checks
 * the result through the model and view API. Each test builds entities on a fresh ControlHost,
 * opens the Explorer from the control's menu or keys, and then acts on it. Clicks are sent as raw
 * mouse messages, with modifier keys set in the X11 keyboard state. Shape and Names turn both the
 * model and the tree into short strings, so the two can be compared directly. Dispose closes every
 * Explorer left open so that the next test starts without one.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ELBEZO.Tests
{
    /// <summary>
    /// The Model Explorer as the control opens it, on a model built through the API, driven through
    /// its own tree, boxes, buttons and menus; what it changes is read back through the API.
    /// </summary>
    public sealed class ExplorerTests : IDisposable
    {
        /// <summary>
        /// Includes private and static members so that Get and Raise can reach the Explorer's
        /// designer fields and the platform's internal keyboard object.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// xUnit creates a new test class instance for each test, so each test gets its own host,
        /// model and view, and Dispose releases them afterwards.
        /// </summary>
        readonly ControlHost host = new ControlHost();
        /// <summary>
        /// Read through the host on every access, so these always return the host's current model
        /// and view.
        /// </summary>
        IModel_DG Model => host.Model;
        IView_DG View => host.Control.GetView();

        /// <summary>
        /// ToList takes a copy first, because closing a form removes it from Application.OpenForms
        /// while that collection is being enumerated.
        /// </summary>
        public void Dispose()
        {
            // Closed, not only disposed: closing is what makes Explorer forget its single instance.
            foreach (Form form in Application.OpenForms.OfType<Explorer>().ToList())
                form.Close();
            host.Dispose();
        }

        /// <summary>
        /// Looks the field up on the runtime type only. If the name is misspelled, GetField returns
        /// null and the call fails with a NullReferenceException instead of naming the missing
        /// field.
        /// </summary>
        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any)!.GetValue(o);

        /// <summary>Input as the control receives it (OnKeyPress, OnMouseDown, ...).</summary>
        static void Raise(Control c, string handler, EventArgs e) => typeof(Control).GetMethod(handler, Any)!.Invoke(c, new object[] { e });

        /// <summary>Opens the Explorer from the control's "Model Explorer" menu item.</summary>
        Explorer Open()
        {
            // PerformClick runs the menu item's handler synchronously, so the Explorer is already
            // open when the next line runs.
            Get<ToolStripMenuItem>(host.Control, "launchModelExplorer").PerformClick();
            // Single fails the test if no Explorer, or more than one, is open.
            return Application.OpenForms.OfType<Explorer>().Single();
        }

        static void Menu(Form form, string item)
        {
            ToolStripItem menuItem = Get<ToolStripItem>(form, item);
            // The item's Text is passed as the assertion message, so a failure names the menu
            // entry that was hidden.
            Assert.True(menuItem.Available, menuItem.Text);  // Mono's PerformClick does not check
            menuItem.PerformClick();
        }

        static void Press(Form form, string button) => Get<Button>(form, button).PerformClick();

        static TreeView Tree(Explorer ex) => Get<TreeView>(ex, "ModelTreeView");

        /// <summary>
        /// Searches nested nodes as well as top-level ones, because the tests click children such
        /// as "b" and "y". The first match wins, so the names within a test must be unique.
        /// </summary>
        static TreeNode Node(Explorer ex, string name) => Explorer.TreeView_GetNodes(Tree(ex).Nodes).First(n => n.Text == name);

        /// <summary>
        /// A left click (button down and up messages) on the node, shown first; Ctrl/Shift are held
        /// as Mono's X11 keyboard records keys, which is what Control.ModifierKeys reads.
        /// </summary>
        static void Click(TreeNode node, Keys modifiers = Keys.None)
        {
            // Reads the static Keyboard object of the X11 driver, whose key state table is where
            // Control.ModifierKeys looks.
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")!.GetField("Keyboard", Any)!.GetValue(null);
            // The table is indexed by virtual key code. A set high bit (0x80) marks a key as held
            // down.
            byte[] keys = Get<byte[]>(keyboard, "key_state_table");
            // Both modifiers are written on every call, so a plain click also clears any Shift or
            // Ctrl left over from earlier.
            keys[(int)Keys.ShiftKey] = (byte)((modifiers & Keys.Shift) != 0 ? 0x80 : 0);
            keys[(int)Keys.ControlKey] = (byte)((modifiers & Keys.Control) != 0 ? 0x80 : 0);
            // The finally block releases both keys even if the click throws, so a held Ctrl cannot
            // spill into later clicks or other tests.
            try
            {
                // Scrolls and expands as needed so that Bounds gives the node's on-screen position
                // and the point below hits this node.
                node.EnsureVisible();
                TreeView tree = node.TreeView;
                // Packs the client point as lParam, with y in the high 16 bits and x in the low
                // 16. For example, a node at X=20, Y=36 gives (38 << 16) | 22, a point 2 pixels
                // inside its top-left corner.
                IntPtr at = (IntPtr)((node.Bounds.Y + 2) << 16 | (node.Bounds.X + 2));
                // The message is handed straight to the tree's WndProc and handled synchronously.
                // wParam 1 on the down message is the left-button flag; on the up message the
                // button is already released, so it is 0.
                foreach (int message in new[] { 0x201, 0x202 })  // WM_LBUTTONDOWN, WM_LBUTTONUP
                    typeof(Control).GetMethod("WndProc", Any)!.Invoke(tree, new object[] { Message.Create(tree.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), at) });
            }
            finally { keys[(int)Keys.ShiftKey] = keys[(int)Keys.ControlKey] = 0; }
        }

        /// <summary>
        /// Each item of the engine's list is queried for its entity interface. Selection events
        /// carry such a list in param0.
        /// </summary>
        static IEnumerable<IEntity_DG> Entities(List_DG list)
        {
            foreach (IUnk item in list)
                yield return item.Query<IEntity_DG>();
        }

        /// <summary>
        /// Sorting makes the comparison independent of selection order. An empty sequence yields
        /// "", which the tests use for "nothing selected".
        /// </summary>
        static string Names(IEnumerable<IEntity_DG> entities) => string.Join(" ", entities.Select(e => e.Name).OrderBy(n => n));

        /// <summary>"a(b c) d": names in order, children in brackets.</summary>
        static string Shape(int count, Func<int, IEntity_DG> at) => string.Join(" ", Enumerable.Range(0, count).Select(at)
            .Select(e => e.Name + (e.GetChildCount() > 0 ? "(" + Shape(e.GetChildCount(), e.GetChildAt) + ")" : "")));

        /// <summary>
        /// The model and the tree are rendered in the same "a(b c) d" form, so a single expected
        /// string checks both and shows any point where they differ.
        /// </summary>
        static string Shape(IModel_DG model) => Shape(model.GetEntityCount(), model.GetEntityAt);

        /// <summary>
        /// Recurses into child nodes exactly as the model overload recurses into child entities.
        /// </summary>
        static string Shape(TreeNodeCollection nodes) => string.Join(" ", nodes.Cast<TreeNode>()
            .Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : "")));

        /// <summary>
        /// b is joined under a, so it appears as a's child, and c is made current before the
        /// Explorer opens, so its icon reflects that state.
        /// </summary>
        [Fact]
        public void MenuOpensExplorerListingEntitiesWithChildrenAndTypeIcons()
        {
            IEntity_DG a = host.AddEntity("a", "Mesh");
            Model.Join(host.AddEntity("b", "Box"), a);
            View.SetCurrent(host.AddEntity("c", "SOR"), true);
            host.AddEntity("d", "Line");
            Explorer ex = Open();
            Assert.Equal("a(b) c d", Shape(Tree(ex).Nodes));
            // Mesh, Box (no icon of its own: the tree's default), SOR while current, Line.
            Assert.Equal(new[] { 4, -1, 3, 14 }, Explorer.TreeView_GetNodes(Tree(ex).Nodes).Select(n => n.ImageIndex));
        }

        /// <summary>
        /// The second 'q' and the direct Display call both reuse the open Explorer instead of
        /// creating another. Adding b then checks that engine notifications rebuild the tree that
        /// is already shown.
        /// </summary>
        [Fact]
        public void QKeyOpensOneExplorerThatEngineNotificationsRefresh()
        {
            host.AddEntity("a");
            Raise(host.Control, "OnKeyPress", new KeyPressEventArgs('q'));
            Explorer ex = Application.OpenForms.OfType<Explorer>().Single();
            Raise(host.Control, "OnKeyPress", new KeyPressEventArgs('q'));
            Explorer.Display(Model, View);
            Assert.Same(ex, Application.OpenForms.OfType<Explorer>().Single());
            host.AddEntity("b");
            Assert.Equal("a b", Shape(Tree(ex).Nodes));
            ex.Close();
            host.AddEntity("c");  // reaches no closed Explorer
            // A newly opened Explorer builds its tree from the model, which by now also contains
            // c.
            Assert.Equal("a b c", Shape(Tree(Open()).Nodes));
        }

        /// <summary>
        /// Each step is checked three ways: the Explorer's SelectedEntities, the selection the view
        /// reports through TeltaliaMisc, and the nodes painted Aqua.
        /// </summary>
        [Fact]
        public void TreeSelectionFollowsClicksAndIsReportedToTheView()
        {
            IEntity_DG a = host.AddEntity("a");
            Model.Join(host.AddEntity("b"), a);
            host.AddEntity("c");
            host.AddEntity("d");
            View.GetContext().SetBool(10, true);  // the host asks for the Explorer's selection
            string? reported = null;
            // Events of any other type leave reported unchanged, so only selection notifications
            // are recorded.
            host.Control.TeltaliaMisc += (s, e) => reported = e.eventType != Event_DG.ExplorerSelection ? reported
                : Names(Entities((List_DG)e.param0));
            Explorer ex = Open();
            void Selected(string names)
            {
                Assert.Equal(names, Names(ex.SelectedEntities));
                Assert.Equal(names, reported);
                Assert.Equal(names, string.Join(" ", Explorer.TreeView_GetNodes(Tree(ex).Nodes)
                    .Where(n => n.BackColor == System.Drawing.Color.Aqua).Select(n => n.Text).OrderBy(n => n)));
            }
            Click(Node(ex, "c"));
            Selected("c");
            // Ctrl toggles a node in or out of the selection, so clicking c again with Ctrl
            // removes it.
            Click(Node(ex, "a"), Keys.Control);
            Selected("a c");
            Click(Node(ex, "c"), Keys.Control);
            Selected("a");
            Click(Node(ex, "d"), Keys.Shift);  // the range up to the last click, a
            Selected("a b c d");
            Click(Node(ex, "c"));
            Selected("c");
            Click(Node(ex, "b"), Keys.Shift);  // the range down to the last click, c
            Selected("b c");
            // Menu asserts that each item is available before clicking it, so these also check
            // that both entries are offered.
            Menu(ex, "clearSelectionToolStripMenuItem");
            Selected("");
            Menu(ex, "selectAllToolStripMenuItem");
            Selected("a b c d");
        }

        /// <summary>
        /// The Enter key commits the typed name to the model, and the tree is rebuilt under the new
        /// name.
        /// </summary>
        [Fact]
        public void EntityControlsRenameShowMarkFindAndReorderTheSelectedEntity()
        {
            IEntity_DG a = host.AddEntity("a", "Mesh");
            IEntity_DG b = host.AddEntity("b");
            a.GetLocation().SetOrigin(1, 2, 3);
            Explorer ex = Open();
            IScene_DG scene = View.GetScene();
            Click(Node(ex, "a"));
            TextBox name = Get<TextBox>(ex, "tbName");
            name.Focus();
            name.Text = "part";
            Raise(name, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("part b", Shape(Model));
            Assert.Equal("part b", Shape(Tree(ex).Nodes));

            // The node is found again by its new name, because the rename rebuilt the tree.
            Click(Node(ex, "part"));
            Get<CheckBox>(ex, "cbVisible").Checked = true;
            Assert.True(scene.IsVisible(a));
            Get<CheckBox>(ex, "cbShowLocalFrame").Checked = true;
            Assert.True(scene.IsLocalFrameVisible(a));
            Press(ex, "bnSetCurrent");
            Assert.True(View.IsCurrent(a));
            // Becoming current changes the node's icon and flips the button text to the opposite
            // action.
            Assert.Equal(5, Node(ex, "part").ImageIndex);
            Assert.Equal("Make not current", Get<Button>(ex, "bnSetCurrent").Text);
            Press(ex, "bnGoTo");
            // Going to the entity moves the eye frame origin onto the entity's origin, (1, 2, 3),
            // within 1e-12.
            Assert.True(View.GetEyeFrame().Origin.Is(1, 2, 3, 1e-12));
            // Moving down swaps part with its following sibling b, and the selection stays on part
            // after the rebuild.
            Press(ex, "bnDown");
            Assert.Equal("b part", Shape(Model));
            Assert.Equal("b part", Shape(Tree(ex).Nodes));
            Assert.Equal("part", Names(ex.SelectedEntities));

            Menu(ex, "hideAllToolStripMenuItem");
            Assert.False(scene.IsVisible(a) || scene.IsVisible(b));
            Menu(ex, "showAllToolStripMenuItem");
            Assert.True(scene.IsVisible(a) && scene.IsVisible(b));
        }

        /// <summary>
        /// A name typed into the box without pressing Enter is still committed once, either when
        /// focus leaves the box or when a rebuild replaces the tree.
        /// </summary>
        [Fact]
        public void ANameLeftTypedIsCommittedOnceWhenFocusLeavesTheBox()
        {
            host.AddEntity("a");
            host.AddEntity("b");
            Explorer ex = Open();
            TextBox name = Get<TextBox>(ex, "tbName");
            Click(Node(ex, "a"));
            name.Focus();
            name.Text = "x";
            // x is applied to a, the entity selected while it was typed, not to b, which the click
            // then selects.
            Click(Node(ex, "b"));  // the click takes focus off the box
            Assert.Equal("b", Names(ex.SelectedEntities));
            name.Focus();
            name.Text = "y";
            // y goes to b, the entity selected at the time, and the added c then appears after it
            // in both the model and the tree.
            host.AddEntity("c");  // so does the rebuild that the engine's notification brings
            Assert.Equal("x y c", Shape(Model));
            Assert.Equal("x y c", Shape(Tree(ex).Nodes));
        }

        /// <summary>
        /// y moves up within p's children only. p is the only top-level entity, so it has no
        /// sibling to swap with and both buttons are disabled.
        /// </summary>
        [Fact]
        public void ChildrenReorderWithinTheirParentAndALoneEntityCannotMove()
        {
            IEntity_DG p = host.AddEntity("p");
            Model.Join(host.AddEntity("x"), p);
            Model.Join(host.AddEntity("y"), p);
            Explorer ex = Open();
            Click(Node(ex, "y"));
            Press(ex, "bnUp");
            Assert.Equal("p(y x)", Shape(Model));
            Click(Node(ex, "p"));
            Assert.False(Get<Button>(ex, "bnUp").Enabled || Get<Button>(ex, "bnDown").Enabled);
        }

        /// <summary>
        /// With two entities selected, the single-entity controls are blanked and disabled, while
        /// the visibility box applies to every selected entity.
        /// </summary>
        [Fact]
        public void SeveralSelectedShareVisibilityButNotTheSingleEntityControls()
        {
            IEntity_DG a = host.AddEntity("a", ""), b = host.AddEntity("b");
            Explorer ex = Open();
            Click(Node(ex, "a"));
            Click(Node(ex, "b"), Keys.Control);
            Assert.Equal("", Get<TextBox>(ex, "tbName").Text);
            Assert.Equal("None", Get<Label>(ex, "lblGeomTypeValue").Text);  // no type and Box share none
            Assert.False(new[] { "tbName", "bnGoTo", "bnSetCurrent", "bnUp" }.Any(c => Get<Control>(ex, c).Enabled));
            Get<CheckBox>(ex, "cbVisible").Checked = true;
            Assert.True(View.GetScene().IsVisible(a) && View.GetScene().IsVisible(b));
        }

        /// <summary>
        /// a is made current first: Join puts the current entity under the selected one, giving
        /// b(a), and Detach then moves a back to the end of the top level.
        /// </summary>
        [Fact]
        public void ActionMenuJoinsDetachesSubtractsDeletesAndClones()
        {
            IEntity_DG a = host.AddEntity("a");
            host.AddEntity("b");
            host.AddEntity("c");
            host.AddEntity("d");
            View.SetCurrent(a, true);
            Explorer ex = Open();
            Click(Node(ex, "b"));
            Menu(ex, "joinToolStripMenuItem");
            Assert.Equal("b(a) c d", Shape(Model));
            Click(Node(ex, "a"));
            Menu(ex, "detachToolStripMenuItem");
            Assert.Equal("b c d a", Shape(Model));
            Click(Node(ex, "c"));
            Click(Node(ex, "d"), Keys.Control);
            // Join to current puts both selected entities, c and d, under the current entity a, in
            // their previous order.
            Menu(ex, "joinToCurToolStripMenuItem");
            Assert.Equal("b a(c d)", Shape(Model));
            Click(Node(ex, "b"));
            // Subtract takes b against the current a and removes b from the model.
            Menu(ex, "subtractToolStripMenuItem");
            Assert.Equal("a(c d)", Shape(Model));
            Click(Node(ex, "c"));
            Menu(ex, "deleteToolStripMenuItem");
            Assert.Equal("a(d)", Shape(Model));
            Click(Node(ex, "d"));
            // Replicate adds a top-level copy of d with the same name, while the original stays
            // under a.
            Menu(ex, "replicateToolStripMenuItem");
            Assert.Equal("a(d) d", Shape(Model));
            Assert.Equal("a(d) d", Shape(Tree(ex).Nodes));
        }

        /// <summary>
        /// With no entity current, the three items are still offered (Menu asserts this) but change
        /// nothing. With a current and itself selected, Subtract changes nothing either.
        /// </summary>
        [Fact]
        public void JoinAndSubtractNeedAnotherEntityCurrent()
        {
            IEntity_DG a = host.AddEntity("a");
            host.AddEntity("b");
            Explorer ex = Open();
            Click(Node(ex, "b"));
            foreach (string item in new[] { "joinToolStripMenuItem", "joinToCurToolStripMenuItem", "subtractToolStripMenuItem" })
                Menu(ex, item);
            View.SetCurrent(a, true);
            Click(Node(ex, "a"));
            Menu(ex, "subtractToolStripMenuItem");
            Assert.Equal("a b", Shape(Model));
        }

        /// <summary>
        /// b is removed along with c even though it is nested under a, and the tree is rebuilt to
        /// match.
        /// </summary>
        [Fact]
        public void DeleteKeyRemovesEverySelectedEntityChildrenToo()
        {
            IEntity_DG a = host.AddEntity("a");
            Model.Join(host.AddEntity("b"), a);
            host.AddEntity("c");
            host.AddEntity("d");
            Explorer ex = Open();
            Click(Node(ex, "b"));
            Click(Node(ex, "c"), Keys.Control);
            Raise(Tree(ex), "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal("a d", Shape(Model));
            Assert.Equal("a d", Shape(Tree(ex).Nodes));
        }

        /// <summary>
        /// The Clear All item's availability is fixed when the Explorer opens. The variable is
        /// therefore set only around the second Open and cleared in finally, so that no other test
        /// sees it.
        /// </summary>
        [Fact]
        public void ClearAllIsOfferedOnlyWhileTheEngineDebuggerIsOn()
        {
            host.AddEntity("a");
            host.AddEntity("b");
            Explorer ex = Open();
            Assert.False(Get<ToolStripItem>(ex, "miActionClearAll").Available);
            ex.Close();
            Environment.SetEnvironmentVariable("DGPI_3DBUGGER", "1");  // read by the engine stand-in
            try { ex = Open(); }
            finally { Environment.SetEnvironmentVariable("DGPI_3DBUGGER", null); }
            // Removes every entity, so the model count is zero and the tree has no nodes left.
            Menu(ex, "miActionClearAll");
            Assert.Equal(0, Model.GetEntityCount());
            Assert.Empty(Tree(ex).Nodes);
        }

        /// <summary>
        /// PerformClick returns only after the modal dialog closes, so the Idle handler that closes
        /// it has to run inside the dialog's own message loop. It also records whether the dialog
        /// was modal.
        /// </summary>
        [Fact]
        public void NewObjectOpensTheStandardObjectDialogModally()
        {
            Explorer ex = Open();
            bool? modal = null;
            EventHandler close = (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.OfType<NewStandardObjectForm>().ToList())
                {
                    modal = dialog.Modal;
                    dialog.Close();
                }
            };
            // The handler is removed in finally so it cannot close dialogs in later tests.
            Application.Idle += close;
            try { Menu(ex, "newObjectMainMnuItem"); }
            finally { Application.Idle -= close; }
            Assert.True(modal);
            Assert.True(ex.TopMost);
        }

        /// <summary>
        /// The dialog shows the entity's origin, Apply writes the edited X value, and Rotate turns
        /// the frame. A 90-degree turn about local Z maps the X axis (1,0,0) to (0,1,0) and the Y
        /// axis (0,1,0) to (-1,0,0).
        /// </summary>
        [Fact]
        public void PositionAndOrientationMovesAndTurnsTheSelectedEntityFrame()
        {
            IEntity_DG a = host.AddEntity("a");
            host.AddEntity("b");
            a.GetLocation().SetOrigin(1, 2, 3);
            Explorer ex = Open();
            Click(Node(ex, "a"));
            Press(ex, "btnPosition");
            LocationForm location = Application.OpenForms.OfType<LocationForm>().Single();
            DoubleTextBox[] origin = Get<DoubleTextBox[]>(location, "m_origin");
            Assert.Equal(new[] { 1.0, 2, 3 }, origin.Select(t => t.DoubleValue));
            origin[0].DoubleValue = 5;
            Press(location, "m_apply");
            Assert.True(a.GetLocalFrameOrigin().Is(5, 2, 3, 1e-12));
            Get<DoubleTextBox>(location, "m_angle").DoubleValue = 90;  // about local Z, the default axis
            Press(location, "m_rotate");
            Assert.True(a.GetLocation().GetAxis(0).Is(0, 1, 0, 1e-12));
            Assert.True(a.GetLocation().GetAxis(1).Is(-1, 0, 0, 1e-12));
        }

        /// <summary>
        /// The open dialog tracks the selection. Selecting a second entity blanks its fields and
        /// disables Apply and Rotate. Pressing the button again reuses the dialog, and only after
        /// it closes does the button create a new one.
        /// </summary>
        [Fact]
        public void PositionDialogFollowsTheSelectionAndOpensOnceAtATime()
        {
            host.AddEntity("a");
            host.AddEntity("b").GetLocation().SetOrigin(4, 5, 6);
            Explorer ex = Open();
            Click(Node(ex, "a"));
            Press(ex, "btnPosition");
            LocationForm location = Application.OpenForms.OfType<LocationForm>().Single();
            DoubleTextBox[] origin = Get<DoubleTextBox[]>(location, "m_origin");
            Click(Node(ex, "b"));
            Assert.Equal(new[] { 4.0, 5, 6 }, origin.Select(t => t.DoubleValue));
            Click(Node(ex, "a"), Keys.Control);
            Assert.All(origin, t => Assert.Equal("", t.Text));
            Assert.False(Get<Button>(location, "m_apply").Enabled || Get<Button>(location, "m_rotate").Enabled);
            Press(ex, "btnPosition");
            Assert.Same(location, Application.OpenForms.OfType<LocationForm>().Single());
            location.Close();
            Press(ex, "btnPosition");
            Assert.NotSame(location, Application.OpenForms.OfType<LocationForm>().Single());
        }
    }
}
