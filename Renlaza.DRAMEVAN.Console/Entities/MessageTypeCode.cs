namespace Renlaza.DRAMEVAN.Console.Entities
{
    /// <summary>
    /// Direction of a chat message.
    /// </summary>
    public enum MessageTypeCode
    {
        Received,
        Sent
    }
}
