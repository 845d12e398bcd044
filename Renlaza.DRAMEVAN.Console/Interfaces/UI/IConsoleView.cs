namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Util;
    using Renlaza.DRAMEVAN.Console.Entities;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Tab of another console (specialist).
    /// </summary>
    internal interface IConsoleView
    {
        /// <summary>
        /// Information and State are write-only, and the active services change one item at a time.
        /// </summary>
        SpecialistInformation Information { set; }

        CurrentState State { set; }

        void Add(ActiveServiceInfo item);

        void Remove(ActiveServiceInfo item);

        void TransferServiceResponse(ServiceResponseEvent e);
    }
}
