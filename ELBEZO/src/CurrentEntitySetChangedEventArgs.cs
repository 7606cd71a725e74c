using System;
using System.Windows.Forms;


namespace ELBEZO
{
    /// <summary>
    /// Provides data for current entity set events.
    /// </summary>
    /// <seealso cref="EventArgs" />
    public class CurrentEntitySetChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The entity set that became current.
        /// </summary>
        public IEntityArray_DG NewCurrentEntitySet { get; set; }
    }
}
