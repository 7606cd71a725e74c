using System;
using System.Windows.Forms;


namespace ELBEZO
{
    /// <summary>
    /// Provides data for menu events.
    /// </summary>
    /// <seealso cref="EventArgs" />
    public class MenuEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <value>The command.</value>
        public MenuCommand Command { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [cancel].
        /// </summary>
        /// <value><c>true</c> if [cancel]; otherwise, <c>false</c>.</value>
        public bool Cancel { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuEventArgs" /> class.
        /// </summary>
        /// <param name="command">The command.</param>
        public MenuEventArgs(MenuCommand command)
        {
            // Cancel keeps its default of false until a handler sets it.
            Command = command;
        }
    }
}
