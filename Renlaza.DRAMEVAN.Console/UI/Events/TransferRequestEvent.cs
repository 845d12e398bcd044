using Renlaza.DRAMEVAN.Common.Entities;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento generado cuando el agente solicita una transferencia de sesion
    /// </summary>
    public class TransferRequestEvent
        : ServiceRequestEvent
    {
        /// <summary>
        /// Obtiene o establece la sesion a donde se transfiion el servicio
        /// </summary>
        public UserSessionItem Specialist { get; set; }
    }
}
