using System;
using System.Drawing;
using System.Media;
using System.Timers;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Console.Properties;
using Telerik.WinControls;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    /// <summary>
    /// Servicio de notificaciones
    /// </summary>
    public class NotificationService
    {
        /// <summary>
        /// Muestra un error notification
        /// </summary>
        /// <param name="parent">Objeto padre.</param>
        /// <param name="message">Mensaje a mostrar.</param>
        public static void Error(IWin32Window parent, string message)
        {
            Show(parent, message, Messages.Error, Resources.ic_error);
        }

        /// <summary>
        /// Muestra una notificacion informativa
        /// </summary>
        /// <param name="parent">Objeto padre.</param>
        /// <param name="message">Mensaje a mostrar.</param>
        public static void Information(IWin32Window parent, string message)
        {
            Show(parent, message, Messages.Information, Resources.ic_info);
        }

        /// <summary>
        /// Muestra una notificacion estilo message box
        /// </summary>
        /// <param name="parent">Ventana padre</param>
        /// <param name="message">Mensaje a mostrar</param>
        /// <param name="caption">Titulo de la notificacion</param>
        /// <param name="icon">Icono</param>
        public static void Show(IWin32Window parent, string message, string caption, Bitmap icon)
        {
            // The message box instance is shared, so these settings apply to every later message
            // box shown through RadMessageBox.
            RadMessageBox.Instance.ShowInTaskbar = false;
            // Must match the theme name registered by DefaultTheme, or the box is drawn without
            // the application styles.
            RadMessageBox.SetThemeName(StyleTemplate.ApplicationThemeName);
            // The caption argument is not used; every box shows the application title, and the
            // leading new line pushes the text below the icon.
            RadMessageBox.Show(
                parent,
                Environment.NewLine + message,
                Messages.DRAMEVAN,
                MessageBoxButtons.OK,
                icon);
        }

        /// <summary>
        /// Muestra una notificacion de advertencia
        /// </summary>
        /// <param name="parent">Objeto padre.</param>
        /// <param name="message">Mensaje a mostrar.</param>
        public static void Warning(IWin32Window parent, string message)
        {
            Show(parent, message, Messages.Warning, Resources.ic_advertencia);
        }
    }
}
