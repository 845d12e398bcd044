namespace Renlaza.DRAMEVAN.Console.Modules
{
    using Renlaza.DRAMEVAN.Console.Interfaces.Communication;

    /// <summary>
    /// What the connections take from the console's composition root.
    /// </summary>
    internal interface IConsoleFactory
    {
        IProtocolReader Reader { get; }
    }
}
