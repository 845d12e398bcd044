namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Presence of a peer session.
    /// </summary>
    public enum CurrentState
    {
        Offline = 0,
        Online = 1
    }
}
