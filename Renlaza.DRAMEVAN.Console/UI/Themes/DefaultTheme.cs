using System;
using System.Reflection;
using Telerik.WinControls;

namespace Renlaza.DRAMEVAN.Console.UI.Themes
{
    /// <summary>
    /// Clase que representa el tema por defecto del Framework Visual de Windows.
    /// </summary> 
    public class DefaultTheme : RadThemeComponentBase
    {
        /// <summary>
        /// Indica si el tema Default ha sido cargado. Se utiliza para prevnir que la precarga de temas en la hoja de estilos
        /// sea efectuada cada vez que un objeto radControl o radShape sea inicalizado. Solo una vez en el Startup de la aplicación.
        /// </summary>
        private static bool loaded;

        /// <summary>
        /// Constructor de DefaultTheme
        /// </summary>
        public DefaultTheme()
        {
            // Registering in the constructor means a theme is available only after one instance
            // has been created, usually at startup.
            ThemeRepository.RegisterTheme(this);
        }

        /// <summary>
        /// Regresa el nombre del tema por defecto.
        /// </summary>
        public override string ThemeName
        {
            get
            {
                return "DefaultTheme";
            }
        }

        /// <summary>
        /// Carga en memoria la hoja de estilos del tema por defecto de componentes Windows Visual Framework.
        /// </summary>
        public override void Load()
        {
            // The static flag makes the stylesheet load once per process; in design mode it
            // reloads every time so the designer picks up edits.
            if (!DefaultTheme.loaded || this.IsDesignMode)
            {
                DefaultTheme.loaded = true;
                Assembly assembly = typeof(DefaultTheme).Assembly;
                // The name must match the embedded resource path exactly (default namespace plus
                // folder plus file), or no styles are loaded.
                this.LoadResource(assembly, "Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme.tssp");
            }
        }
    }

    /// <summary>
    /// Clase que representa el tema del componente de sesiones (controles de escritorio ,chat....).
    /// </summary>
    internal class SessionTheme : RadThemeComponentBase
    {
        /// <summary>
        /// Indica si el tema de Sesiones ha sido cargado. Se utiliza para prevnir que la precarga de temas en la hoja de estilos
        /// sea efectuada cada vez que un objeto radControl o radShape sea inicalizado. Solo una vez en el Startup de la aplicación.
        /// </summary>
        private static bool loaded;

        /// <summary>
        /// Constructor de SessionTheme
        /// </summary>
        public SessionTheme()
        {
            ThemeRepository.RegisterTheme(this);
        }

        /// <summary>
        /// Regresa el nombre del tema de sesiones.
        /// </summary>
        public override string ThemeName
        {
            get
            {
                return "SessionTheme";
            }
        }

        /// <summary>
        /// Carga en memoria la hoja de estilos del tema de sesiones.
        /// </summary>
        public override void Load()
        {
            // Same load-once rule as DefaultTheme, with its own flag so each theme is tracked
            // separately.
            if (!SessionTheme.loaded || this.IsDesignMode)
            {
                SessionTheme.loaded = true;
                Assembly assembly = typeof(SessionTheme).Assembly;
                this.LoadResource(assembly, "Renlaza.DRAMEVAN.Console.UI.Themes.SessionTheme.tssp");
            }
        }
    }

    /// <summary>
    /// Clase que representa el tema de las listas.
    /// </summary>
    internal class ListTheme : RadThemeComponentBase
    {
        /// <summary>
        /// Indica si el tema de listas ha sido cargado. Se utiliza para prevnir que la precarga de temas en la hoja de estilos
        /// sea efectuada cada vez que un objeto radControl o radShape sea inicalizado. Solo una vez en el Startup de la aplicación.
        /// </summary>
        private static bool loaded;

        /// <summary>
        /// Constructor de ListTheme
        /// </summary>
        public ListTheme()
        {
            ThemeRepository.RegisterTheme(this);
        }

        /// <summary>
        /// Regresa el nombre del tema de listas.
        /// </summary>
        public override string ThemeName
        {
            get
            {
                return "ListTheme";
            }
        }

        /// <summary>
        /// Carga en memoria la hoja de estilos del tema de listas.
        /// </summary>
        public override void Load()
        {
            // Same load-once rule, tracked by the ListTheme flag only.
            if (!ListTheme.loaded || this.IsDesignMode)
            {
                ListTheme.loaded = true;
                Assembly assembly = typeof(ListTheme).Assembly;
                this.LoadResource(assembly, "Renlaza.DRAMEVAN.Console.UI.Themes.ListTheme.tssp");
            }
        }
    }
}
