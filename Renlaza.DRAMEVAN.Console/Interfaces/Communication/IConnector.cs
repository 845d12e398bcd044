namespace Renlaza.DRAMEVAN.Console.Interfaces.Communication
{
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;

    /// <summary>
    /// Opens connections to the gateway.
    /// </summary>
    internal interface IConnector
    {
        void AsyncConnect(IConfigurationManager configuration);
    }
}
