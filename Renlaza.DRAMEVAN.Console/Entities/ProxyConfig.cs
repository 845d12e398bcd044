/*
 * Holds proxy settings as plain settable values: whether a proxy is used, its host and port, and
 * the user name and password for it.
 */
namespace Renlaza.DRAMEVAN.Console.Entities
{
    class ProxyConfig
    {
        public bool Enabled
        {
            get;
            set;
        }

        public string Host
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string User
        {
            get;
            set;
        }
    }
}
