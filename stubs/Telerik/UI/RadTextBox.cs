// Stand-in for Telerik UI for WinForms: RadTextBox, the text box the console uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A themed text box.
    /// </summary>
    public class RadTextBox : TextBox, ISupportInitialize
    {
        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// Whether text is drawn with GDI+ (kept; the text box draws as Windows Forms does).
        /// </summary>
        public bool UseCompatibleTextRendering { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
