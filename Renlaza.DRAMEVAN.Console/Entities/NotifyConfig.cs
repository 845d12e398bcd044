/*
 * Holds on/off switches for event notifications: which events notify (new agents or specialists,
 * chats with either, service requests) and whether sound and visual notification are enabled.
 */
namespace Renlaza.DRAMEVAN.Console.Entities
{
    /// <summary>
    /// Determina la configuración de las notificaciones por eventos
    /// </summary>
    class NotifyConfig
    {
        public bool ChatAgent
        {
            get;
            set;
        }

        public bool ChatSpecialist
        {
            get;
            set;
        }

        public bool EnableSound
        {
            get;
            set;
        }

        public bool EnableVisual
        {
            get;
            set;
        }

        public bool NewAgent
        {
            get;
            set;
        }

        public bool NewSpecialist
        {
            get;
            set;
        }

        public bool RequestService
        {
            get;
            set;
        }
    }
}
