/*
 * Edits a list of 3D points through three DoubleTextBox controls that show the point chosen by the
 * index spinner, while a count spinner grows or trims the list. Initialize must run first, since
 * it stores the controls, loads the default points and attaches the handlers. Text box edits reach
 * the list only when the index moves away from a point or when Points is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace ELBEZO
{
	internal class PointSetSettingsPanel : Panel
	{
		public struct Initializer
		{
			public DoubleTextBox[]	textBoxes;
			public NumericUpDown	indexUpDown;
			public NumericUpDown	countUpDown;
		}

		#region Members
		private DoubleTextBox[]		m_textBoxes;

		private NumericUpDown		m_indexUpDown;
		private NumericUpDown		m_countUpDown;

		private List<PointDg>		m_points	= new ();
		private int					m_prevIndex;

		private int					CurrentIndex => (int)m_indexUpDown.Value;

		#endregion

		/// <summary>
		/// Writes the shown point's edits back first, so callers get the panel's own list with
		/// those edits included.
		/// </summary>
		public System.Collections.Generic.IList<PointDg> Points
		{
			get
			{
				if (CurrentIndex < m_points.Count)
				{
					CopyPointFromTextBoxes(CurrentIndex);
				}

				return m_points;
			}
		}

		public void Initialize(Initializer initializer)
		{
			m_textBoxes		= initializer.textBoxes;
			m_indexUpDown	= initializer.indexUpDown;
			m_countUpDown	= initializer.countUpDown;

			m_points = new List<PointDg>(s_defaultPoints);

			// Set before the handlers are attached, so this triggers no list change; the calls
			// below then set up the controls for the three default points.
			initializer.countUpDown.Value = m_points.Count;

			initializer.indexUpDown		.ValueChanged += new System.EventHandler(OnCurrentPointValueChanged);
			initializer.countUpDown		.ValueChanged += new System.EventHandler(OnPointCountValueChanged);

			OnPointCountChanged();
			UpdateEditBoxValues();
		}

		private void OnPointCountChanged()
		{
			bool hasPoints = m_points.Count > 0;
			// Disabled until now means the list was empty, so the boxes hold no point yet.
			bool wasPointsEmpty = !m_indexUpDown.Enabled;
			m_indexUpDown.Enabled = hasPoints;

			foreach (DoubleTextBox textBox in m_textBoxes)
			{
				textBox.Enabled = hasPoints;
			}

			if (!hasPoints)
			{
				return;
			}

			// A trim removed the shown point. With three points at index 2 and the count lowered
			// to 2, the index drops to 1; that handler skips saving the removed point and shows
			// point 1.
			if (CurrentIndex == m_points.Count)
			{
				m_indexUpDown.Value--;
			}

			// A point added to an empty list gets its values shown; otherwise the boxes keep the
			// current point's edits. An index past the end is moved by Maximum below.
			if (wasPointsEmpty && CurrentIndex < m_points.Count)
			{
				UpdateEditBoxValues();
			}

			m_indexUpDown.Maximum = m_points.Count - 1;
		}

		private void OnCurrentPointValueChanged(object? sender, System.EventArgs e)
		{
			var newIndex = CurrentIndex;
			// m_prevIndex is the point whose edits the boxes still hold, and it is saved only
			// while it still exists in the list.
			if (m_prevIndex >= 0 && m_prevIndex < m_points.Count && m_prevIndex != newIndex)
			{
				CopyPointFromTextBoxes(m_prevIndex);
			}

			if (newIndex < 0 || newIndex >= m_points.Count)
			{
				return;
			}

			UpdateEditBoxValues();
			m_prevIndex = newIndex;
		}

		private void OnPointCountValueChanged(object? sender, System.EventArgs e)
		{
			var count = (int)m_countUpDown.Value;
			while (count > m_points.Count)
			{
				m_points.Add(CreateNewPoint(m_points.Count));
			}

			while (m_points.Count > 0 && count < m_points.Count)
			{
				m_points.RemoveAt(m_points.Count - 1);
			}

			OnPointCountChanged();
		}

		private void UpdateEditBoxValues()
		{
			for (int i = 0; i < 3; ++i)
			{
				m_textBoxes[i].DoubleValue = m_points[CurrentIndex][i];
			}
		}

		/// <summary>
		/// Indices 0 to 2 reuse the defaults, and later ones lie on a diagonal: index 3 gives (1,
		/// 1, 0) and index 5 gives (3, 3, 0).
		/// </summary>
		private static PointDg CreateNewPoint(int index)
		{
			if (index >= s_defaultPoints.Length)
			{
				return new PointDg(index - 2, index - 2, 0.0);
			}

			return s_defaultPoints[index];
		}

		private void CopyPointFromTextBoxes(int index)
		{
			m_points[index] = new PointDg(
				m_textBoxes[0].DoubleValue,
				m_textBoxes[1].DoubleValue,
				m_textBoxes[2].DoubleValue);
		}

		private static readonly PointDg[] s_defaultPoints =
		[
			new (1.0, 0.0, 0.0),
			new (0.0, 1.0, 0.0),
			new (0.0, 0.0, 1.0)
		];
	}
}
