using Renlaza.DRAMEVAN.Common.Util;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Respuesta enviada por el agent a una solicitud del servicio en consola.
    /// </summary>
    public class ServiceResponseEvent
    {
        /// <summary>
        /// Gets or sets the agent session code.
        /// </summary>
        /// <value>
        /// <c>AgentSessionCode</c>  is the agent session code.
        /// </value>
        public string AgentSessionCode { get; set; }

        /// <summary>
        /// Obtiene o establece el codigo de sesion del especialista.
        /// </summary>
        public string ConsoleSessionCode { get; set; }

        /// <summary>
        /// Gets or sets the Error code.
        /// </summary>
        /// <value>
        /// <c>ErrorCode</c>  is the Error code.
        /// </value>
        public ErrorCodes ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the Service type.
        /// </summary>
        /// <value>
        /// <c>Service</c>  is the Service type.
        /// </value>
        public ServiceType Service { get; set; }

        /// <summary>
        /// Gets or sets the Service session.
        /// </summary>
        /// <value>
        /// <c>ServiceSessionCode</c>  is the Service session.
        /// </value>
        public string ServiceSessionCode { get; set; }
    }
}
