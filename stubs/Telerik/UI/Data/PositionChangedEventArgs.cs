// Stand-in for Telerik UI for WinForms: the position change event (PositionChangedEventArgs) the console uses.
using System;

namespace Telerik.WinControls.UI.Data
{
    /// <summary>
    /// The data of a change of the current position.
    /// </summary>
    public class PositionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data of a change to a position.
        /// </summary>
        internal PositionChangedEventArgs(int position)
        {
            this.Position = position;
        }

        /// <summary>
        /// The new position.
        /// </summary>
        public int Position { get; }
    }

    /// <summary>
    /// Handles a change of the current position.
    /// </summary>
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}
