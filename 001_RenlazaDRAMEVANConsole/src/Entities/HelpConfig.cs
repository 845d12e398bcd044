namespace Renlaza.DRAMEVAN.Console.Entities
{
    /// <summary>
    /// Determina la configuración de la opción de ayuda.
    /// </summary>
    class HelpConfig
    {
        /// <summary>
        /// Relative logs folder with leading and trailing backslashes, meant to be joined to a base
        /// path.
        /// </summary>
        public static string LogsPath
        {
            get
            {
                return @"\logs\";
            }
        }

        public static string Mail
        {
            get
            {
                // The query separator is the HTML-escaped "&amp;", not "?". Used as is, the
                // address part carries that text.
                return "mailto:support@helpdesk.example&amp;subject=Feedback Renlaza DRAMEVAN";
            }
        }

        public static string SessionIdMail
        {
            get
            {
                // Format string: {0} is placed in the body. The recipient is empty.
                return "mailto:&amp;subject=SessionId Renlaza DRAMEVAN&amp;body={0}";
            }
        }

        public static string Url
        {
            get
            {
                return "http://www.helpdesk.example/soporte.php";
            }
        }
    }
}
