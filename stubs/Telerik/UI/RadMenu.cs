// Stand-in for Telerik UI for WinForms: the menu bar (RadMenu) the console's main window uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A menu bar at the top of a form.
    /// </summary>
    public class RadMenu : MenuStrip, ISupportInitialize
    {
        /// <summary>
        /// Creates an empty menu bar.
        /// </summary>
        public RadMenu()
        {
            this.Items = new RadItemOwnerCollection(base.Items);
        }

        /// <summary>
        /// The menu's items.
        /// </summary>
        public new RadItemOwnerCollection Items { get; }

        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
