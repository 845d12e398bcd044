namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Console.Entities;

    /// <summary>
    /// Notification preferences.
    /// </summary>
    internal interface INotifyConfigView
    {
        /// <summary>
        /// Both get and set, unlike the write-only values of the other views.
        /// </summary>
        NotifyConfig Notify { get; set; }
    }
}
