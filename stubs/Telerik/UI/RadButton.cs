// Stand-in for Telerik UI for WinForms: RadButton, the button the console uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A themed button.
    /// </summary>
    public class RadButton : Button, ISupportInitialize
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
        /// Whether the text wraps (a Windows Forms button wraps long text).
        /// </summary>
        public bool TextWrap { get; set; }

        /// <summary>
        /// Where the image is drawn.
        /// </summary>
        public System.Drawing.ContentAlignment ImageAlignment
        {
            get { return this.ImageAlign; }
            set { this.ImageAlign = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
