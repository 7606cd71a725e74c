using System;
using System.Windows.Forms;

namespace ELBEZO
{
    /// <summary>
    /// Base of the numeric edit boxes: the whole text is highlighted (selected) when the box gets
    /// the focus, so typing replaces the old value.
    /// </summary>
    class HighlightedTextBox : TextBox
    {
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SelectAll();
        }
    }
}
