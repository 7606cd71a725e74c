/*
 * Edits a list of 3D points through one set of controls. An index up-down picks a point, three
 * DoubleTextBoxes show and edit its X, Y and Z, and a count up-down grows or shrinks the list at
 * its end. Initialize must run first, since it receives the controls and wires their events. Box
 * edits reach the list only when the index moves to another point or when PointArray is read, and
 * m_prevIndex records which point the boxes hold.
 */
using GeomProxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Edit
{
    class PointSetSettingsPanel : Panel
    {
        private static readonly Point3d[] s_defaultPoints = new Point3d[] { new Point3d(1.0, 0.0, 0.0), new Point3d(0.0, 1.0, 0.0), new Point3d(0.0, 0.0, 1.0) };

        public struct Initializer
        {
            public DoubleTextBox[] textBoxes;
            public NumericUpDown indexUpDown;
            public NumericUpDown countUpDown;
        }

        DoubleTextBox[] m_textBoxes;
        NumericUpDown m_indexUpDown;
        NumericUpDown m_countUpDown;
        /// <summary>
        /// Index of the point the boxes currently show. It starts at 0 and is set only after a
        /// valid index has been loaded.
        /// </summary>
        int m_prevIndex;

        List<Point3d> m_points;

        private int CurrentIndex { get { return (int)m_indexUpDown.Value; } }

        public Point3d[] PointArray
        {
            get
            {
                // Pending box edits are flushed into the list first. The bound check skips this
                // when the index has no point, as with an empty list.
                if (CurrentIndex < m_points.Count)
                    CopyPointFromTextBoxes(CurrentIndex);
                return m_points.ToArray();
            }
        }

        public void Initialize(Initializer initializer)
        {
            m_textBoxes = initializer.textBoxes;
            m_indexUpDown = initializer.indexUpDown;
            m_countUpDown = initializer.countUpDown;

            m_points = new List<Point3d>(s_defaultPoints);
            // The count is set before the handlers are attached, so this assignment does not add
            // or remove points.
            initializer.countUpDown.Value = m_points.Count;
            initializer.indexUpDown.ValueChanged += new EventHandler(OnCurrentPointValueChanged);
            initializer.countUpDown.ValueChanged += new EventHandler(OnPointCountValueChanged);
            OnPointCountChanged();
            UpdateEditBoxValues();
        }

        private void OnPointCountChanged()
        {
            bool enabled = m_points.Count > 0;
            // Disabled until now means the list was empty, so the boxes hold no point yet.
            bool wasEmpty = !m_indexUpDown.Enabled;
            m_indexUpDown.Enabled = enabled;
            foreach (DoubleTextBox textBox in m_textBoxes)
                textBox.Enabled = enabled;

            if (!enabled)
                return;

            // When the selected last point was removed, the index steps back one. This raises
            // ValueChanged, whose handler loads the new last point. A previous index at or beyond
            // Count fails the bound check there, so nothing is written to the removed slot.
            if (CurrentIndex == m_points.Count)
                m_indexUpDown.Value--;

            // A point added to an empty list gets its values shown; otherwise the boxes keep the
            // current point's edits. An index past the end is moved by Maximum below.
            if (wasEmpty && CurrentIndex < m_points.Count)
                UpdateEditBoxValues();

            m_indexUpDown.Maximum = m_points.Count - 1;
        }

        private void OnCurrentPointValueChanged(object sender, EventArgs e)
        {
            int currentIndex = CurrentIndex;

            // Saves the boxes into the point they were showing before the new one is loaded.
            if (m_prevIndex >= 0 && m_prevIndex < m_points.Count && m_prevIndex != currentIndex)
                CopyPointFromTextBoxes(m_prevIndex);

            if (currentIndex < 0 || currentIndex >= m_points.Count)
                return;

            UpdateEditBoxValues();
            m_prevIndex = currentIndex;
        }

        private void OnPointCountValueChanged(object sender, EventArgs e)
        {
            // The count may move by more than one step, for a typed value: points are added or
            // removed at the end until the list has the new count.
            int newCount = (int)m_countUpDown.Value;
            while (newCount > m_points.Count)
                m_points.Add(CreateNewPoint(m_points.Count));
            while (newCount < m_points.Count)
                m_points.RemoveAt(m_points.Count - 1);

            OnPointCountChanged();
        }

        private void UpdateEditBoxValues()
        {
            // Index 0, 1 and 2 of the box array hold X, Y and Z, so at least three boxes are
            // needed.
            m_textBoxes[0].DoubleValue = m_points[CurrentIndex].X;
            m_textBoxes[1].DoubleValue = m_points[CurrentIndex].Y;
            m_textBoxes[2].DoubleValue = m_points[CurrentIndex].Z;
        }

        private static Point3d CreateNewPoint(int index)
        {
            // Indices 0 to 2 give the unit axis points. Later indices lie on a diagonal, e.g.
            // index 3 gives (1, 1, 0) and index 4 gives (2, 2, 0).
            if (index >= s_defaultPoints.Length)
                return new Point3d(index - 2, index - 2, 0.0);
            return s_defaultPoints[index];
        }

        private void CopyPointFromTextBoxes(int index)
        {
            m_points[index] = new Point3d(m_textBoxes[0].DoubleValue, m_textBoxes[1].DoubleValue, m_textBoxes[2].DoubleValue);
        }
    }
}
