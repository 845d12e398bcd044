namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// States of the console's own connection to the gateway.
    /// </summary>
    public enum SessionStateCodes
    {
        Disconnected,
        Connecting,
        Connected,
        VersionRequest,
        ReadyToLogin,
        Authenticating,
        Authenticated
    }
}
