using System.Drawing;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    /// <summary>
    /// Contiene las constantes para las plantillas de estilos linea de comandos, escritorio remoto, transferencia archivo.
    /// </summary>
    public class StyleTemplate
    {
        /// <summary>
        /// Nombre del Theme para ser utilizado en toda la aplicación.
        /// </summary>
        public static string ApplicationThemeName
        {
            get
            {
                // This name must stay equal to DefaultTheme.ThemeName, otherwise SetThemeName
                // points at a theme that was never registered.
                return "DefaultTheme";
            }
        }

        /// <summary>
        /// Color de Borde de un panel
        /// </summary>
        public static Color BackColor
        {
            get
            {
                return Color.WhiteSmoke;
            }
        }
    }
}
