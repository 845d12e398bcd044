// Stand-in for Telerik UI for WinForms: the message box (RadMessageBox) the console uses.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    /// <summary>
    /// The icons a message box can show.
    /// </summary>
    public enum RadMessageIcon
    {
        Info,
        Error
    }

    /// <summary>
    /// Shows one shared modal message box.
    /// </summary>
    public static class RadMessageBox
    {
        private static RadMessageBoxForm instance;

        /// <summary>
        /// The shared box, created again once closed (and for a message shown while another is open).
        /// </summary>
        public static RadMessageBoxForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new RadMessageBoxForm();
                }

                return instance;
            }
        }

        /// <summary>
        /// The theme of the box (kept as a plain name).
        /// </summary>
        public static void SetThemeName(string themeName)
        {
            Instance.ThemeName = themeName;
        }

        /// <summary>
        /// Shows the box with an image as its icon.
        /// </summary>
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, Bitmap icon)
        {
            if (instance != null && instance.Visible)
            {
                instance = null;
            }

            return Instance.ShowMessage(parent, text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows the box with a system icon.
        /// </summary>
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            Icon systemIcon = icon == RadMessageIcon.Error ? SystemIcons.Error : SystemIcons.Information;
            return Show(parent, text, caption, buttons, systemIcon.ToBitmap());
        }
    }
}
