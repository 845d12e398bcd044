using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Console.Entities;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento que indica que se acualizó una seesión
    /// </summary>
    public class ChatMessageEvent
    {
        /// <summary>
        /// Obtiene o establece el mensaje emitido
        /// </summary>
        public MessageInfo Message { get; set; }

        /// <summary>
        /// Obtiene o establece la sesion a la que fue emitido
        /// </summary>
        public UserSessionItem Session { get; set; }
    }
}
