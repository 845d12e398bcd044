namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// Inventory of an agent's machine.
    /// </summary>
    internal interface IInventoryView
    {
        void LoadInventory(string sessionCode, AgentInventory inventory);
    }
}
