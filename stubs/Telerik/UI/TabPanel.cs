// Stand-in for Telerik UI for WinForms: the tab panel (TabPanel), base of the dock windows the console uses.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A panel shown as a tab, with an image on its tab or caption.
    /// </summary>
    public class TabPanel : ContainerControl
    {
        private Image image;

        /// <summary>
        /// The image of the tab or caption.
        /// </summary>
        public Image Image
        {
            get
            {
                return this.image;
            }

            set
            {
                this.image = value;
                this.OnImageChanged();
            }
        }

        /// <summary>
        /// Called after the image changes.
        /// </summary>
        internal virtual void OnImageChanged()
        {
        }
    }
}
