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
        /// Creates an empty text box that, like Telerik's, accepts a transparent back colour.
        /// </summary>
        public RadTextBox()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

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

        /// <summary>
        /// The lines of the text; null, as in Telerik's box, leaves it empty (Windows Forms' setter throws for null on Mono).
        /// </summary>
        public new string[] Lines
        {
            get { return base.Lines; }
            set { base.Lines = value ?? new string[0]; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
