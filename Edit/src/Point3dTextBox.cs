/*
 * A read-only, hand-cursor text box that shows a 3D point and edits it through a modal
 * Point3dInputForm opened on click. The coordinates live in three fields. Both the dialog and the
 * Point setter write these fields and then call UpdateText to rewrite the shown text.
 */
using GeomProxy;
using System.Drawing;
using System.Windows.Forms;

namespace Edit
{
    class Point3dTextBox : TextBox
    {
        private double m_x;
        private double m_y;
        private double m_z;

        public Point3dTextBox()
        {
            ReadOnly = true;
            TextAlign = HorizontalAlignment.Center;
            Cursor = Cursors.Hand;
            MouseClick += new MouseEventHandler(Point3dTextBox_MouseClick);
            UpdateText();
        }

        private void Point3dTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            using (Point3dInputForm inputForm = new Point3dInputForm())
            {
                inputForm.X = m_x;
                inputForm.Y = m_y;
                inputForm.Z = m_z;

                inputForm.ShowDialog(this);

                // Any result other than OK leaves the stored coordinates and the text as they
                // were.
                if (inputForm.DialogResult == DialogResult.OK)
                {
                    m_x = inputForm.X;
                    m_y = inputForm.Y;
                    m_z = inputForm.Z;
                    UpdateText();
                }
            }
        }

        private void UpdateText()
        {
            // Each coordinate uses the current culture's default format, e.g. "1 ; 2.5 ; 0" under
            // a dot culture.
            Text = string.Format("{0} ; {1} ; {2}", m_x, m_y, m_z);
        }

        public Point3d Point
        {
            get
            {
                return new Point3d(m_x, m_y, m_z);
            }
            set
            {
                m_x = value.X;
                m_y = value.Y;
                m_z = value.Z;
                UpdateText();
            }
        }
    }
}
