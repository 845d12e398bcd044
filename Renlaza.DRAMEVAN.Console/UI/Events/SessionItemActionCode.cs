namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// What the main window does with a session's tab.
    /// </summary>
    public enum SessionItemActionCode
    {
        Open,
        Show,
        Close,
        Maximize,
        Restore
    }
}
