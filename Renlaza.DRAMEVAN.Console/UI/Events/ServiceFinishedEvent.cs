using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento generado cuando se termina un servicio
    /// </summary>
    public class ServiceFinishedEvent
    {
        /// <summary>
        /// Obtiene o establece el servicio que se inicio
        /// </summary>
        public ServiceType Service { get; set; }

        /// <summary>
        /// Obtiene o establece la session en que se termino el servicio
        /// </summary>
        public UserSessionItem AgentSession { get; set; }
    }
}
