/*
 * Read-only text box that holds a 3D point in three private doubles and shows them as text.
 * Clicking it opens a Point3dInputForm filled with those values and copies the edited ones back
 * only when the dialog closes with OK. The Point property converts between the fields and a
 * PointDg, and every change to the fields ends with UpdateText so the shown text stays in step.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ELBEZO
{
    internal class Point3dTextBox : TextBox
    {
        private double m_x;
        private double m_y;
        private double m_z;


        public Point3dTextBox()
        {
            this.ReadOnly = true;
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Cursor = Cursors.Hand;
            this.MouseClick += Point3dTextBox_MouseClick;
            Point = new PointDg();
            UpdateText();
        }

        private void Point3dTextBox_MouseClick(object? sender, MouseEventArgs e)
        {
            // The using block disposes the dialog after its values are read back; Cancel or
            // closing the dialog leaves the stored point unchanged.
            using (Point3dInputForm form = new Point3dInputForm())
            {
                form.X = m_x;
                form.Y = m_y;
                form.Z = m_z;
                form.ShowDialog(this);

                if (form.DialogResult == DialogResult.OK)
                {
                    m_x = form.X;
                    m_y = form.Y;
                    m_z = form.Z;
                    UpdateText();
                }
            }
        }

        private void UpdateText()
        {
            // Uses the current culture's default number formatting, e.g. 1.5, 2 and 0 show as "1.5
            // ; 2 ; 0" where the decimal separator is a period.
            this.Text = string.Format("{0} ; {1} ; {2}", m_x, m_y, m_z);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointDg Point
        {
            get
            {
                return new PointDg(m_x, m_y, m_z);
            }
            set
            {
                value.Get(out m_x, out m_y, out m_z);
                UpdateText();
            }
        }
    }
}
