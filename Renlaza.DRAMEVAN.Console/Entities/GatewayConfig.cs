/*
 * Holds the host, port and SSL flag of a gateway connection as plain settable values.
 */
namespace Renlaza.DRAMEVAN.Console.Entities
{
    class GatewayConfig
    {
        public bool EnableSSL
        {
            get;
            set;
        }

        public string Host
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }
    }
}
