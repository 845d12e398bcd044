namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    /// <summary>
    /// Delivers events to the subscribers of a channel; a null or empty channel is the "" channel.
    /// </summary>
    internal interface IEventAggregator
    {
        /// <summary>
        /// Delivers on thread-pool tasks.
        /// </summary>
        void Post<TEvent>(TEvent message, string channel = null);

        /// <summary>
        /// Delivers on the caller's thread before returning.
        /// </summary>
        void Send<TEvent>(TEvent message, string channel = null);

        /// <summary>
        /// Registers the object under each ISubscriber&lt;T&gt; it implements.
        /// </summary>
        void Subscribe(object subscriber, string channel = null);
    }
}
