namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Services a console starts on an agent; the number is the gateway's service id.
    /// </summary>
    public enum ServiceType
    {
        None = 0,
        RemoteControl = 1,
        FileTransfer = 2
    }
}
