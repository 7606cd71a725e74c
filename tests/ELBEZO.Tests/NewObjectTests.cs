/*
 * Drives the New Object dialog as a user would: it is opened modally from the Model Explorer,
 * filled in through its private controls, and confirmed or cancelled. The resulting entity is then
 * read back through the engine's raw getters. Modal waits for the dialog's message loop to go
 * idle, runs the test's actions inside that loop, and rethrows any failure once the dialog has
 * closed. Values are compared as culture-independent strings, "x;y;z" for points and invariant
 * numbers for doubles. Each test uses its own ControlHost, disposed when the test ends.
 */
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using static System.FormattableString;

namespace ELBEZO.Tests
{
    /// <summary>
    /// The New Object dialog as the program opens it: the control's menu shows the Model Explorer,
    /// whose New Object action shows NewStandardObjectForm modally on the control's model and view.
    /// </summary>
    public class NewObjectTests
    {
        /// <summary>
        /// The model unit is set through the raw engine call on the model's handle. The default
        /// cylinder is built scaled by it: 1.5, 1.5 and 3 are 1, 1 and 2 times 1.5.
        /// </summary>
        [Fact]
        public void ExplorerNewObjectOkBuildsTheDefaultCylinderScaledToTheModelUnit()
        {
            using ControlHost host = new ControlHost();
            DgPi.DgPi_Voi_Dbl1_44("IModel_DG", ((UnkPi)host.Model).Handle(), "SetModelUnitSize", 1.5);
            NewObject(host, f =>
            {
                Assert.Equal("New cylinder", F<TextBox>(f, "tbName").Text);
                F<RadioButton>(f, "rbTechnologySpline").Checked = true;
                F<Button>(f, "btnOK").PerformClick();
            });
            IEntity_DG e = Single(host);
            Assert.Equal(("New cylinder", "Cylinder"), (e.Name, e.GeometryType));
            Assert.Equal(new[] { 1.5, 1.5, 3 }, new[] { "BaseRadius", "TopRadius", "Height" }.Select(p => Get(e, p, Dbl)));
        }

        // Each kind's fields (DoubleTextBox text or a Point3dTextBox point) and what the engine is
        // given for them. Ray and ellipse are offered only with B-splines.
        static readonly string[][] s_kinds =
        {
            new[] { "rbCylinder", "tbCylinderRadius=2 tbCylinderHeight=5", "Cylinder", "BaseRadius=2 TopRadius=2 Height=5" },
            new[] { "rbCone", "tbConeBaseRadius=3 tbConeTopRadius=1 tbConeHeight=4", "Cylinder", "BaseRadius=3 TopRadius=1 Height=4" },
            new[] { "rbDisk", "tbDiskInnerRadius=1 tbDiskOuterRadius=3", "Disk", "InnerRadius=1 OuterRadius=3" },
            new[] { "rbSphere", "tbSphereRadius=2.5", "Sphere", "Radius=2.5" },
            new[] { "rbBox", "tbBoxWidth=1 tbBoxHeight=2 tbBoxLength=3", "Box", "Width=1 Height=2 Length=3" },
            new[] { "rbTorus", "tbTorusRadius=4 tbTorusTubeRadius=1", "Torus", "Radius=4 RadiusTube=1" },
            new[] { "rbCircle", "tbCircleRadius=6", "Circle", "Radius=6" },
            new[] { "rbEllipse", "tbEllipseRadius1=5 tbEllipseRadius2=2", "Ellipse", "MajorRadius=5 MinorRadius=2" },
            new[] { "rbTriangle", "tbTrianglePoint1=1;0;0 tbTrianglePoint2=0;2;0 tbTrianglePoint3=0;0;3", "Triangle", "PointA=1;0;0 PointB=0;2;0 PointC=0;0;3" },
            new[] { "rbLine", "tbLineStartPoint=1;2;3 tbLineEndPoint=4;5;6", "Line", "Origin=1;2;3 EndPoint=4;5;6" },
            new[] { "rbRay", "tbRayOrigin=1;1;1 tbRayDirection=0;0;2", "LineInf", "Ray=1 Origin=1;1;1 Direction=0;0;2" },
            new[] { "rbPolygon", "", "Polygon", "" },
        };

        /// <summary>
        /// Pairs each kind with both technologies, but Ray and Ellipse only with splines. That
        /// makes 12 × 2 − 2 = 22 cases. With 3DS the expected geometry type gets the "SOR" prefix,
        /// for example "SORBox".
        /// </summary>
        public static IEnumerable<object[]> Kinds() =>
            from k in s_kinds from splines in new[] { true, false }
            where splines || (k[0] != "rbRay" && k[0] != "rbEllipse")
            select new object[] { k[0], k[1], splines ? k[2] : "SOR" + k[2], k[3], splines };

        [Theory]
        [MemberData(nameof(Kinds))]
        public void OkAddsOneShapeOfTheKindWithNameOriginAndParameters(string radio, string fields, string type, string parameters, bool splines)
        {
            using ControlHost host = new ControlHost();
            NewObject(host, f =>
            {
                // The technology is chosen before the kind, because switching technology can
                // change the checked kind (the Cancel test shows 3DS replacing Ray with Cylinder).
                F<RadioButton>(f, splines ? "rbTechnologySpline" : "rbTechnology3DS").Checked = true;
                F<RadioButton>(f, radio).Checked = true;
                F<TextBox>(f, "tbName").Text = "part";
                F<Point3dTextBox>(f, "tbInitialLocation").Point = new PointDg(7, 8, 9);
                // Values containing ';' are points for a Point3dTextBox, and all others are typed
                // as text into a DoubleTextBox.
                foreach (var (field, value) in Pairs(fields))
                    if (value.Contains(';')) F<Point3dTextBox>(f, field).Point = P(value);
                    else F<DoubleTextBox>(f, field).Text = value;
                F<Button>(f, "btnOK").PerformClick();
            });
            IEntity_DG e = Single(host);
            Assert.Equal(("part", type), (e.Name, e.GeometryType));
            Assert.Equal("7;8;9", S(e.GetLocalFrameOrigin()));
            // Point parameters come back as a serialised pointer and are decoded before
            // comparison. Doubles are formatted invariantly, so 2.5 reads "2.5" in every culture.
            foreach (var (name, value) in Pairs(parameters))
                Assert.Equal(value, value.Contains(';') ? S(SerialiserDouble.DeSerialisePointDg(Get(e, name, Ptr), true)) : Invariant($"{Get(e, name, Dbl)}"));
            // The polygon row sets no fields, so its default vertex list is checked by count
            // instead.
            if (radio == "rbPolygon")
                Assert.Equal(4, Points(e).Length);
        }

        /// <summary>
        /// Choosing 3DS while Ray is checked moves the choice to Cylinder and disables Ray and
        /// Ellipse. The 3DS choice carries over into the next dialog, whose OK then builds a SOR
        /// cylinder.
        /// </summary>
        [Fact]
        public void CancelAddsNothingAnd3dsDropsRayForCylinderAndIsKeptForTheNextDialog()
        {
            using ControlHost host = new ControlHost();
            NewObject(host, f =>
            {
                F<RadioButton>(f, "rbTechnologySpline").Checked = true;
                F<RadioButton>(f, "rbRay").Checked = true;
                F<RadioButton>(f, "rbTechnology3DS").Checked = true;
                Assert.True(F<RadioButton>(f, "rbCylinder").Checked);
                Assert.False(F<RadioButton>(f, "rbRay").Enabled || F<RadioButton>(f, "rbEllipse").Enabled);
                Assert.Equal("New cylinder", F<TextBox>(f, "tbName").Text);
                F<Button>(f, "btnCancel").PerformClick();
            });
            Assert.Equal(0, host.Model.GetEntityCount());
            NewObject(host, f =>
            {
                Assert.True(F<RadioButton>(f, "rbTechnology3DS").Checked);
                F<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("SORCylinder", Single(host).GeometryType);
        }

        /// <summary>
        /// The Cancel on the point dialog leaves the earlier OK'd point in place. In the vertex
        /// panel, hovering the add button adds a placeholder row, clicking it turns that row into a
        /// vertex, row 2 is then edited, and row 0 is deleted before OK.
        /// </summary>
        [Fact]
        public void PointDialogOkKeepsThePointCancelKeepsTheOldAndPolygonVerticesAddedAndDeletedReachTheShape()
        {
            using ControlHost host = new ControlHost();
            NewObject(host, f =>
            {
                F<RadioButton>(f, "rbTechnologySpline").Checked = true;
                F<RadioButton>(f, "rbPolygon").Checked = true;
                Point3dTextBox origin = F<Point3dTextBox>(f, "tbInitialLocation");
                // EnterPoint opens a nested Point3dInputForm, which Modal drives from inside this
                // dialog's own modal loop.
                EnterPoint(origin, "2 3 4", ok: true);
                EnterPoint(origin, "9 9 9", ok: false);
                Assert.Equal("2 ; 3 ; 4", origin.Text);

                PointEditPanel panel = F<PointEditPanel>(f, "pnlEditPolygonVertices");
                Button add = F<Button>(Entries(panel)[1], "m_btnAddVertex");
                Assert.NotNull(add.BackgroundImage);
                Raise(add, "OnMouseEnter", EventArgs.Empty);   // hovering shows a placeholder row
                Assert.Equal(5, Entries(panel).Count);
                add.PerformClick();                             // the placeholder becomes a vertex
                Assert.Equal(5, Entries(panel).Count);
                EnterPoint(F<Point3dTextBox>(Entries(panel)[2], "m_tbPoint"), "5 6 7", ok: true);
                Button delete = F<Button>(Entries(panel)[0], "m_btnDeleteVertex");
                delete.PerformClick();
                Assert.True(delete.IsDisposed);                 // the deleted row's controls are released
                F<Button>(f, "btnOK").PerformClick();
            });
            IEntity_DG e = Single(host);
            Assert.Equal("2;3;4", S(e.GetLocalFrameOrigin()));
            Assert.Equal(new[] { "1;-1;0", "5;6;7", "2;3;0", "-2;2;0" }, Points(e));

            // The second dialog's entity is added after the first, so it is read back at index 1.
            NewObject(host, f =>
            {
                F<RadioButton>(f, "rbTechnology3DS").Checked = true;
                F<RadioButton>(f, "rbPolygon").Checked = true;
                PointEditPanel panel = F<PointEditPanel>(f, "pnlEditPolygonVertices");
                for (int i = 0; i < 4; i++) F<Button>(Entries(panel)[0], "m_btnDeleteVertex").PerformClick();
                F<Button>(f, "btnOK").PerformClick();           // the last vertex is not deleted
            });
            Assert.Equal(new[] { "-2;2;0" }, Points(host.Model.GetEntityAt(1)));
        }

        /// <summary>
        /// The count spinner sizes the point set and the index spinner picks which point the X, Y
        /// and Z boxes edit. Five points are made, index 1 is edited, and the count is then cut to
        /// 4 with index 3 edited, giving four points.
        /// </summary>
        [Fact]
        public void PointSetSpinnersSizeAndPickThePointsOkBuilds()
        {
            using ControlHost host = new ControlHost();
            NewObject(host, f =>
            {
                F<RadioButton>(f, "rbPointSet").Checked = true;
                Assert.False(F<GroupBox>(f, "groupTechnology").Enabled);
                NumericUpDown count = F<NumericUpDown>(f, "upDownPointCount"), index = F<NumericUpDown>(f, "upDownPointIndex");
                DoubleTextBox[] xyz = { F<DoubleTextBox>(f, "tbPointX"), F<DoubleTextBox>(f, "tbPointY"), F<DoubleTextBox>(f, "tbPointZ") };
                void Type(string p) { string[] c = p.Split(';'); for (int i = 0; i < 3; i++) xyz[i].Text = c[i]; }
                Assert.Equal(("3", "1", "0", "0"), (count.Text, xyz[0].Text, xyz[1].Text, xyz[2].Text));
                count.UpButton(); count.UpButton();             // 5 points: three defaults, then (1,1,0), (2,2,0)
                index.UpButton();
                Type("7;8;9");
                index.UpButton();                               // leaving point 1 keeps its edit
                Assert.Equal("1", xyz[2].Text);
                for (int i = 0; i < 3; i++) index.UpButton();   // stops at the last point, 4
                Assert.Equal((4m, "2"), (index.Value, xyz[0].Text));
                count.DownButton();                             // the index steps back with the count
                Assert.Equal((3m, "1"), (index.Value, xyz[0].Text));
                Type("4;5;6");                                  // still in the boxes when OK reads them
                count.UpButton(); count.DownButton();           // the current point is last again: its edits stay
                F<Button>(f, "btnOK").PerformClick();
            });
            IEntity_DG e = Single(host);
            Assert.Equal(("New point set", "PointArray"), (e.Name, e.GeometryType));
            Assert.Equal(new[] { "1;0;0", "7;8;9", "0;0;1", "4;5;6" }, S(e.Query<IPointArray_DG>()));
        }

        /// <summary>
        /// The thread culture is saved and restored in finally, because the test switches to de-DE
        /// partway through.
        /// </summary>
        [Fact]
        public void DoubleTextBoxRefusesKeysRewritesSeparatorsAndReadsBadTextAsZero()
        {
            using ControlHost host = new ControlHost();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                NewObject(host, f =>
                {
                    F<RadioButton>(f, "rbTechnologySpline").Checked = true;
                    F<RadioButton>(f, "rbBox").Checked = true;
                    DoubleTextBox width = F<DoubleTextBox>(f, "tbBoxWidth"), height = F<DoubleTextBox>(f, "tbBoxHeight"), length = F<DoubleTextBox>(f, "tbBoxLength");
                    width.Focus();                              // entering selects all, so typing replaces "1"
                    Type(width, "-1a x+e,5\b2");                // letters, space, '+' refused; ',' becomes '.'
                    Assert.Equal("-1.2", width.Text);
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");   // ',' separates decimals
                    height.Text = "";
                    Type(height, "2,25");
                    Assert.Equal(("2.25", 2.25), (height.Text, height.DoubleValue));
                    height.DoubleValue = 1.5;
                    Assert.Equal("1.5", height.Text);
                    length.Text = "";
                    Assert.Equal(0, length.DoubleValue);
                    // A lone "-" is read as zero, which is why Length comes out as 0.
                    length.Text = "-";
                    F<Button>(f, "btnOK").PerformClick();
                });
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            IEntity_DG e = Single(host);
            Assert.Equal(new[] { -1.2, 1.5, 0 }, new[] { "Width", "Height", "Length" }.Select(p => Get(e, p, Dbl)));
        }

        // Helpers ------------------------------------------------------------------------------

        /// <summary>
        /// Opens the Explorer from the control's menu, then runs its New Object action; the dialog
        /// it shows modally is handed to drive, which must close it (OK or Cancel).
        /// </summary>
        static void NewObject(ControlHost host, Action<NewStandardObjectForm> drive)
        {
            // Explorer is opened from the control's menu, as in the program. Only a visible
            // Explorer is taken.
            F<ToolStripMenuItem>(host.Control, "launchModelExplorer").PerformClick();
            Explorer explorer = Application.OpenForms.OfType<Explorer>().Single(x => x.Visible);
            Modal(() => F<ToolStripMenuItem>(explorer, "newObjectMainMnuItem").PerformClick(), drive);
        }

        /// <summary>
        /// Runs open, which shows a T modally, and drives that form from the first idle moment of
        /// its loop; a failure closes the form and is rethrown once open returns.
        /// </summary>
        static void Modal<T>(Action open, Action<T> drive) where T : Form
        {
            // Written inside the Idle handler, which runs within the modal loop, and read after
            // open returns.
            Exception? error = null;
            EventHandler? idle = null;
            idle = (s, e) =>
            {
                // LastOrDefault picks the most recently opened visible T, so a nested dialog such
                // as Point3dInputForm is found over the form that opened it.
                T? form = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (form == null) return;
                // The handler unsubscribes before driving, so drive runs only once even though
                // Idle fires repeatedly.
                Application.Idle -= idle;
                // On failure the form is closed so that the modal call inside open can return and
                // the test does not hang.
                try { drive(form); }
                catch (Exception ex) { error = ex; form.Close(); }
            };
            Application.Idle += idle;
            // The finally also removes the handler when no T ever appeared and open returned
            // without it having run.
            try { open(); }
            finally { Application.Idle -= idle; }
            // ExceptionDispatchInfo rethrows the failure with its original stack trace instead of
            // starting a new one.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Clicks the point box, types x y z into its Point3dInputForm and presses OK or Cancel.
        /// </summary>
        static void EnterPoint(Point3dTextBox box, string xyz, bool ok) =>
            Modal<Point3dInputForm>(() => Raise(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), d =>
            {
                // The three values are written into tbX, tbY and tbZ in turn. button1 confirms and
                // button2 cancels the dialog.
                string[] c = xyz.Split(' ');
                for (int i = 0; i < 3; i++) F<DoubleTextBox>(d, "tb" + "XYZ"[i]).Text = c[i];
                F<Button>(d, ok ? "button1" : "button2").PerformClick();
            });

        /// <summary>
        /// Types the characters as the window system delivers them, one WM_CHAR each.
        /// </summary>
        static void Type(Control box, string chars)
        {
            // Each character is delivered as a WM_CHAR message (0x0102, with the character as
            // wParam), so the box's own key filtering and rewriting applies to it.
            MethodInfo wndProc = box.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)!;
            foreach (char c in chars)
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
        }

        /// <summary>
        /// The panel's rows, in display order, including any placeholder row shown while the add
        /// button is hovered.
        /// </summary>
        static IList Entries(PointEditPanel panel) => F<IList>(panel, "m_items");

        /// <summary>
        /// Fails unless the dialog added exactly one entity.
        /// </summary>
        static IEntity_DG Single(ControlHost host)
        {
            Assert.Equal(1, host.Model.GetEntityCount());
            return host.Model.GetEntityAt(0);
        }

        /// <summary>
        /// A shape parameter as the engine was given it, read from the entity's geometry.
        /// </summary>
        static T Get<T>(IEntity_DG e, string name, Func<string, IntPtr, string, T> read) =>
            read("IGeometry_DG", ((UnkPi)e.GetGeometry()).Handle(), "Get" + name);
        /// <summary>
        /// Both delegates call the engine's raw getter by interface name, handle and method name,
        /// one returning a double and the other a pointer.
        /// </summary>
        static readonly Func<string, IntPtr, string, double> Dbl = DgPi.DgPi_Dbl_Voi1_41;
        static readonly Func<string, IntPtr, string, IntPtr> Ptr = DgPi.DgPi_Ptr_Voi1_0;

        /// <summary>
        /// The Points getter returns a pointer, which is wrapped as a point array and rendered as
        /// "x;y;z" strings.
        /// </summary>
        static string[] Points(IEntity_DG e) => S(new PointArray_DG(Get(e, "Points", Ptr)));
        static string[] S(IPointArray_DG a) => Enumerable.Range(0, a.Count).Select(i => S(a.GetPoint(i))).ToArray();
        /// <summary>
        /// Invariant formatting keeps "-2;2;0" the same under any thread culture, including the
        /// de-DE culture set in one test.
        /// </summary>
        static string S(PointDg p) => Invariant($"{p[0]};{p[1]};{p[2]}");

        static PointDg P(string s)
        {
            double[] c = s.Split(';').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new PointDg(c[0], c[1], c[2]);
        }

        /// <summary>
        /// Splits "name=value" pairs on spaces. An empty string yields no pairs, which is how the
        /// polygon row sets and checks nothing.
        /// </summary>
        static IEnumerable<(string, string)> Pairs(string s) =>
            s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')).Select(p => (p[0], p[1]));

        static T F<T>(object o, string field)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class. If the field is found nowhere, a
            // MissingFieldException names it.
            for (Type? t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) is FieldInfo fi) return (T)fi.GetValue(o);
            throw new MissingFieldException(o.GetType().Name, field);
        }

        /// <summary>
        /// Calls a protected On... method, as when a control receives that input.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(c, new object[] { e });
    }
}
