/*
 * Modal dialog for editing one 3D point. Callers set X, Y and Z before ShowDialog and read them
 * back once the OK button closes the dialog with DialogResult.OK; each property reads or writes
 * one numeric text box, and on load the dialog centers itself over its parent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ELBEZO
{
    internal partial class Point3dInputForm : Form
    {
        public Point3dInputForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hidden keeps the designer from writing this runtime value into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double X
        {
            get { return tbX.DoubleValue; }
            set { tbX.DoubleValue = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Y
        {
            get { return tbY.DoubleValue; }
            set { tbY.DoubleValue = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Z
        {
            get { return tbZ.DoubleValue; }
            set { tbZ.DoubleValue = value; }
        }

        private void Point3dInputForm_Load(object? sender, EventArgs e)
        {
            CenterToParent();
        }
    }
}
