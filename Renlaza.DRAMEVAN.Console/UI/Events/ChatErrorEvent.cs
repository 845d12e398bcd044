using Renlaza.DRAMEVAN.Common.Util;

namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento que indica que ocurrio un error en el la sesion de chat
    /// </summary>
    public class ChatErrorEvent
    {
        /// <summary>
        /// Obtiene o establece el codigo de error
        /// </summary>
        public ErrorCodes ErrorCode { get; set; }

        /// <summary>
        /// Obtiene o establece el codigo de sesion
        /// </summary>
        public string SessionCode { get; set; }
    }
}
