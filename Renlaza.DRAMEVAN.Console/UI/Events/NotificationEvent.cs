namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento que indica una notificacion
    /// </summary>
    public class NotificationEvent
    {
        /// <summary>
        /// Obtiene o establece los datos asociados a la notificacion
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de notificacion
        /// </summary>
        public NotificationTypes NotificationType { get; set; }
    }
}
