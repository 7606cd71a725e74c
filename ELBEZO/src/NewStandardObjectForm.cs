/*
 * Shows a dialog where the user picks one of thirteen standard shape types, edits its parameters
 * and name, and adds the shape to the model through StdShapeBuilder. Each type has its own
 * settings panel. On load the panels are stacked at one spot, the form is shrunk to the size of
 * pnlFormSizeMarker, and the fields get defaults scaled by the model unit size. Radio-button
 * changes update m_objectTypeSelected, which decides which panel is visible, the default name and
 * whether the technology group is enabled. OK builds the shape from the visible panel's fields and
 * closes only on success. The chosen technology is kept in a static field, so the next dialog
 * opens with the same choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEZO
{
	class NewStandardObjectForm : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel pnlObjectTypes;
		private System.Windows.Forms.RadioButton rbCylinder;
		private System.Windows.Forms.RadioButton rbCone;
		private System.Windows.Forms.RadioButton rbSphere;
		private System.Windows.Forms.RadioButton rbDisk;
		private System.Windows.Forms.RadioButton rbBox;
		private System.Windows.Forms.RadioButton rbTorus;
		private System.Windows.Forms.RadioButton rbTriangle;
		private System.Windows.Forms.RadioButton rbPolygon;
		private System.Windows.Forms.RadioButton rbLine;
		private System.Windows.Forms.RadioButton rbRay;
		private System.Windows.Forms.RadioButton rbCircle;
		private System.Windows.Forms.RadioButton rbEllipse;
		private System.Windows.Forms.Panel pnlCylinderSettings;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel pnlConeSettings;
		private DoubleTextBox tbCylinderHeight;
		private DoubleTextBox tbCylinderRadius;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private DoubleTextBox tbConeHeight;
		private DoubleTextBox tbConeBaseRadius;
		private DoubleTextBox tbConeTopRadius;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnlDiskSettings;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label5;
		private DoubleTextBox tbDiskOuterRadius;
		private DoubleTextBox tbDiskInnerRadius;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnlBoxSettings;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label7;
		private DoubleTextBox tbBoxHeight;
		private DoubleTextBox tbBoxWidth;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel pnlTorusSettings;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label9;
		private DoubleTextBox tbTorusTubeRadius;
		private DoubleTextBox tbTorusRadius;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel pnlPolygonSettings;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Panel pnlLineSettings;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label13;
		private Point3dTextBox tbLineEndPoint;
		private Point3dTextBox tbLineStartPoint;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel pnlTriangleSettings;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label15;
		private Point3dTextBox tbTrianglePoint3;
		private Point3dTextBox tbTrianglePoint1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel pnlCircleSettings;
		private System.Windows.Forms.GroupBox groupBox10;
		private DoubleTextBox tbCircleRadius;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Panel pnlRaySettings;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Panel pnlEllipseSetings;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label21;
		private DoubleTextBox tbEllipseRadius2;
		private DoubleTextBox tbEllipseRadius1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Panel pnlSphereSettings;
		private System.Windows.Forms.GroupBox groupBox13;
		private DoubleTextBox tbSphereRadius;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
        private DoubleTextBox tbBoxLength;
		private Point3dTextBox tbTrianglePoint2;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label11;
		private Point3dTextBox tbRayOrigin;
		private Point3dTextBox tbRayDirection;
		private System.Windows.Forms.Label label12;
        /// <summary>
        /// Created with the label "Vertex" and given four default vertices in SetDefaultValues;
        /// TryCreateObject reads its points when a polygon is built.
        /// </summary>
        private PointEditPanel pnlEditPolygonVertices;
		private System.Windows.Forms.VScrollBar sbVertexListScroll;
		private Point3dTextBox tbVertexPlaceholder;
		private System.Windows.Forms.Label lblVtxIndexPlaceholder;
		private System.Windows.Forms.Button btnAddVtxPlaceholder;
		private System.Windows.Forms.Button btnDeleteVtxPlaceholder;
        /// <summary>
        /// Only its Size is used: ResizeDialog makes the form's client area match it. The stacked
        /// settings panels at (10, 405) end at y = 554 and the OK/Cancel buttons at y = 594, so
        /// both lie inside its 267 × 609 area, while anything laid out beyond it falls outside the
        /// visible client area at run time.
        /// </summary>
        private System.Windows.Forms.Panel pnlFormSizeMarker;
		private System.Windows.Forms.GroupBox gbInitialLocation;
		private Point3dTextBox tbInitialLocation;
        private System.Windows.Forms.GroupBox groupTechnology;
        private System.Windows.Forms.RadioButton rbTechnologySpline;
        private System.Windows.Forms.RadioButton rbTechnology3DS;
		private System.Windows.Forms.RadioButton rbPointSet;
		private System.Windows.Forms.Panel pnlPointSetSettings;
		private System.Windows.Forms.GroupBox groupBox14;
		/// <summary>
		/// Given the separate X/Y/Z boxes and the index and count spinners in the constructor; its
		/// Points feed the point-set build in TryCreateObject.
		/// </summary>
		private PointSetSettingsPanel pnlEditPointSetPoints;
		private System.Windows.Forms.Label lblCurrentPoint;
		private System.Windows.Forms.NumericUpDown upDownPointIndex;
		private System.Windows.Forms.Label lblCurrentPointIndex;
		private DoubleTextBox tbPointY;
		private DoubleTextBox tbPointX;
		private DoubleTextBox tbPointZ;
        private System.Windows.Forms.Label lblTotalCount;
		private System.Windows.Forms.NumericUpDown upDownPointCount;

		/// <summary>
		/// Member order matters: EnableInitialLocationControls compares values with &lt;= and
		/// &gt;=, so inserting a member between eTorus and eCircle changes which types enable the
		/// location controls.
		/// </summary>
		private enum StandardObjectType
		{
			eCylinder,
			eCone,
			eDisk,
			eSphere,
			eBox,
            eTorus,
			eTriangle, 
			ePolygon, 
			eLine, 
			eRay, 
			eCircle, 
			eEllipse, 
			ePointSet
		};

		/// <summary>
		/// Set from the type radio buttons by SetCurrentVisibleSettingsPanelId; it picks the
		/// visible panel, the default name and the branch taken in TryCreateObject.
		/// </summary>
		private StandardObjectType m_objectTypeSelected;

        private IModel_DG m_model;

        /// <summary>
        /// May be null; btnOK_Click checks it before resetting the view point.
        /// </summary>
        private IView_DG m_view;

		/// <summary>
		/// Must hold every type before visibility or name updates run, since SetDefaultObjectName
		/// uses the indexer on the companion name table, which throws KeyNotFoundException for a
		/// missing key.
		/// </summary>
		private Dictionary<StandardObjectType, Panel> m_settingPanels = new Dictionary<StandardObjectType, Panel>();

		private Dictionary<StandardObjectType, string> m_defaultNames = new Dictionary<StandardObjectType, string>();

        /// <summary>
        /// Static, so it outlives a single dialog: each new instance restores the technology radios
        /// from it on load. True means 3DS/SOR, and TryCreateObject passes its negation to the
        /// builder.
        /// </summary>
        private static bool m_b3DSTechnologyLastSelection;

		public NewStandardObjectForm(IModel_DG model, IView_DG view)
		{
			m_model = model;
            m_view = view;

			// Must run first because it creates every control that the Initialize calls below use.
			InitializeComponent();

			pnlEditPolygonVertices.Initialize();

            var args = new PointSetSettingsPanel.Initializer
            {
                textBoxes = new DoubleTextBox[] { tbPointX, tbPointY, tbPointZ},
                indexUpDown = upDownPointIndex,
                countUpDown = upDownPointCount
            };
			pnlEditPointSetPoints.Initialize(args);

            // Left empty here; the default name is filled in when Load checks the cylinder radio
            // button.
            this.tbName.Text = "";
		}

		private void NewStandardObjectForm_Load(object sender, System.EventArgs e)
		{
			// Set before the panels are built so the first visibility pass shows only the cylinder
			// panel.
			m_objectTypeSelected = StandardObjectType.eCylinder;

			ResizeDialog();
			// The dictionaries must be filled before AlignSettingPanels and
			// UpdateSettingPanelsVisibility, which iterate over them.
			InitializeSettingPanelsDictionary();
			AlignSettingPanels();
			UpdateSettingPanelsVisibility();
			SetDefaultValues();

			// When this changes the checked state it raises OnTechnologyChanged, which enables or
			// disables the Ray and Ellipse buttons to match the restored technology.
			this.rbTechnology3DS.Checked = m_b3DSTechnologyLastSelection;
            this.rbTechnologySpline.Checked = !m_b3DSTechnologyLastSelection;

			// No type radio button starts checked in the designer, so this changes state and
			// raises CheckedChanged, which sets the name to "New cylinder" and the technology
			// group state. It must run after the name table is filled.
			this.rbCylinder.Checked = true;
		}

		private void SetDefaultValues()
		{
            // All defaults scale with the model unit size; with a unit of 1 the cylinder gets
            // radius 1 and height 2, and the box gets width 1, height 2 and length 3.
            double modelSize = m_model.GetModelUnitSize();

			tbCylinderRadius.DoubleValue = modelSize;
			tbCylinderHeight.DoubleValue = 2 * modelSize;

			tbConeTopRadius.DoubleValue = 0;
			tbConeBaseRadius.DoubleValue = 2 * modelSize;
			tbConeHeight.DoubleValue = 2 * modelSize;

			tbDiskInnerRadius.DoubleValue = 0;
			tbDiskOuterRadius.DoubleValue = 2 * modelSize;

			tbSphereRadius.DoubleValue = modelSize;

			tbBoxWidth.DoubleValue = modelSize;
			tbBoxHeight.DoubleValue = 2 * modelSize;
            tbBoxLength.DoubleValue = 3 * modelSize;
			
			tbTorusRadius.DoubleValue = 2 * modelSize;
			tbTorusTubeRadius.DoubleValue = modelSize;

			tbTrianglePoint1.Point = new PointDg( 0, 0, 0);
			tbTrianglePoint2.Point = new PointDg( modelSize, 0, 0);
			tbTrianglePoint3.Point = new PointDg( 0, 2 * modelSize, 0);

			tbLineStartPoint.Point = new PointDg(modelSize, -2*modelSize, modelSize);
			tbLineEndPoint.Point = new PointDg(-modelSize, 0, -modelSize);

			tbRayOrigin.Point = new PointDg(0, 0, 0);
			tbRayDirection.Point = new PointDg( modelSize, modelSize, modelSize);

			tbCircleRadius.DoubleValue = modelSize;

			tbEllipseRadius1.DoubleValue = 2 * modelSize;
			tbEllipseRadius2.DoubleValue = modelSize;

			// Each call appends a vertex, so the polygon starts with four vertices.
			pnlEditPolygonVertices.AddPoint( new PointDg( -modelSize, 0, 0));
			pnlEditPolygonVertices.AddPoint( new PointDg( modelSize, -modelSize, 0));
			pnlEditPolygonVertices.AddPoint( new PointDg( 2*modelSize, 3*modelSize, 0));
			pnlEditPolygonVertices.AddPoint( new PointDg( -2*modelSize, 2*modelSize, 0));
		}

		private void ResizeDialog()
		{
			// Get the size of the borders
			// There doesn´t seem to be a way to set the window size based on its client area
			//
			int nBorderWidth = Bounds.Width - ClientRectangle.Width;
			int nBorderHeight = Bounds.Height - ClientRectangle.Height;

			// Resize to the size of the biggest setting dialog.
            //
            Rectangle dlgSize = ClientRectangle;
            // The border size is the gap between the outer bounds and the client area. If the form
            // is 16 pixels wider than its client area, the new width is 267 + 16 = 283, which
            // makes the client area exactly as wide as the marker panel.
            dlgSize.Width = pnlFormSizeMarker.Size.Width + nBorderWidth;
            dlgSize.Height = pnlFormSizeMarker.Size.Height + nBorderHeight;
            // Only the size changes; the window keeps its position.
            Size = dlgSize.Size;
		}

		// Cache settings panels and use a method instead of hard code so that the relationship is easier
		// to understand, the relationship is now encoded in a sigle place.
		//
		private void InitializeSettingPanelsDictionary()
		{
			// Clearing keeps repeated calls from leaving stale entries; the name table is only
			// overwritten key by key.
			m_settingPanels.Clear();

			m_settingPanels[StandardObjectType.eCylinder] = pnlCylinderSettings;
			m_settingPanels[StandardObjectType.eCone] = pnlConeSettings;
			m_settingPanels[StandardObjectType.eDisk] = pnlDiskSettings;
			m_settingPanels[StandardObjectType.eSphere] = pnlSphereSettings;
			m_settingPanels[StandardObjectType.eBox] = pnlBoxSettings;
			m_settingPanels[StandardObjectType.eTorus] = pnlTorusSettings;
			m_settingPanels[StandardObjectType.eTriangle] = pnlTriangleSettings;
			m_settingPanels[StandardObjectType.ePolygon] = pnlPolygonSettings;
			m_settingPanels[StandardObjectType.eLine] = pnlLineSettings;
			m_settingPanels[StandardObjectType.eRay] = pnlRaySettings;
			m_settingPanels[StandardObjectType.eCircle] = pnlCircleSettings;
			m_settingPanels[StandardObjectType.eEllipse] = pnlEllipseSetings;
			m_settingPanels[StandardObjectType.ePointSet] = pnlPointSetSettings;

			m_defaultNames[StandardObjectType.eCylinder] = "New cylinder";
			m_defaultNames[StandardObjectType.eCone] = "New cone";
			m_defaultNames[StandardObjectType.eDisk] = "New disk";
			m_defaultNames[StandardObjectType.eSphere] = "New sphere";
			m_defaultNames[StandardObjectType.eBox] = "New box";
			m_defaultNames[StandardObjectType.eTorus] = "New torus";
			m_defaultNames[StandardObjectType.eTriangle] = "New triangle";
			m_defaultNames[StandardObjectType.ePolygon] = "New polygon";
			m_defaultNames[StandardObjectType.eLine] = "New line";
			m_defaultNames[StandardObjectType.eRay] = "New ray";
			m_defaultNames[StandardObjectType.eCircle] = "New circle";
			m_defaultNames[StandardObjectType.eEllipse] = "New ellipse";
			m_defaultNames[StandardObjectType.ePointSet] = "New point set";
		}

		private void AlignSettingPanels()
		{
			// Every panel takes the cylinder panel's designer location (10, 405), so they all
			// occupy the same spot and visibility alone decides which one shows.
			Point controlsLocation = pnlCylinderSettings.Location;

			foreach( var pnl in m_settingPanels.Values)
			{
                pnl.Location = controlsLocation;
			}
		}

		private void UpdateSettingPanelsVisibility()
		{
			// Set visibilty of panels according to the current selection 
			//
			var iterator = m_settingPanels.GetEnumerator();

			// Exactly one panel ends up visible, because each type appears once as a key.
			while( iterator.MoveNext())
			{
				// Visible if the key of the dictionary matches the ID
				//
				iterator.Current.Value.Visible = iterator.Current.Key == m_objectTypeSelected;
			}
		}

		private void SetCurrentVisibleSettingsPanelId()
		{
			// The checks run in sequence with no else, so the last checked button would win. The
			// type buttons share pnlObjectTypes and are therefore mutually exclusive. If none is
			// checked, the previous selection stays.
			if (rbCylinder.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eCylinder;
			}
			if (rbCone.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eCone;
			}
			if (rbDisk.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eDisk;
			}
			if (rbSphere.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eSphere;
			}
			if (rbBox.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eBox;
			}
			if (rbTorus.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eTorus;
			}
            if (rbTriangle.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eTriangle;
			}
			if (rbPolygon.Checked)
			{
				m_objectTypeSelected = StandardObjectType.ePolygon;
			}
			if (rbLine.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eLine;
			}
			if (rbRay.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eRay;
			}
			if (rbCircle.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eCircle;
			}
			if (rbEllipse.Checked)
			{
				m_objectTypeSelected = StandardObjectType.eEllipse;
			}
			if (rbPointSet.Checked)
			{
				m_objectTypeSelected = StandardObjectType.ePointSet;
			}
		}

		/// <summary>
		/// Every type radio button shares this handler, and CheckedChanged is raised both for the
		/// button being cleared and for the one being set, so the handler can run twice per switch.
		/// Each run recomputes everything from the current checked state, so the outcome is the
		/// same.
		/// </summary>
		private void rbObjectTypeRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentVisibleSettingsPanelId();
			UpdateSettingPanelsVisibility();
			// Overwrites any name the user typed whenever the type changes.
			SetDefaultObjectName();
			UpdateGroupTechnology();
		}

		private void SetDefaultObjectName()
		{
			this.tbName.Text = m_defaultNames[m_objectTypeSelected];
		}

		private void UpdateGroupTechnology()
		{
			// Point sets can only be implemented using their own technology
			//
			groupTechnology.Enabled = m_objectTypeSelected != StandardObjectType.ePointSet;
		}

		private void EnableInitialLocationControls()
		{
			var type = m_objectTypeSelected;

			// True for eCylinder through eTorus and for eCircle through ePointSet. False for
			// triangle, polygon, line and ray, the four types whose settings are entered as
			// points.
			bool isEnabled = (type <= StandardObjectType.eTorus || type >= StandardObjectType.eCircle);

			this.gbInitialLocation.Enabled = isEnabled;
			this.tbInitialLocation.Enabled = isEnabled;
		}

		/// <summary>
		/// Returns false after showing the exception's message, so btnOK_Click keeps the dialog
		/// open for correction. Any exception type raised while building the object is caught.
		/// </summary>
		private bool CreateObjectOrShowError()
		{
			bool success = true;

			try
			{
				TryCreateObject();
			}
			catch (Exception ex)
			{
                MessageBox.Show( ex.Message);
				success = false;
			}

			return success;
		}

		private void TryCreateObject()
		{
            // The static flag holds true for 3DS/SOR, so its negation passes true for B-Splines.
            // The name and origin are set before the shape call, and only the selected type's
            // fields are read; values in the hidden panels are ignored.
            var builder = new StdShapeBuilder(m_model, !m_b3DSTechnologyLastSelection);

			builder.SetObjectName(this.tbName.Text);
			builder.SetEntityLocalFrameOrigin(this.tbInitialLocation.Point);

			switch( m_objectTypeSelected)
			{
				case StandardObjectType.eCylinder:
					builder.Cylinder(this.tbCylinderRadius.DoubleValue, this.tbCylinderHeight.DoubleValue);
					break;
				case StandardObjectType.eCone:
					builder.Cone(this.tbConeBaseRadius.DoubleValue, this.tbConeTopRadius.DoubleValue, this.tbConeHeight.DoubleValue);
					break;
				case StandardObjectType.eDisk:
					builder.Disk(this.tbDiskInnerRadius.DoubleValue, this.tbDiskOuterRadius.DoubleValue);
					break;
				case StandardObjectType.eSphere:
					builder.Sphere(this.tbSphereRadius.DoubleValue);
					break;
				case StandardObjectType.eBox:
					builder.Box(this.tbBoxWidth.DoubleValue, this.tbBoxHeight.DoubleValue, this.tbBoxLength.DoubleValue);
					break;
				case StandardObjectType.eTorus:
					builder.Torus(this.tbTorusRadius.DoubleValue, this.tbTorusTubeRadius.DoubleValue);
					break;
				case StandardObjectType.eTriangle:
					builder.Triangle(this.tbTrianglePoint1.Point, this.tbTrianglePoint2.Point, this.tbTrianglePoint3.Point);
					break;
				case StandardObjectType.ePolygon:
					builder.Polygon(pnlEditPolygonVertices.GetPoints().ToDgArray( m_model));
					break;
				case StandardObjectType.eLine:
					builder.Line(this.tbLineStartPoint.Point, this.tbLineEndPoint.Point);
					break;
				case StandardObjectType.eRay:
					builder.Ray(this.tbRayOrigin.Point, this.tbRayDirection.Point);
					break;
				case StandardObjectType.eCircle:
					builder.Circle(this.tbCircleRadius.DoubleValue);
					break;
				case StandardObjectType.eEllipse:
					builder.Ellipse(this.tbEllipseRadius1.DoubleValue, this.tbEllipseRadius2.DoubleValue);
					break;
				case StandardObjectType.ePointSet:
					builder.PointSet(this.pnlEditPointSetPoints.Points, m_model.As<IObjectGenerator_DG>());
					break;
			}
		}


		#region Technology settings
		private void OnTechnologyChanged(object sender, EventArgs e)
		{
            // Written on every change, not only at closing, because TryCreateObject reads this
            // static flag to choose the technology.
            m_b3DSTechnologyLastSelection = this.rbTechnology3DS.Checked;

			if (m_b3DSTechnologyLastSelection)
			{
				// Ray and ellipse cannot stay selected under 3DS/SOR, so the selection moves to
				// the cylinder before those buttons are disabled.
				if (rbRay.Checked || rbEllipse.Checked)
				{
					rbCylinder.Checked = true;
				}
			}

            // Switching back to B-Splines re-enables both buttons but leaves the current selection
            // as it is.
            rbRay.Enabled = !m_b3DSTechnologyLastSelection;
            rbEllipse.Enabled = !m_b3DSTechnologyLastSelection;
		}
		#endregion

		#region User actions
		private void btnOK_Click(object sender, EventArgs e)
		{
			if( !CreateObjectOrShowError())
			{
				return;
			}

			// Without a view the object is still created and the dialog still closes.
			if( m_view != null)
            {
				m_view.ResetViewPoint( true, false);
			}

			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs for OK, Cancel and the title-bar close alike, so the technology choice is kept even
		/// when no object was created.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Save technology used to configure the next NewObject window
			//
            m_b3DSTechnologyLastSelection = this.rbTechnology3DS.Checked;
		}
		#endregion

		#region Initialization
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null here, and the
            // controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewStandardObjectForm));
			lblName = new System.Windows.Forms.Label();
			tbName = new System.Windows.Forms.TextBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			pnlObjectTypes = new System.Windows.Forms.Panel();
			rbPointSet = new System.Windows.Forms.RadioButton();
			groupTechnology = new System.Windows.Forms.GroupBox();
			rbTechnologySpline = new System.Windows.Forms.RadioButton();
			rbTechnology3DS = new System.Windows.Forms.RadioButton();
			rbEllipse = new System.Windows.Forms.RadioButton();
			rbCircle = new System.Windows.Forms.RadioButton();
			rbRay = new System.Windows.Forms.RadioButton();
			rbLine = new System.Windows.Forms.RadioButton();
			rbPolygon = new System.Windows.Forms.RadioButton();
			rbTriangle = new System.Windows.Forms.RadioButton();
			rbTorus = new System.Windows.Forms.RadioButton();
			rbBox = new System.Windows.Forms.RadioButton();
			rbSphere = new System.Windows.Forms.RadioButton();
			rbDisk = new System.Windows.Forms.RadioButton();
			rbCone = new System.Windows.Forms.RadioButton();
			rbCylinder = new System.Windows.Forms.RadioButton();
			pnlCylinderSettings = new System.Windows.Forms.Panel();
			groupBox2 = new System.Windows.Forms.GroupBox();
			label2 = new System.Windows.Forms.Label();
			tbCylinderHeight = new DoubleTextBox();
			tbCylinderRadius = new DoubleTextBox();
			label1 = new System.Windows.Forms.Label();
			pnlConeSettings = new System.Windows.Forms.Panel();
			groupBox3 = new System.Windows.Forms.GroupBox();
			label3 = new System.Windows.Forms.Label();
			label26 = new System.Windows.Forms.Label();
			tbConeHeight = new DoubleTextBox();
			tbConeBaseRadius = new DoubleTextBox();
			tbConeTopRadius = new DoubleTextBox();
			label4 = new System.Windows.Forms.Label();
			btnOK = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			pnlDiskSettings = new System.Windows.Forms.Panel();
			groupBox4 = new System.Windows.Forms.GroupBox();
			label5 = new System.Windows.Forms.Label();
			tbDiskOuterRadius = new DoubleTextBox();
			tbDiskInnerRadius = new DoubleTextBox();
			label6 = new System.Windows.Forms.Label();
			pnlBoxSettings = new System.Windows.Forms.Panel();
			groupBox5 = new System.Windows.Forms.GroupBox();
			label28 = new System.Windows.Forms.Label();
			tbBoxLength = new DoubleTextBox();
			label7 = new System.Windows.Forms.Label();
			tbBoxHeight = new DoubleTextBox();
			tbBoxWidth = new DoubleTextBox();
			label8 = new System.Windows.Forms.Label();
			pnlTorusSettings = new System.Windows.Forms.Panel();
			groupBox6 = new System.Windows.Forms.GroupBox();
			label9 = new System.Windows.Forms.Label();
			tbTorusTubeRadius = new DoubleTextBox();
			tbTorusRadius = new DoubleTextBox();
			label10 = new System.Windows.Forms.Label();
			pnlPolygonSettings = new System.Windows.Forms.Panel();
			groupBox7 = new System.Windows.Forms.GroupBox();
			pnlEditPolygonVertices = new PointEditPanel("Vertex");
			btnAddVtxPlaceholder = new System.Windows.Forms.Button();
			btnDeleteVtxPlaceholder = new System.Windows.Forms.Button();
			tbVertexPlaceholder = new Point3dTextBox();
			sbVertexListScroll = new System.Windows.Forms.VScrollBar();
			lblVtxIndexPlaceholder = new System.Windows.Forms.Label();
			pnlLineSettings = new System.Windows.Forms.Panel();
			groupBox8 = new System.Windows.Forms.GroupBox();
			label13 = new System.Windows.Forms.Label();
			tbLineEndPoint = new Point3dTextBox();
			tbLineStartPoint = new Point3dTextBox();
			label14 = new System.Windows.Forms.Label();
			pnlTriangleSettings = new System.Windows.Forms.Panel();
			groupBox9 = new System.Windows.Forms.GroupBox();
			tbTrianglePoint2 = new Point3dTextBox();
			label30 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			tbTrianglePoint3 = new Point3dTextBox();
			tbTrianglePoint1 = new Point3dTextBox();
			label16 = new System.Windows.Forms.Label();
			pnlCircleSettings = new System.Windows.Forms.Panel();
			groupBox10 = new System.Windows.Forms.GroupBox();
			tbCircleRadius = new DoubleTextBox();
			label18 = new System.Windows.Forms.Label();
			pnlRaySettings = new System.Windows.Forms.Panel();
			groupBox11 = new System.Windows.Forms.GroupBox();
			label11 = new System.Windows.Forms.Label();
			tbRayOrigin = new Point3dTextBox();
			tbRayDirection = new Point3dTextBox();
			label12 = new System.Windows.Forms.Label();
			pnlEllipseSetings = new System.Windows.Forms.Panel();
			groupBox12 = new System.Windows.Forms.GroupBox();
			label21 = new System.Windows.Forms.Label();
			tbEllipseRadius2 = new DoubleTextBox();
			tbEllipseRadius1 = new DoubleTextBox();
			label22 = new System.Windows.Forms.Label();
			pnlSphereSettings = new System.Windows.Forms.Panel();
			groupBox13 = new System.Windows.Forms.GroupBox();
			tbSphereRadius = new DoubleTextBox();
			label24 = new System.Windows.Forms.Label();
			pnlFormSizeMarker = new System.Windows.Forms.Panel();
			gbInitialLocation = new System.Windows.Forms.GroupBox();
			tbInitialLocation = new Point3dTextBox();
			pnlPointSetSettings = new System.Windows.Forms.Panel();
			groupBox14 = new System.Windows.Forms.GroupBox();
			pnlEditPointSetPoints = new PointSetSettingsPanel();
			upDownPointCount = new System.Windows.Forms.NumericUpDown();
			lblTotalCount = new System.Windows.Forms.Label();
			tbPointZ = new DoubleTextBox();
			tbPointY = new DoubleTextBox();
			tbPointX = new DoubleTextBox();
			upDownPointIndex = new System.Windows.Forms.NumericUpDown();
			lblCurrentPointIndex = new System.Windows.Forms.Label();
			lblCurrentPoint = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			pnlObjectTypes.SuspendLayout();
			groupTechnology.SuspendLayout();
			pnlCylinderSettings.SuspendLayout();
			groupBox2.SuspendLayout();
			pnlConeSettings.SuspendLayout();
			groupBox3.SuspendLayout();
			pnlDiskSettings.SuspendLayout();
			groupBox4.SuspendLayout();
			pnlBoxSettings.SuspendLayout();
			groupBox5.SuspendLayout();
			pnlTorusSettings.SuspendLayout();
			groupBox6.SuspendLayout();
			pnlPolygonSettings.SuspendLayout();
			groupBox7.SuspendLayout();
			pnlEditPolygonVertices.SuspendLayout();
			pnlLineSettings.SuspendLayout();
			groupBox8.SuspendLayout();
			pnlTriangleSettings.SuspendLayout();
			groupBox9.SuspendLayout();
			pnlCircleSettings.SuspendLayout();
			groupBox10.SuspendLayout();
			pnlRaySettings.SuspendLayout();
			groupBox11.SuspendLayout();
			pnlEllipseSetings.SuspendLayout();
			groupBox12.SuspendLayout();
			pnlSphereSettings.SuspendLayout();
			groupBox13.SuspendLayout();
			gbInitialLocation.SuspendLayout();
			pnlPointSetSettings.SuspendLayout();
			groupBox14.SuspendLayout();
			pnlEditPointSetPoints.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)upDownPointCount).BeginInit();
			((System.ComponentModel.ISupportInitialize)upDownPointIndex).BeginInit();
			SuspendLayout();
			// 
			// lblName
			// 
			lblName.AutoSize = true;
			lblName.Location = new Point(41, 17);
			lblName.Margin = new Padding(2, 0, 2, 0);
			lblName.Name = "lblName";
			lblName.Size = new Size(42, 15);
			lblName.TabIndex = 0;
			lblName.Text = "Name:";
			// 
			// tbName
			// 
			tbName.Location = new Point(88, 16);
			tbName.Margin = new Padding(2);
			tbName.Name = "tbName";
			tbName.Size = new Size(140, 23);
			tbName.TabIndex = 1;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(pnlObjectTypes);
			groupBox1.Location = new Point(10, 43);
			groupBox1.Margin = new Padding(2);
			groupBox1.Name = "groupBox1";
			groupBox1.Padding = new Padding(2);
			groupBox1.Size = new Size(246, 281);
			groupBox1.TabIndex = 2;
			groupBox1.TabStop = false;
			groupBox1.Text = "Type";
			// 
			// pnlObjectTypes
			// 
			pnlObjectTypes.Controls.Add(rbPointSet);
			pnlObjectTypes.Controls.Add(groupTechnology);
			pnlObjectTypes.Controls.Add(rbEllipse);
			pnlObjectTypes.Controls.Add(rbCircle);
			pnlObjectTypes.Controls.Add(rbRay);
			pnlObjectTypes.Controls.Add(rbLine);
			pnlObjectTypes.Controls.Add(rbPolygon);
			pnlObjectTypes.Controls.Add(rbTriangle);
			pnlObjectTypes.Controls.Add(rbTorus);
			pnlObjectTypes.Controls.Add(rbBox);
			pnlObjectTypes.Controls.Add(rbSphere);
			pnlObjectTypes.Controls.Add(rbDisk);
			pnlObjectTypes.Controls.Add(rbCone);
			pnlObjectTypes.Controls.Add(rbCylinder);
			pnlObjectTypes.Location = new Point(5, 20);
			pnlObjectTypes.Margin = new Padding(2);
			pnlObjectTypes.Name = "pnlObjectTypes";
			pnlObjectTypes.Size = new Size(236, 257);
			pnlObjectTypes.TabIndex = 0;
			// 
			// rbPointSet
			// 
			rbPointSet.AutoSize = true;
			rbPointSet.Location = new Point(22, 163);
			rbPointSet.Margin = new Padding(2);
			rbPointSet.Name = "rbPointSet";
			rbPointSet.Size = new Size(72, 19);
			rbPointSet.TabIndex = 13;
			rbPointSet.TabStop = true;
			rbPointSet.Text = "Point Set";
			rbPointSet.UseVisualStyleBackColor = true;
			rbPointSet.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// groupTechnology
			// 
			groupTechnology.Controls.Add(rbTechnologySpline);
			groupTechnology.Controls.Add(rbTechnology3DS);
			groupTechnology.Location = new Point(10, 193);
			groupTechnology.Margin = new Padding(2);
			groupTechnology.Name = "groupTechnology";
			groupTechnology.Padding = new Padding(2);
			groupTechnology.Size = new Size(215, 51);
			groupTechnology.TabIndex = 12;
			groupTechnology.TabStop = false;
			groupTechnology.Text = "Implementation Technology";
			// 
			// rbTechnologySpline
			// 
			rbTechnologySpline.AutoSize = true;
			rbTechnologySpline.Checked = true;
			rbTechnologySpline.Location = new Point(12, 23);
			rbTechnologySpline.Margin = new Padding(2);
			rbTechnologySpline.Name = "rbTechnologySpline";
			rbTechnologySpline.Size = new Size(74, 19);
			rbTechnologySpline.TabIndex = 0;
			rbTechnologySpline.TabStop = true;
			rbTechnologySpline.Text = "B-Splines";
			rbTechnologySpline.UseVisualStyleBackColor = true;
			rbTechnology3DS.CheckedChanged += OnTechnologyChanged;
			// 
			// rbTechnology3DS
			// 
			rbTechnology3DS.AutoSize = true;
			rbTechnology3DS.Location = new Point(115, 23);
			rbTechnology3DS.Margin = new Padding(2);
			rbTechnology3DS.Name = "rbTechnology3DS";
			rbTechnology3DS.Size = new Size(72, 19);
			rbTechnology3DS.TabIndex = 1;
			rbTechnology3DS.Text = "3DS/SOR";
			rbTechnology3DS.UseVisualStyleBackColor = true;
            rbTechnology3DS.CheckedChanged += OnTechnologyChanged;
			// 
			// rbEllipse
			// 
			rbEllipse.AutoSize = true;
			rbEllipse.Location = new Point(135, 138);
			rbEllipse.Margin = new Padding(2);
			rbEllipse.Name = "rbEllipse";
			rbEllipse.Size = new Size(58, 19);
			rbEllipse.TabIndex = 11;
			rbEllipse.TabStop = true;
			rbEllipse.Text = "Ellipse";
			rbEllipse.UseVisualStyleBackColor = true;
			rbEllipse.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbCircle
			// 
			rbCircle.AutoSize = true;
			rbCircle.Location = new Point(135, 113);
			rbCircle.Margin = new Padding(2);
			rbCircle.Name = "rbCircle";
			rbCircle.Size = new Size(55, 19);
			rbCircle.TabIndex = 10;
			rbCircle.TabStop = true;
			rbCircle.Text = "Circle";
			rbCircle.UseVisualStyleBackColor = true;
			rbCircle.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbRay
			// 
			rbRay.AutoSize = true;
			rbRay.Location = new Point(135, 88);
			rbRay.Margin = new Padding(2);
			rbRay.Name = "rbRay";
			rbRay.Size = new Size(44, 19);
			rbRay.TabIndex = 9;
			rbRay.TabStop = true;
			rbRay.Text = "Ray";
			rbRay.UseVisualStyleBackColor = true;
			rbRay.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbLine
			// 
			rbLine.AutoSize = true;
			rbLine.Location = new Point(135, 63);
			rbLine.Margin = new Padding(2);
			rbLine.Name = "rbLine";
			rbLine.Size = new Size(47, 19);
			rbLine.TabIndex = 8;
			rbLine.TabStop = true;
			rbLine.Text = "Line";
			rbLine.UseVisualStyleBackColor = true;
			rbLine.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbPolygon
			// 
			rbPolygon.AutoSize = true;
			rbPolygon.Location = new Point(135, 38);
			rbPolygon.Margin = new Padding(2);
			rbPolygon.Name = "rbPolygon";
			rbPolygon.Size = new Size(69, 19);
			rbPolygon.TabIndex = 7;
			rbPolygon.TabStop = true;
			rbPolygon.Text = "Polygon";
			rbPolygon.UseVisualStyleBackColor = true;
			rbPolygon.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbTriangle
			// 
			rbTriangle.AutoSize = true;
			rbTriangle.Location = new Point(135, 13);
			rbTriangle.Margin = new Padding(2);
			rbTriangle.Name = "rbTriangle";
			rbTriangle.Size = new Size(67, 19);
			rbTriangle.TabIndex = 6;
			rbTriangle.TabStop = true;
			rbTriangle.Text = "Triangle";
			rbTriangle.UseVisualStyleBackColor = true;
			rbTriangle.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbTorus
			// 
			rbTorus.AutoSize = true;
			rbTorus.Location = new Point(22, 138);
			rbTorus.Margin = new Padding(2);
			rbTorus.Name = "rbTorus";
			rbTorus.Size = new Size(54, 19);
			rbTorus.TabIndex = 5;
			rbTorus.TabStop = true;
			rbTorus.Text = "Torus";
			rbTorus.UseVisualStyleBackColor = true;
			rbTorus.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbBox
			// 
			rbBox.AutoSize = true;
			rbBox.Location = new Point(22, 113);
			rbBox.Margin = new Padding(2);
			rbBox.Name = "rbBox";
			rbBox.Size = new Size(44, 19);
			rbBox.TabIndex = 4;
			rbBox.TabStop = true;
			rbBox.Text = "Box";
			rbBox.UseVisualStyleBackColor = true;
			rbBox.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbSphere
			// 
			rbSphere.AutoSize = true;
			rbSphere.Location = new Point(22, 88);
			rbSphere.Margin = new Padding(2);
			rbSphere.Name = "rbSphere";
			rbSphere.Size = new Size(61, 19);
			rbSphere.TabIndex = 3;
			rbSphere.TabStop = true;
			rbSphere.Text = "Sphere";
			rbSphere.UseVisualStyleBackColor = true;
			rbSphere.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbDisk
			// 
			rbDisk.AutoSize = true;
			rbDisk.Location = new Point(22, 63);
			rbDisk.Margin = new Padding(2);
			rbDisk.Name = "rbDisk";
			rbDisk.Size = new Size(47, 19);
			rbDisk.TabIndex = 2;
			rbDisk.TabStop = true;
			rbDisk.Text = "Disk";
			rbDisk.UseVisualStyleBackColor = true;
			rbDisk.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbCone
			// 
			rbCone.AutoSize = true;
			rbCone.Location = new Point(22, 38);
			rbCone.Margin = new Padding(2);
			rbCone.Name = "rbCone";
			rbCone.Size = new Size(53, 19);
			rbCone.TabIndex = 1;
			rbCone.TabStop = true;
			rbCone.Text = "Cone";
			rbCone.UseVisualStyleBackColor = true;
			rbCone.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// rbCylinder
			// 
			rbCylinder.AutoSize = true;
			rbCylinder.Location = new Point(22, 13);
			rbCylinder.Margin = new Padding(2);
			rbCylinder.Name = "rbCylinder";
			rbCylinder.Size = new Size(69, 19);
			rbCylinder.TabIndex = 0;
			rbCylinder.TabStop = true;
			rbCylinder.Text = "Cylinder";
			rbCylinder.UseVisualStyleBackColor = true;
			rbCylinder.CheckedChanged += rbObjectTypeRadio_CheckedChanged;
			// 
			// pnlCylinderSettings
			// 
			pnlCylinderSettings.Controls.Add(groupBox2);
			pnlCylinderSettings.Location = new Point(10, 405);
			pnlCylinderSettings.Margin = new Padding(2);
			pnlCylinderSettings.Name = "pnlCylinderSettings";
			pnlCylinderSettings.Size = new Size(246, 149);
			pnlCylinderSettings.TabIndex = 3;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(label2);
			groupBox2.Controls.Add(tbCylinderHeight);
			groupBox2.Controls.Add(tbCylinderRadius);
			groupBox2.Controls.Add(label1);
			groupBox2.Location = new Point(0, 2);
			groupBox2.Margin = new Padding(2);
			groupBox2.Name = "groupBox2";
			groupBox2.Padding = new Padding(2);
			groupBox2.Size = new Size(246, 143);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "Cylinder settings";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(36, 67);
			label2.Margin = new Padding(2, 0, 2, 0);
			label2.Name = "label2";
			label2.Size = new Size(46, 15);
			label2.TabIndex = 3;
			label2.Text = "Height:";
			// 
			// tbCylinderHeight
			// 
			tbCylinderHeight.Location = new Point(84, 65);
			tbCylinderHeight.Margin = new Padding(2);
			tbCylinderHeight.Name = "tbCylinderHeight";
			tbCylinderHeight.Size = new Size(121, 23);
			tbCylinderHeight.TabIndex = 2;
			tbCylinderHeight.Text = "0.0000";
			// 
			// tbCylinderRadius
			// 
			tbCylinderRadius.Location = new Point(84, 32);
			tbCylinderRadius.Margin = new Padding(2);
			tbCylinderRadius.Name = "tbCylinderRadius";
			tbCylinderRadius.Size = new Size(121, 23);
			tbCylinderRadius.TabIndex = 1;
			tbCylinderRadius.Text = "0.0000";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(34, 33);
			label1.Margin = new Padding(2, 0, 2, 0);
			label1.Name = "label1";
			label1.Size = new Size(45, 15);
			label1.TabIndex = 0;
			label1.Text = "Radius:";
			// 
			// pnlConeSettings
			// 
			pnlConeSettings.Controls.Add(groupBox3);
			pnlConeSettings.Location = new Point(293, 12);
			pnlConeSettings.Margin = new Padding(2);
			pnlConeSettings.Name = "pnlConeSettings";
			pnlConeSettings.Size = new Size(246, 149);
			pnlConeSettings.TabIndex = 0;
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(label3);
			groupBox3.Controls.Add(label26);
			groupBox3.Controls.Add(tbConeHeight);
			groupBox3.Controls.Add(tbConeBaseRadius);
			groupBox3.Controls.Add(tbConeTopRadius);
			groupBox3.Controls.Add(label4);
			groupBox3.Location = new Point(0, 2);
			groupBox3.Margin = new Padding(2);
			groupBox3.Name = "groupBox3";
			groupBox3.Padding = new Padding(2);
			groupBox3.Size = new Size(246, 143);
			groupBox3.TabIndex = 4;
			groupBox3.TabStop = false;
			groupBox3.Text = "Cone settings";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(21, 68);
			label3.Margin = new Padding(2, 0, 2, 0);
			label3.Name = "label3";
			label3.Size = new Size(65, 15);
			label3.TabIndex = 3;
			label3.Text = "Top radius:";
			// 
			// label26
			// 
			label26.AutoSize = true;
			label26.Location = new Point(43, 102);
			label26.Margin = new Padding(2, 0, 2, 0);
			label26.Name = "label26";
			label26.Size = new Size(46, 15);
			label26.TabIndex = 8;
			label26.Text = "Height:";
			// 
			// tbConeHeight
			// 
			tbConeHeight.Location = new Point(98, 99);
			tbConeHeight.Margin = new Padding(2);
			tbConeHeight.Name = "tbConeHeight";
			tbConeHeight.Size = new Size(121, 23);
			tbConeHeight.TabIndex = 3;
			tbConeHeight.Text = "0.0000";
			// 
			// tbConeBaseRadius
			// 
			tbConeBaseRadius.Location = new Point(98, 32);
			tbConeBaseRadius.Margin = new Padding(2);
			tbConeBaseRadius.Name = "tbConeBaseRadius";
			tbConeBaseRadius.Size = new Size(121, 23);
			tbConeBaseRadius.TabIndex = 1;
			tbConeBaseRadius.Text = "0.0000";
			// 
			// tbConeTopRadius
			// 
			tbConeTopRadius.Location = new Point(98, 66);
			tbConeTopRadius.Margin = new Padding(2);
			tbConeTopRadius.Name = "tbConeTopRadius";
			tbConeTopRadius.Size = new Size(121, 23);
			tbConeTopRadius.TabIndex = 2;
			tbConeTopRadius.Text = "0.0000";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(15, 36);
			label4.Margin = new Padding(2, 0, 2, 0);
			label4.Name = "label4";
			label4.Size = new Size(69, 15);
			label4.TabIndex = 0;
			label4.Text = "Base radius:";
			// 
			// btnOK
			// 
			btnOK.Location = new Point(38, 570);
			btnOK.Margin = new Padding(2);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(65, 24);
			btnOK.TabIndex = 4;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += btnOK_Click;
			// 
			// btnCancel
			// 
			btnCancel.Location = new Point(163, 570);
			btnCancel.Margin = new Padding(2);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(65, 24);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;
			// 
			// pnlDiskSettings
			// 
			pnlDiskSettings.Controls.Add(groupBox4);
			pnlDiskSettings.Location = new Point(293, 175);
			pnlDiskSettings.Margin = new Padding(2);
			pnlDiskSettings.Name = "pnlDiskSettings";
			pnlDiskSettings.Size = new Size(246, 149);
			pnlDiskSettings.TabIndex = 5;
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(label5);
			groupBox4.Controls.Add(tbDiskOuterRadius);
			groupBox4.Controls.Add(tbDiskInnerRadius);
			groupBox4.Controls.Add(label6);
			groupBox4.Location = new Point(0, 2);
			groupBox4.Margin = new Padding(2);
			groupBox4.Name = "groupBox4";
			groupBox4.Padding = new Padding(2);
			groupBox4.Size = new Size(246, 143);
			groupBox4.TabIndex = 4;
			groupBox4.TabStop = false;
			groupBox4.Text = "Disk settings";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(15, 47);
			label5.Margin = new Padding(2, 0, 2, 0);
			label5.Name = "label5";
			label5.Size = new Size(75, 15);
			label5.TabIndex = 3;
			label5.Text = "Outer radius:";
			// 
			// tbDiskOuterRadius
			// 
			tbDiskOuterRadius.Location = new Point(98, 44);
			tbDiskOuterRadius.Margin = new Padding(2);
			tbDiskOuterRadius.Name = "tbDiskOuterRadius";
			tbDiskOuterRadius.Size = new Size(121, 23);
			tbDiskOuterRadius.TabIndex = 2;
			tbDiskOuterRadius.Text = "0.0000";
			// 
			// tbDiskInnerRadius
			// 
			tbDiskInnerRadius.Location = new Point(98, 78);
			tbDiskInnerRadius.Margin = new Padding(2);
			tbDiskInnerRadius.Name = "tbDiskInnerRadius";
			tbDiskInnerRadius.Size = new Size(121, 23);
			tbDiskInnerRadius.TabIndex = 1;
			tbDiskInnerRadius.Text = "0.0000";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new Point(18, 81);
			label6.Margin = new Padding(2, 0, 2, 0);
			label6.Name = "label6";
			label6.Size = new Size(72, 15);
			label6.TabIndex = 0;
			label6.Text = "Inner radius:";
			// 
			// pnlBoxSettings
			// 
			pnlBoxSettings.Controls.Add(groupBox5);
			pnlBoxSettings.Location = new Point(574, 12);
			pnlBoxSettings.Margin = new Padding(2);
			pnlBoxSettings.Name = "pnlBoxSettings";
			pnlBoxSettings.Size = new Size(246, 149);
			pnlBoxSettings.TabIndex = 5;
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(label28);
			groupBox5.Controls.Add(tbBoxLength);
			groupBox5.Controls.Add(label7);
			groupBox5.Controls.Add(tbBoxHeight);
			groupBox5.Controls.Add(tbBoxWidth);
			groupBox5.Controls.Add(label8);
			groupBox5.Location = new Point(0, 2);
			groupBox5.Margin = new Padding(2);
			groupBox5.Name = "groupBox5";
			groupBox5.Padding = new Padding(2);
			groupBox5.Size = new Size(246, 143);
			groupBox5.TabIndex = 4;
			groupBox5.TabStop = false;
			groupBox5.Text = "Box settings";
			// 
			// label28
			// 
			label28.AutoSize = true;
			label28.Location = new Point(37, 103);
			label28.Margin = new Padding(2, 0, 2, 0);
			label28.Name = "label28";
			label28.Size = new Size(47, 15);
			label28.TabIndex = 5;
			label28.Text = "Length:";
			// 
			// tbBoxLength
			// 
			tbBoxLength.Location = new Point(92, 100);
			tbBoxLength.Margin = new Padding(2);
			tbBoxLength.Name = "tbBoxLength";
			tbBoxLength.Size = new Size(121, 23);
			tbBoxLength.TabIndex = 4;
			tbBoxLength.Text = "0.0000";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new Point(40, 67);
			label7.Margin = new Padding(2, 0, 2, 0);
			label7.Name = "label7";
			label7.Size = new Size(46, 15);
			label7.TabIndex = 3;
			label7.Text = "Height:";
			// 
			// tbBoxHeight
			// 
			tbBoxHeight.Location = new Point(92, 65);
			tbBoxHeight.Margin = new Padding(2);
			tbBoxHeight.Name = "tbBoxHeight";
			tbBoxHeight.Size = new Size(121, 23);
			tbBoxHeight.TabIndex = 2;
			tbBoxHeight.Text = "0.0000";
			// 
			// tbBoxWidth
			// 
			tbBoxWidth.Location = new Point(92, 29);
			tbBoxWidth.Margin = new Padding(2);
			tbBoxWidth.Name = "tbBoxWidth";
			tbBoxWidth.Size = new Size(121, 23);
			tbBoxWidth.TabIndex = 1;
			tbBoxWidth.Text = "0.0000";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(43, 32);
			label8.Margin = new Padding(2, 0, 2, 0);
			label8.Name = "label8";
			label8.Size = new Size(42, 15);
			label8.TabIndex = 0;
			label8.Text = "Width:";
			// 
			// pnlTorusSettings
			// 
			pnlTorusSettings.Controls.Add(groupBox6);
			pnlTorusSettings.Location = new Point(574, 175);
			pnlTorusSettings.Margin = new Padding(2);
			pnlTorusSettings.Name = "pnlTorusSettings";
			pnlTorusSettings.Size = new Size(246, 149);
			pnlTorusSettings.TabIndex = 5;
			// 
			// groupBox6
			// 
			groupBox6.Controls.Add(label9);
			groupBox6.Controls.Add(tbTorusTubeRadius);
			groupBox6.Controls.Add(tbTorusRadius);
			groupBox6.Controls.Add(label10);
			groupBox6.Location = new Point(0, 2);
			groupBox6.Margin = new Padding(2);
			groupBox6.Name = "groupBox6";
			groupBox6.Padding = new Padding(2);
			groupBox6.Size = new Size(246, 143);
			groupBox6.TabIndex = 4;
			groupBox6.TabStop = false;
			groupBox6.Text = "Torus settings";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new Point(14, 80);
			label9.Margin = new Padding(2, 0, 2, 0);
			label9.Name = "label9";
			label9.Size = new Size(72, 15);
			label9.TabIndex = 3;
			label9.Text = "Tube radius:";
			// 
			// tbTorusTubeRadius
			// 
			tbTorusTubeRadius.Location = new Point(97, 77);
			tbTorusTubeRadius.Margin = new Padding(2);
			tbTorusTubeRadius.Name = "tbTorusTubeRadius";
			tbTorusTubeRadius.Size = new Size(121, 23);
			tbTorusTubeRadius.TabIndex = 2;
			tbTorusTubeRadius.Text = "0.0000";
			// 
			// tbTorusRadius
			// 
			tbTorusRadius.Location = new Point(97, 43);
			tbTorusRadius.Margin = new Padding(2);
			tbTorusRadius.Name = "tbTorusRadius";
			tbTorusRadius.Size = new Size(121, 23);
			tbTorusRadius.TabIndex = 1;
			tbTorusRadius.Text = "0.0000";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new Point(41, 45);
			label10.Margin = new Padding(2, 0, 2, 0);
			label10.Name = "label10";
			label10.Size = new Size(45, 15);
			label10.TabIndex = 0;
			label10.Text = "Radius:";
			// 
			// pnlPolygonSettings
			// 
			pnlPolygonSettings.Controls.Add(groupBox7);
			pnlPolygonSettings.Location = new Point(839, 12);
			pnlPolygonSettings.Margin = new Padding(2);
			pnlPolygonSettings.Name = "pnlPolygonSettings";
			pnlPolygonSettings.Size = new Size(246, 149);
			pnlPolygonSettings.TabIndex = 6;
			// 
			// groupBox7
			// 
			groupBox7.Controls.Add(pnlEditPolygonVertices);
			groupBox7.Location = new Point(0, 2);
			groupBox7.Margin = new Padding(2);
			groupBox7.Name = "groupBox7";
			groupBox7.Padding = new Padding(2);
			groupBox7.Size = new Size(246, 143);
			groupBox7.TabIndex = 4;
			groupBox7.TabStop = false;
			groupBox7.Text = "Polygon settings";
			// 
			// pnlEditPolygonVertices
			// 
			pnlEditPolygonVertices.Controls.Add(btnAddVtxPlaceholder);
			pnlEditPolygonVertices.Controls.Add(btnDeleteVtxPlaceholder);
			pnlEditPolygonVertices.Controls.Add(tbVertexPlaceholder);
			pnlEditPolygonVertices.Controls.Add(sbVertexListScroll);
			pnlEditPolygonVertices.Controls.Add(lblVtxIndexPlaceholder);
			pnlEditPolygonVertices.Location = new Point(5, 20);
			pnlEditPolygonVertices.Margin = new Padding(2);
			pnlEditPolygonVertices.Name = "pnlEditPolygonVertices";
			pnlEditPolygonVertices.Size = new Size(236, 115);
			pnlEditPolygonVertices.TabIndex = 0;
			// 
			// btnAddVtxPlaceholder
			// 
			btnAddVtxPlaceholder.Location = new Point(191, 6);
			btnAddVtxPlaceholder.Margin = new Padding(2);
			btnAddVtxPlaceholder.Name = "btnAddVtxPlaceholder";
			btnAddVtxPlaceholder.Size = new Size(20, 22);
			btnAddVtxPlaceholder.TabIndex = 7;
			btnAddVtxPlaceholder.Text = "+";
			btnAddVtxPlaceholder.UseVisualStyleBackColor = true;
			btnAddVtxPlaceholder.Visible = false;
			// 
			// btnDeleteVtxPlaceholder
			// 
			btnDeleteVtxPlaceholder.Location = new Point(170, 6);
			btnDeleteVtxPlaceholder.Margin = new Padding(2);
			btnDeleteVtxPlaceholder.Name = "btnDeleteVtxPlaceholder";
			btnDeleteVtxPlaceholder.Size = new Size(20, 22);
			btnDeleteVtxPlaceholder.TabIndex = 6;
			btnDeleteVtxPlaceholder.Text = "X";
			btnDeleteVtxPlaceholder.UseVisualStyleBackColor = true;
			btnDeleteVtxPlaceholder.Visible = false;
			// 
			// tbVertexPlaceholder
			// 
			tbVertexPlaceholder.Cursor = Cursors.Hand;
			tbVertexPlaceholder.Location = new Point(47, 5);
			tbVertexPlaceholder.Margin = new Padding(2);
			tbVertexPlaceholder.Name = "tbVertexPlaceholder";
			tbVertexPlaceholder.ReadOnly = true;
			tbVertexPlaceholder.Size = new Size(111, 23);
			tbVertexPlaceholder.TabIndex = 5;
			tbVertexPlaceholder.Text = "0 ; 0 ; 0";
			tbVertexPlaceholder.TextAlign = HorizontalAlignment.Center;
			tbVertexPlaceholder.Visible = false;
			// 
			// sbVertexListScroll
			// 
			sbVertexListScroll.Location = new Point(215, 0);
			sbVertexListScroll.Name = "sbVertexListScroll";
			sbVertexListScroll.Size = new Size(15, 115);
			sbVertexListScroll.TabIndex = 0;
			sbVertexListScroll.Visible = false;
			// 
			// lblVtxIndexPlaceholder
			// 
			lblVtxIndexPlaceholder.Location = new Point(2, 8);
			lblVtxIndexPlaceholder.Margin = new Padding(2, 0, 2, 0);
			lblVtxIndexPlaceholder.Name = "lblVtxIndexPlaceholder";
			lblVtxIndexPlaceholder.Size = new Size(40, 16);
			lblVtxIndexPlaceholder.TabIndex = 4;
			lblVtxIndexPlaceholder.Text = "Vtx 1:";
			lblVtxIndexPlaceholder.Visible = false;
			// 
			// pnlLineSettings
			// 
			pnlLineSettings.Controls.Add(groupBox8);
			pnlLineSettings.Location = new Point(839, 175);
			pnlLineSettings.Margin = new Padding(2);
			pnlLineSettings.Name = "pnlLineSettings";
			pnlLineSettings.Size = new Size(246, 149);
			pnlLineSettings.TabIndex = 5;
			// 
			// groupBox8
			// 
			groupBox8.Controls.Add(label13);
			groupBox8.Controls.Add(tbLineEndPoint);
			groupBox8.Controls.Add(tbLineStartPoint);
			groupBox8.Controls.Add(label14);
			groupBox8.Location = new Point(0, 2);
			groupBox8.Margin = new Padding(2);
			groupBox8.Name = "groupBox8";
			groupBox8.Padding = new Padding(2);
			groupBox8.Size = new Size(246, 143);
			groupBox8.TabIndex = 4;
			groupBox8.TabStop = false;
			groupBox8.Text = "Line settings";
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Location = new Point(22, 85);
			label13.Margin = new Padding(2, 0, 2, 0);
			label13.Name = "label13";
			label13.Size = new Size(61, 15);
			label13.TabIndex = 3;
			label13.Text = "End point:";
			// 
			// tbLineEndPoint
			// 
			tbLineEndPoint.Cursor = Cursors.Hand;
			tbLineEndPoint.Location = new Point(92, 82);
			tbLineEndPoint.Margin = new Padding(2);
			tbLineEndPoint.Name = "tbLineEndPoint";
			tbLineEndPoint.ReadOnly = true;
			tbLineEndPoint.Size = new Size(121, 23);
			tbLineEndPoint.TabIndex = 2;
			tbLineEndPoint.Text = "0 ; 0 ; 0";
			tbLineEndPoint.TextAlign = HorizontalAlignment.Center;
			// 
			// tbLineStartPoint
			// 
			tbLineStartPoint.Cursor = Cursors.Hand;
			tbLineStartPoint.Location = new Point(92, 40);
			tbLineStartPoint.Margin = new Padding(2);
			tbLineStartPoint.Name = "tbLineStartPoint";
			tbLineStartPoint.ReadOnly = true;
			tbLineStartPoint.Size = new Size(121, 23);
			tbLineStartPoint.TabIndex = 1;
			tbLineStartPoint.Text = "0 ; 0 ; 0";
			tbLineStartPoint.TextAlign = HorizontalAlignment.Center;
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Location = new Point(19, 45);
			label14.Margin = new Padding(2, 0, 2, 0);
			label14.Name = "label14";
			label14.Size = new Size(65, 15);
			label14.TabIndex = 0;
			label14.Text = "Start point:";
			// 
			// pnlTriangleSettings
			// 
			pnlTriangleSettings.Controls.Add(groupBox9);
			pnlTriangleSettings.Location = new Point(574, 351);
			pnlTriangleSettings.Margin = new Padding(2);
			pnlTriangleSettings.Name = "pnlTriangleSettings";
			pnlTriangleSettings.Size = new Size(246, 149);
			pnlTriangleSettings.TabIndex = 5;
			// 
			// groupBox9
			// 
			groupBox9.Controls.Add(tbTrianglePoint2);
			groupBox9.Controls.Add(label30);
			groupBox9.Controls.Add(label15);
			groupBox9.Controls.Add(tbTrianglePoint3);
			groupBox9.Controls.Add(tbTrianglePoint1);
			groupBox9.Controls.Add(label16);
			groupBox9.Location = new Point(0, 2);
			groupBox9.Margin = new Padding(2);
			groupBox9.Name = "groupBox9";
			groupBox9.Padding = new Padding(2);
			groupBox9.Size = new Size(246, 143);
			groupBox9.TabIndex = 4;
			groupBox9.TabStop = false;
			groupBox9.Text = "Triangle settings";
			// 
			// tbTrianglePoint2
			// 
			tbTrianglePoint2.Cursor = Cursors.Hand;
			tbTrianglePoint2.Location = new Point(92, 58);
			tbTrianglePoint2.Margin = new Padding(2);
			tbTrianglePoint2.Name = "tbTrianglePoint2";
			tbTrianglePoint2.ReadOnly = true;
			tbTrianglePoint2.Size = new Size(121, 23);
			tbTrianglePoint2.TabIndex = 5;
			tbTrianglePoint2.Text = "0 ; 0 ; 0";
			tbTrianglePoint2.TextAlign = HorizontalAlignment.Center;
			// 
			// label30
			// 
			label30.AutoSize = true;
			label30.Location = new Point(36, 61);
			label30.Margin = new Padding(2, 0, 2, 0);
			label30.Name = "label30";
			label30.Size = new Size(47, 15);
			label30.TabIndex = 4;
			label30.Text = "Point 2:";
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new Point(36, 97);
			label15.Margin = new Padding(2, 0, 2, 0);
			label15.Name = "label15";
			label15.Size = new Size(47, 15);
			label15.TabIndex = 3;
			label15.Text = "Point 3:";
			// 
			// tbTrianglePoint3
			// 
			tbTrianglePoint3.Cursor = Cursors.Hand;
			tbTrianglePoint3.Location = new Point(92, 93);
			tbTrianglePoint3.Margin = new Padding(2);
			tbTrianglePoint3.Name = "tbTrianglePoint3";
			tbTrianglePoint3.ReadOnly = true;
			tbTrianglePoint3.Size = new Size(121, 23);
			tbTrianglePoint3.TabIndex = 2;
			tbTrianglePoint3.Text = "0 ; 0 ; 0";
			tbTrianglePoint3.TextAlign = HorizontalAlignment.Center;
			// 
			// tbTrianglePoint1
			// 
			tbTrianglePoint1.Cursor = Cursors.Hand;
			tbTrianglePoint1.Location = new Point(92, 23);
			tbTrianglePoint1.Margin = new Padding(2);
			tbTrianglePoint1.Name = "tbTrianglePoint1";
			tbTrianglePoint1.ReadOnly = true;
			tbTrianglePoint1.Size = new Size(121, 23);
			tbTrianglePoint1.TabIndex = 1;
			tbTrianglePoint1.Text = "0 ; 0 ; 0";
			tbTrianglePoint1.TextAlign = HorizontalAlignment.Center;
			// 
			// label16
			// 
			label16.AutoSize = true;
			label16.Location = new Point(36, 27);
			label16.Margin = new Padding(2, 0, 2, 0);
			label16.Name = "label16";
			label16.Size = new Size(47, 15);
			label16.TabIndex = 0;
			label16.Text = "Point 1:";
			// 
			// pnlCircleSettings
			// 
			pnlCircleSettings.Controls.Add(groupBox10);
			pnlCircleSettings.Location = new Point(293, 520);
			pnlCircleSettings.Margin = new Padding(2);
			pnlCircleSettings.Name = "pnlCircleSettings";
			pnlCircleSettings.Size = new Size(246, 149);
			pnlCircleSettings.TabIndex = 5;
			// 
			// groupBox10
			// 
			groupBox10.Controls.Add(tbCircleRadius);
			groupBox10.Controls.Add(label18);
			groupBox10.Location = new Point(0, 2);
			groupBox10.Margin = new Padding(2);
			groupBox10.Name = "groupBox10";
			groupBox10.Padding = new Padding(2);
			groupBox10.Size = new Size(246, 143);
			groupBox10.TabIndex = 4;
			groupBox10.TabStop = false;
			groupBox10.Text = "Circle settings";
			// 
			// tbCircleRadius
			// 
			tbCircleRadius.Location = new Point(92, 47);
			tbCircleRadius.Margin = new Padding(2);
			tbCircleRadius.Name = "tbCircleRadius";
			tbCircleRadius.Size = new Size(121, 23);
			tbCircleRadius.TabIndex = 1;
			tbCircleRadius.Text = "0.0000";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Location = new Point(37, 51);
			label18.Margin = new Padding(2, 0, 2, 0);
			label18.Name = "label18";
			label18.Size = new Size(45, 15);
			label18.TabIndex = 0;
			label18.Text = "Radius:";
			// 
			// pnlRaySettings
			// 
			pnlRaySettings.Controls.Add(groupBox11);
			pnlRaySettings.Location = new Point(839, 351);
			pnlRaySettings.Margin = new Padding(2);
			pnlRaySettings.Name = "pnlRaySettings";
			pnlRaySettings.Size = new Size(246, 149);
			pnlRaySettings.TabIndex = 5;
			// 
			// groupBox11
			// 
			groupBox11.Controls.Add(label11);
			groupBox11.Controls.Add(tbRayOrigin);
			groupBox11.Controls.Add(tbRayDirection);
			groupBox11.Controls.Add(label12);
			groupBox11.Location = new Point(0, 2);
			groupBox11.Margin = new Padding(2);
			groupBox11.Name = "groupBox11";
			groupBox11.Padding = new Padding(2);
			groupBox11.Size = new Size(246, 143);
			groupBox11.TabIndex = 4;
			groupBox11.TabStop = false;
			groupBox11.Text = "Ray settings";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new Point(26, 84);
			label11.Margin = new Padding(2, 0, 2, 0);
			label11.Name = "label11";
			label11.Size = new Size(58, 15);
			label11.TabIndex = 7;
			label11.Text = "Direction:";
			// 
			// tbRayOrigin
			// 
			tbRayOrigin.Cursor = Cursors.Hand;
			tbRayOrigin.Location = new Point(92, 39);
			tbRayOrigin.Margin = new Padding(2);
			tbRayOrigin.Name = "tbRayOrigin";
			tbRayOrigin.ReadOnly = true;
			tbRayOrigin.Size = new Size(121, 23);
			tbRayOrigin.TabIndex = 5;
			tbRayOrigin.Text = "0 ; 0 ; 0";
			tbRayOrigin.TextAlign = HorizontalAlignment.Center;
			// 
			// tbRayDirection
			// 
			tbRayDirection.Cursor = Cursors.Hand;
			tbRayDirection.Location = new Point(92, 81);
			tbRayDirection.Margin = new Padding(2);
			tbRayDirection.Name = "tbRayDirection";
			tbRayDirection.ReadOnly = true;
			tbRayDirection.Size = new Size(121, 23);
			tbRayDirection.TabIndex = 6;
			tbRayDirection.Text = "0 ; 0 ; 0";
			tbRayDirection.TextAlign = HorizontalAlignment.Center;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new Point(19, 43);
			label12.Margin = new Padding(2, 0, 2, 0);
			label12.Name = "label12";
			label12.Size = new Size(65, 15);
			label12.TabIndex = 4;
			label12.Text = "Start point:";
			// 
			// pnlEllipseSetings
			// 
			pnlEllipseSetings.Controls.Add(groupBox12);
			pnlEllipseSetings.Location = new Point(574, 517);
			pnlEllipseSetings.Margin = new Padding(2);
			pnlEllipseSetings.Name = "pnlEllipseSetings";
			pnlEllipseSetings.Size = new Size(246, 149);
			pnlEllipseSetings.TabIndex = 5;
			// 
			// groupBox12
			// 
			groupBox12.Controls.Add(label21);
			groupBox12.Controls.Add(tbEllipseRadius2);
			groupBox12.Controls.Add(tbEllipseRadius1);
			groupBox12.Controls.Add(label22);
			groupBox12.Location = new Point(0, 2);
			groupBox12.Margin = new Padding(2);
			groupBox12.Name = "groupBox12";
			groupBox12.Padding = new Padding(2);
			groupBox12.Size = new Size(246, 143);
			groupBox12.TabIndex = 4;
			groupBox12.TabStop = false;
			groupBox12.Text = "Ellipse settings";
			// 
			// label21
			// 
			label21.AutoSize = true;
			label21.Location = new Point(26, 87);
			label21.Margin = new Padding(2, 0, 2, 0);
			label21.Name = "label21";
			label21.Size = new Size(54, 15);
			label21.TabIndex = 3;
			label21.Text = "Radius 2:";
			// 
			// tbEllipseRadius2
			// 
			tbEllipseRadius2.Location = new Point(92, 83);
			tbEllipseRadius2.Margin = new Padding(2);
			tbEllipseRadius2.Name = "tbEllipseRadius2";
			tbEllipseRadius2.Size = new Size(121, 23);
			tbEllipseRadius2.TabIndex = 2;
			tbEllipseRadius2.Text = "0.0000";
			// 
			// tbEllipseRadius1
			// 
			tbEllipseRadius1.Location = new Point(92, 40);
			tbEllipseRadius1.Margin = new Padding(2);
			tbEllipseRadius1.Name = "tbEllipseRadius1";
			tbEllipseRadius1.Size = new Size(121, 23);
			tbEllipseRadius1.TabIndex = 1;
			tbEllipseRadius1.Text = "0.0000";
			// 
			// label22
			// 
			label22.AutoSize = true;
			label22.Location = new Point(26, 45);
			label22.Margin = new Padding(2, 0, 2, 0);
			label22.Name = "label22";
			label22.Size = new Size(54, 15);
			label22.TabIndex = 0;
			label22.Text = "Radius 1:";
			// 
			// pnlSphereSettings
			// 
			pnlSphereSettings.Controls.Add(groupBox13);
			pnlSphereSettings.Location = new Point(293, 351);
			pnlSphereSettings.Margin = new Padding(2);
			pnlSphereSettings.Name = "pnlSphereSettings";
			pnlSphereSettings.Size = new Size(246, 149);
			pnlSphereSettings.TabIndex = 7;
			// 
			// groupBox13
			// 
			groupBox13.Controls.Add(tbSphereRadius);
			groupBox13.Controls.Add(label24);
			groupBox13.Location = new Point(0, 2);
			groupBox13.Margin = new Padding(2);
			groupBox13.Name = "groupBox13";
			groupBox13.Padding = new Padding(2);
			groupBox13.Size = new Size(246, 143);
			groupBox13.TabIndex = 4;
			groupBox13.TabStop = false;
			groupBox13.Text = "Sphere settings";
			// 
			// tbSphereRadius
			// 
			tbSphereRadius.Location = new Point(92, 47);
			tbSphereRadius.Margin = new Padding(2);
			tbSphereRadius.Name = "tbSphereRadius";
			tbSphereRadius.Size = new Size(121, 23);
			tbSphereRadius.TabIndex = 1;
			tbSphereRadius.Text = "0.0000";
			// 
			// label24
			// 
			label24.AutoSize = true;
			label24.Location = new Point(36, 51);
			label24.Margin = new Padding(2, 0, 2, 0);
			label24.Name = "label24";
			label24.Size = new Size(45, 15);
			label24.TabIndex = 0;
			label24.Text = "Radius:";
			// 
			// pnlFormSizeMarker
			// 
			pnlFormSizeMarker.Location = new Point(0, 0);
			pnlFormSizeMarker.Margin = new Padding(2);
			pnlFormSizeMarker.Name = "pnlFormSizeMarker";
			pnlFormSizeMarker.Size = new Size(267, 609);
			pnlFormSizeMarker.TabIndex = 8;
			// 
			// gbInitialLocation
			// 
			gbInitialLocation.Controls.Add(tbInitialLocation);
			gbInitialLocation.Location = new Point(10, 332);
			gbInitialLocation.Margin = new Padding(2);
			gbInitialLocation.Name = "gbInitialLocation";
			gbInitialLocation.Padding = new Padding(2);
			gbInitialLocation.Size = new Size(246, 61);
			gbInitialLocation.TabIndex = 8;
			gbInitialLocation.TabStop = false;
			gbInitialLocation.Text = "Object initial location";
			// 
			// tbInitialLocation
			// 
			tbInitialLocation.BorderStyle = BorderStyle.FixedSingle;
			tbInitialLocation.Cursor = Cursors.Hand;
			tbInitialLocation.Location = new Point(5, 23);
			tbInitialLocation.Margin = new Padding(2);
			tbInitialLocation.Name = "tbInitialLocation";
			tbInitialLocation.ReadOnly = true;
			tbInitialLocation.Size = new Size(235, 23);
			tbInitialLocation.TabIndex = 0;
			tbInitialLocation.Text = "0 ; 0 ; 0";
			tbInitialLocation.TextAlign = HorizontalAlignment.Center;
			// 
			// pnlPointSetSettings
			// 
			pnlPointSetSettings.Controls.Add(groupBox14);
			pnlPointSetSettings.Location = new Point(839, 517);
			pnlPointSetSettings.Margin = new Padding(2);
			pnlPointSetSettings.Name = "pnlPointSetSettings";
			pnlPointSetSettings.Size = new Size(246, 149);
			pnlPointSetSettings.TabIndex = 7;
			// 
			// groupBox14
			// 
			groupBox14.Controls.Add(pnlEditPointSetPoints);
			groupBox14.Location = new Point(0, 2);
			groupBox14.Margin = new Padding(2);
			groupBox14.Name = "groupBox14";
			groupBox14.Padding = new Padding(2);
			groupBox14.Size = new Size(246, 143);
			groupBox14.TabIndex = 4;
			groupBox14.TabStop = false;
			groupBox14.Text = "Point set settings";
			// 
			// pnlEditPointSetPoints
			// 
			pnlEditPointSetPoints.Controls.Add(upDownPointCount);
			pnlEditPointSetPoints.Controls.Add(lblTotalCount);
			pnlEditPointSetPoints.Controls.Add(tbPointZ);
			pnlEditPointSetPoints.Controls.Add(tbPointY);
			pnlEditPointSetPoints.Controls.Add(tbPointX);
			pnlEditPointSetPoints.Controls.Add(upDownPointIndex);
			pnlEditPointSetPoints.Controls.Add(lblCurrentPointIndex);
			pnlEditPointSetPoints.Controls.Add(lblCurrentPoint);
			pnlEditPointSetPoints.Location = new Point(5, 21);
			pnlEditPointSetPoints.Name = "pnlEditPointSetPoints";
			pnlEditPointSetPoints.Size = new Size(236, 122);
			pnlEditPointSetPoints.TabIndex = 0;
			// 
			// upDownPointCount
			// 
			upDownPointCount.Location = new Point(92, 27);
			upDownPointCount.Name = "upDownPointCount";
			upDownPointCount.Size = new Size(74, 23);
			upDownPointCount.TabIndex = 17;
			upDownPointCount.Tag = "";
			// 
			// lblTotalCount
			// 
			lblTotalCount.Location = new Point(17, 29);
			lblTotalCount.Margin = new Padding(2, 0, 2, 0);
			lblTotalCount.Name = "lblTotalCount";
			lblTotalCount.Size = new Size(77, 16);
			lblTotalCount.TabIndex = 16;
			lblTotalCount.Text = "Total count:";
			// 
			// tbPointZ
			// 
			tbPointZ.Location = new Point(160, 58);
			tbPointZ.Margin = new Padding(2);
			tbPointZ.Name = "tbPointZ";
			tbPointZ.Size = new Size(70, 23);
			tbPointZ.TabIndex = 14;
			tbPointZ.Text = "0.0000";
			// 
			// tbPointY
			// 
			tbPointY.Location = new Point(87, 58);
			tbPointY.Margin = new Padding(2);
			tbPointY.Name = "tbPointY";
			tbPointY.Size = new Size(70, 23);
			tbPointY.TabIndex = 13;
			tbPointY.Text = "0.0000";
			// 
			// tbPointX
			// 
			tbPointX.Location = new Point(14, 58);
			tbPointX.Margin = new Padding(2);
			tbPointX.Name = "tbPointX";
			tbPointX.Size = new Size(70, 23);
			tbPointX.TabIndex = 4;
			tbPointX.Text = "0.0000";
			// 
			// upDownPointIndex
			// 
			upDownPointIndex.Location = new Point(63, 90);
			upDownPointIndex.Name = "upDownPointIndex";
			upDownPointIndex.Size = new Size(74, 23);
			upDownPointIndex.TabIndex = 10;
			upDownPointIndex.Tag = "";
			// 
			// lblCurrentPointIndex
			// 
			lblCurrentPointIndex.Location = new Point(17, 92);
			lblCurrentPointIndex.Margin = new Padding(2, 0, 2, 0);
			lblCurrentPointIndex.Name = "lblCurrentPointIndex";
			lblCurrentPointIndex.Size = new Size(41, 16);
			lblCurrentPointIndex.TabIndex = 9;
			lblCurrentPointIndex.Text = "Index:";
			// 
			// lblCurrentPoint
			// 
			lblCurrentPoint.Location = new Point(74, 5);
			lblCurrentPoint.Margin = new Padding(2, 0, 2, 0);
			lblCurrentPoint.Name = "lblCurrentPoint";
			lblCurrentPoint.Size = new Size(87, 16);
			lblCurrentPoint.TabIndex = 8;
			lblCurrentPoint.Text = "Current Point:";
			// 
			// NewStandardObjectForm
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1154, 747);
			Controls.Add(pnlPointSetSettings);
			Controls.Add(gbInitialLocation);
			Controls.Add(pnlSphereSettings);
			Controls.Add(pnlEllipseSetings);
			Controls.Add(pnlRaySettings);
			Controls.Add(pnlCircleSettings);
			Controls.Add(pnlTriangleSettings);
			Controls.Add(pnlLineSettings);
			Controls.Add(pnlPolygonSettings);
			Controls.Add(pnlTorusSettings);
			Controls.Add(pnlBoxSettings);
			Controls.Add(pnlDiskSettings);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(pnlConeSettings);
			Controls.Add(pnlCylinderSettings);
			Controls.Add(groupBox1);
			Controls.Add(tbName);
			Controls.Add(lblName);
			Controls.Add(pnlFormSizeMarker);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Margin = new Padding(2);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "NewStandardObjectForm";
			Text = "New Standard Object";
			FormClosing += OnFormClosing; 
			Load += NewStandardObjectForm_Load;
			groupBox1.ResumeLayout(false);
			pnlObjectTypes.ResumeLayout(false);
			pnlObjectTypes.PerformLayout();
			groupTechnology.ResumeLayout(false);
			groupTechnology.PerformLayout();
			pnlCylinderSettings.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			pnlConeSettings.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			pnlDiskSettings.ResumeLayout(false);
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			pnlBoxSettings.ResumeLayout(false);
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			pnlTorusSettings.ResumeLayout(false);
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			pnlPolygonSettings.ResumeLayout(false);
			groupBox7.ResumeLayout(false);
			pnlEditPolygonVertices.ResumeLayout(false);
			pnlEditPolygonVertices.PerformLayout();
			pnlLineSettings.ResumeLayout(false);
			groupBox8.ResumeLayout(false);
			groupBox8.PerformLayout();
			pnlTriangleSettings.ResumeLayout(false);
			groupBox9.ResumeLayout(false);
			groupBox9.PerformLayout();
			pnlCircleSettings.ResumeLayout(false);
			groupBox10.ResumeLayout(false);
			groupBox10.PerformLayout();
			pnlRaySettings.ResumeLayout(false);
			groupBox11.ResumeLayout(false);
			groupBox11.PerformLayout();
			pnlEllipseSetings.ResumeLayout(false);
			groupBox12.ResumeLayout(false);
			groupBox12.PerformLayout();
			pnlSphereSettings.ResumeLayout(false);
			groupBox13.ResumeLayout(false);
			groupBox13.PerformLayout();
			gbInitialLocation.ResumeLayout(false);
			gbInitialLocation.PerformLayout();
			pnlPointSetSettings.ResumeLayout(false);
			groupBox14.ResumeLayout(false);
			pnlEditPointSetPoints.ResumeLayout(false);
			pnlEditPointSetPoints.PerformLayout();
			((System.ComponentModel.ISupportInitialize)upDownPointCount).EndInit();
			((System.ComponentModel.ISupportInitialize)upDownPointIndex).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		#endregion
	}
}
