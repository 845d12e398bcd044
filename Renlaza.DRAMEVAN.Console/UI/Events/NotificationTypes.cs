namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Kinds of NotificationEvent.
    /// </summary>
    public enum NotificationTypes
    {
        /// <summary>
        /// Values run 0 to 4 in this order; inserting a member renumbers those after it.
        /// </summary>
        ConnectionConfigChange,
        ChatMessage,
        RequestConnection,
        ServiceStarted,
        ServiceFinished
    }
}
