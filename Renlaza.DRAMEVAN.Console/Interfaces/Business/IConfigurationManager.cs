namespace Renlaza.DRAMEVAN.Console.Interfaces.Business
{
    using Renlaza.DRAMEVAN.Console.Entities;

    /// <summary>
    /// The console's settings.
    /// </summary>
    internal interface IConfigurationManager
    {
        /// <summary>
        /// Size of the socket read buffer.
        /// </summary>
        int DefaultBufferSize { get; }

        /// <summary>
        /// Items per page of a session list.
        /// </summary>
        int DefaultPageSize { get; }

        GatewayConfig Gateway { get; set; }

        NotifyConfig Notify { get; set; }

        ProxyConfig Proxy { get; set; }

        /// <summary>
        /// Writes the settings to their store.
        /// </summary>
        void Save();
    }
}
