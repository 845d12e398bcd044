namespace Renlaza.DRAMEVAN.Console.Entities
{
    /// <summary>
    /// Determina la configuración de la opción de ayuda.
    /// </summary>
    class HelpConfig
    {
        /// <summary>
        /// Relative logs folder, meant to be joined to a base path.
        /// </summary>
        public static string LogsPath
        {
            get
            {
                return "logs";
            }
        }

        public static string Mail
        {
            get
            {
                return "mailto:support@helpdesk.example?subject=Feedback Renlaza DRAMEVAN";
            }
        }

        public static string SessionIdMail
        {
            get
            {
                // Format string: {0} is placed in the body. The recipient is empty.
                return "mailto:?subject=SessionId Renlaza DRAMEVAN&body={0}";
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
