/*
 * Holds current and last version strings, a protocol value and an update address as plain settable
 * text, with no comparison logic.
 */
namespace Renlaza.DRAMEVAN.Console.Entities
{
    class VersionInfo
    {
        public string Current
        {
            get;
            set;
        }

        public string Last
        {
            get;
            set;
        }

        public string Protocol
        {
            get;
            set;
        }

        public string UpdateUrl
        {
            get;
            set;
        }
    }
}
