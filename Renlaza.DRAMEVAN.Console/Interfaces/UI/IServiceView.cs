namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    /// <summary>
    /// View of a running service (remote control or file transfer).
    /// </summary>
    internal interface IServiceView
    {
        void CloseService();

        void StartService(string sessionId, string serviceSessionId);
    }
}
