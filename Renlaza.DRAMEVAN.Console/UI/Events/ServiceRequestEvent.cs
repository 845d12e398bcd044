using Renlaza.DRAMEVAN.Common.Entities;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento generado cuando el agente solicita un servicio diferente al actual
    /// </summary>
    public class ServiceRequestEvent
    {
        /// <summary>
        /// Obtiene o establece el servicio que se iniciara
        /// </summary>
        public Common.Util.ServiceType Service { get; set; }

        /// <summary>
        /// Obtiene o establece la session del servicio
        /// </summary>
        public UserSessionItem Session { get; set; }
    }
}
