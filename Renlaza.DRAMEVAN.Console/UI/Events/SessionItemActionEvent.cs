using Renlaza.DRAMEVAN.Common.Entities;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento que representa el cambio en el individuo
    /// </summary>
    public class SessionItemActionEvent
    {
        /// <summary>
        /// Obtiene o establece la accion solicitada
        /// </summary>
        public SessionItemActionCode Action { get; set; }
        /// <summary>
        /// Obtiene o establece la sesion que cambió
        /// </summary>
        public UserSessionItem Session { get; set; }
    }
}
