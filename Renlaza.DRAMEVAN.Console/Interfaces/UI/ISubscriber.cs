namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    /// <summary>
    /// Receives the events of type T that the EventAggregator delivers.
    /// </summary>
    internal interface ISubscriber<T>
    {
        void OnEventHandler(T e);
    }
}
