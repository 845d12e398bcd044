// Stand-in for Telerik UI for WinForms: RadPanel, the panel the console uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A themed panel.
    /// </summary>
    public class RadPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
