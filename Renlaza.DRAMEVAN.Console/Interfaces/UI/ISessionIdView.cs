namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Console.Entities;

    /// <summary>
    /// Shows the console's own session id.
    /// </summary>
    internal interface ISessionIdView
    {
        CurrentSessionInfo Session { set; }
    }
}
