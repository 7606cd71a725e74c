/*
 * Edits the location of whichever entity is selected in the Explorer. Reset clears the three
 * origin boxes and disables Apply, and SetLocalFrameOrigin fills them and enables it, so Apply is
 * live only after an origin has been supplied. Neither handler keeps a frame between calls. Each
 * click looks up the target frame from the Explorer's first selected node, changes that frame in
 * place, then calls UpdateView so the view shows the change. Rotation is gated by the Explorer's
 * IsEnableToModifyOrientation, both when the button is enabled and again on click.
 */
using System;
using System.Windows.Forms;

namespace ELBEZO
{
    /// <summary>
    /// The Explorer's "Position and Orientation" dialog: shows the local frame origin of the
    /// selected entity, moves that origin, and rotates the frame about one of its own axes.
    /// Changes go to the entity's live frame (IEntity_DG.GetLocation).
    /// </summary>
    internal class LocationForm : Form
    {
        private readonly Explorer m_explorer;
        private readonly DoubleTextBox[] m_origin = { new DoubleTextBox(), new DoubleTextBox(), new DoubleTextBox() };
        private readonly DoubleTextBox m_angle = new DoubleTextBox();
        private readonly ComboBox m_axis = new ComboBox();
        private readonly Button m_apply = new Button();
        private readonly Button m_rotate = new Button();

        public LocationForm(Explorer explorer)
        {
            m_explorer = explorer;
            Text = "Position and Orientation";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new System.Drawing.Size(250, 150);
            string[] names = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = "Origin " + names[i], Left = 10, Top = 12 + 25 * i, Width = 70 });
                m_origin[i].SetBounds(85, 10 + 25 * i, 80, 20);
                Controls.Add(m_origin[i]);
            }
            m_apply.Text = "Apply";
            m_apply.SetBounds(175, 10, 65, 23);
            m_apply.Click += OnApply;
            Controls.Add(new Label { Text = "Angle (deg)", Left = 10, Top = 92, Width = 70 });
            m_angle.SetBounds(85, 90, 80, 20);
            m_axis.DropDownStyle = ComboBoxStyle.DropDownList;
            m_axis.Items.AddRange(names);
            // The list index is passed straight to frame.Rotate as the axis, so X, Y and Z must
            // stay in this order as 0, 1 and 2; Z is the default.
            m_axis.SelectedIndex = 2;
            m_axis.SetBounds(85, 115, 80, 21);
            m_rotate.Text = "Rotate";
            m_rotate.SetBounds(175, 89, 65, 23);
            m_rotate.Click += OnRotate;
            Controls.AddRange(new Control[] { m_angle, m_axis, m_apply, m_rotate });
            // Reset reads m_explorer, so it has to run after that field is set.
            Reset();
        }

        /// <summary>
        /// Clears the origin; the dialog stays empty until a single entity is selected again.
        /// </summary>
        public void Reset()
        {
            foreach (DoubleTextBox tb in m_origin)
                tb.Text = "";
            m_apply.Enabled = false;
            // Rotating uses only the angle and axis, not the origin boxes, so Rotate follows the
            // Explorer flag alone while Apply stays off.
            m_rotate.Enabled = m_explorer.IsEnableToModifyOrientation;
        }

        public void SetLocalFrameOrigin(double x, double y, double z)
        {
            m_origin[0].DoubleValue = x;
            m_origin[1].DoubleValue = y;
            m_origin[2].DoubleValue = z;
            m_apply.Enabled = true;
            m_rotate.Enabled = m_explorer.IsEnableToModifyOrientation;
        }

        private IFrame_DG GetTargetFrame()
        {
            // Having no selection, or a node whose Tag is not an IEntity_DG, gives null here, and
            // both handlers then do nothing.
            IEntity_DG target = m_explorer.FirstSelectedNodeSafe?.Tag as IEntity_DG;
            return target?.GetLocation();
        }

        private void OnApply(object sender, EventArgs e)
        {
            IFrame_DG frame = GetTargetFrame();
            if (frame == null)
                return;
            frame.SetOrigin(m_origin[0].DoubleValue, m_origin[1].DoubleValue, m_origin[2].DoubleValue);
            m_explorer.UpdateView();
        }

        private void OnRotate(object sender, EventArgs e)
        {
            // The flag is checked again because it may have changed since the button was last
            // enabled.
            if (!m_explorer.IsEnableToModifyOrientation)
                return;
            IFrame_DG frame = GetTargetFrame();
            if (frame == null)
                return;
            // The box holds degrees and Rotate takes radians: 90 becomes pi/2.
            frame.Rotate(m_angle.DoubleValue * Math.PI / 180.0, m_axis.SelectedIndex);
            m_explorer.UpdateView();
        }
    }
}
