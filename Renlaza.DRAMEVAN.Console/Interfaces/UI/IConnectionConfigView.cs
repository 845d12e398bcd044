namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Console.Entities;

    /// <summary>
    /// Gateway and proxy settings.
    /// </summary>
    internal interface IConnectionConfigView
    {
        GatewayConfig Gateway { get; set; }

        ProxyConfig Proxy { get; set; }
    }
}
