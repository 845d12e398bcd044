using Renlaza.DRAMEVAN.Common.Entities;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento que indica que se actualizó la lista de sesiones.
    /// </summary>
    public class SessionListUpdated
    {
        /// <summary>
        /// Obtiene o establece el resultado de la búsqueda.
        /// </summary>
        public SearchResult<UserSessionItem> Result { get; set; }
    }
}
