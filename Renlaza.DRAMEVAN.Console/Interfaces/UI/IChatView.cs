namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Chat pane with one peer.
    /// </summary>
    internal interface IChatView
    {
        void ReceiveMessage(ChatMessageEvent info);

        void ShowError(ChatErrorEvent e);
    }
}
