// Stand-in for Telerik UI for WinForms: themes (RadThemeComponentBase, ThemeRepository) the console uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace Telerik.WinControls
{
    /// <summary>
    /// A theme: a name and a style sheet loaded from an assembly's resources.
    /// </summary>
    public abstract class RadThemeComponentBase : Component
    {
        /// <summary>
        /// The theme's name.
        /// </summary>
        public abstract string ThemeName { get; }

        /// <summary>
        /// Whether the theme runs in a designer (never here).
        /// </summary>
        protected bool IsDesignMode
        {
            get { return this.DesignMode; }
        }

        /// <summary>
        /// The style sheet's bytes (null while none is loaded).
        /// </summary>
        internal byte[] StyleSheet { get; private set; }

        /// <summary>
        /// Loads the theme's style sheet.
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// Reads a style sheet from an embedded resource; an absent resource leaves the theme plain.
        /// </summary>
        protected void LoadResource(Assembly assembly, string resourcePath)
        {
            using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
            {
                if (stream == null)
                {
                    return;
                }

                MemoryStream buffer = new MemoryStream();
                stream.CopyTo(buffer);
                this.StyleSheet = buffer.ToArray();
            }
        }
    }

    /// <summary>
    /// Holds the registered themes by name.
    /// </summary>
    public static class ThemeRepository
    {
        private static readonly Dictionary<string, RadThemeComponentBase> themes = new Dictionary<string, RadThemeComponentBase>();

        /// <summary>
        /// Registers a theme under its name and loads it.
        /// </summary>
        public static void RegisterTheme(RadThemeComponentBase theme)
        {
            lock (themes)
            {
                themes[theme.ThemeName] = theme;
            }

            theme.Load();
        }
    }
}
