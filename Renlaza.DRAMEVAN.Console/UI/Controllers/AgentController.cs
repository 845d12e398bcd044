namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Common.Util;
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Events;
    using Entities;
    using System.Collections.Concurrent;

    /// <summary>
    /// Controlador de la vista AgentView
    /// </summary>
    internal class AgentController : ISubscriber<ServiceResponseEvent>
        , ISubscriber<ServiceFinishedEvent>
        , ISubscriber<ServiceRequestEvent>
        , ISubscriber<SessionItemChanged>
        , ISubscriber<NotificationEvent>
    {
        #region Atributos

        /// <summary>
        /// Administrador de sesiones
        /// </summary>
        private readonly ISessionManager SessionManager;

        #endregion

        #region Propiedades

        /// <summary>
        /// Contraseña de la sesión
        /// </summary>
        private string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Colección de códigos de sesión de servicios
        /// </summary>
        private ConcurrentDictionary<int, string> ServiceSessionValues
        {
            get;
            set;
        }

        /// <summary>
        /// Sesión actual del agente
        /// </summary>
        private UserSessionItem Session
        {
            get;
            set;
        }

        /// <summary>
        /// Vista controlada
        /// </summary>
        private IAgentView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de AgentController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        /// <param name="session">Elemento de sesión</param>
        public AgentController(IAgentView view, UserSessionItem session)
        {
            View = view;
            Session = session;
            SessionManager = ConsoleFactory.Instance.SessionManager;
            // Keyed by the integer value of ServiceType. Each value is the service session code
            // that is sent again when that service is restarted.
            ServiceSessionValues = new ConcurrentDictionary<int, string>();
            // Subscribes under the client's session code, so only events posted for this session
            // reach the handlers below.
            EventAggregator.Instance.Subscribe(this, session.Code);
        }

        #endregion

        #region ISubscriber<ServiceResponseEvent> Members

        /// <summary>
        /// Maneja el evento ServiceResponseEvent
        /// Se genera cuando se recibe la respuesta a la actividad StartService
        /// </summary>
        /// <param name="e">Datos de los argumentos del evento</param>
        public void OnEventHandler(ServiceResponseEvent e)
        {
            // On failure the cached password is cleared, so the next StartService asks the view
            // for it again. TryAdd keeps any code already stored for the service and only adds a
            // null entry when none exists.
            if (e.ErrorCode != ErrorCodes.NoError)
            {
                ServiceSessionValues.TryAdd((int)e.Service, null);
                Password = null;
            }
            else
            {
                // On success the newest code replaces any earlier one for the service. A
                // notification without a session code then announces the started service to every
                // listener.
                ServiceSessionValues.AddOrUpdate((int)e.Service, e.ServiceSessionCode, (key, oldValue) => e.ServiceSessionCode);
                EventAggregator.Instance.Post(new NotificationEvent()
                {
                    NotificationType = NotificationTypes.ServiceStarted,
                    Data = new Entities.ActiveServiceInfo()
                    {
                        AgentSession = Session,
                        ServiceType = e.Service
                    }
                });
            }

            // The view is told in both outcomes, and only after the cache and password have been
            // updated.
            View.StartServiceResponse(e);
        }

        #endregion

        #region ISubscriber<ServiceFinishedEvent> Members

        /// <summary>
        /// Maneja el evento ServiceFinishedEvent
        /// Se genera cuando se recibe la actividad ServiceFinishedEvent
        /// </summary>
        /// <param name="e">Datos de los argumentos del evento</param>
        public void OnEventHandler(ServiceFinishedEvent e)
        {
            // Posted without a session code, so controllers subscribed without one, such as
            // ConsoleController, can drop the service from their list.
            View.ServiceFinished(e);
            EventAggregator.Instance.Post(new NotificationEvent()
            {
                NotificationType = NotificationTypes.ServiceFinished,
                Data = new Entities.ActiveServiceInfo()
                {
                    AgentSession = Session,
                    ServiceType = e.Service
                }
            });
        }

        #endregion

        #region ISubscriber<ServiceRequestEvent> Members

        /// <summary>
        /// Maneja el evento ServiceRequestEvent
        /// Se genera cuando se recibe la actividad ServiceRequestEvent
        /// </summary>
        /// <param name="e">Datos de los argumentos del evento</param>
        public void OnEventHandler(ServiceRequestEvent e)
        {
            View.ServiceRequest(e);
        }

        #endregion

        #region ISubscriber<SessionItemChanged> Members

        /// <summary>
        /// Cambio del estado de la sesión
        /// </summary>
        /// <param name="e">Datos de los argumentos del evento</param>
        public void OnEventHandler(SessionItemChanged e)
        {
            View.State = e.State;
        }

        #endregion

        #region ISubscriber<NotificationEvent> Members

        /// <summary>
        /// Manejador del evento NotificationEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(NotificationEvent e)
        {
            // Only chat notifications are handled. For this type, Data must be a UserSessionItem
            // or the cast throws.
            if (e.NotificationType == NotificationTypes.ChatMessage)
            {
                View.NotifyChat((UserSessionItem)e.Data);
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Cierra la vista
        /// </summary>
        public void Close()
        {
            EventAggregator.Instance.Post(new SessionItemActionEvent(){ Session = Session, Action = SessionItemActionCode.Close });            
        }

        /// <summary>
        /// Habilitar o deshabilitar el teclado y el mouse del cliente
        /// </summary>
        /// <param name="enable"></param>
        public void EnableInput(bool enable)
        {
            SessionManager.EnableInput(Session.Code, enable);
        }

        /// <summary>
        /// Maximiza la pestaña
        /// </summary>
        public void Maximize()
        {
            EventAggregator.Instance.Post(new SessionItemActionEvent() { Session = Session, Action = SessionItemActionCode.Maximize });
        }

        /// <summary>
        /// Restaura la pestaña
        /// </summary>
        public void Restore()
        {
            EventAggregator.Instance.Post(new SessionItemActionEvent() { Session = Session, Action = SessionItemActionCode.Restore });
        }

        /// <summary>
        /// Inicia un servicio
        /// </summary>
        /// <param name="service">Tipo de servicio</param>
        /// <returns>T/F si se inició el servicio</returns>
        public bool StartService(ServiceType service)
        {
            // The view is asked for the password only when none is cached. It stays cached until a
            // failed service response clears it.
            if (string.IsNullOrEmpty(Password))
            {
                Password = View.Password;
            }

            // With an empty password no request is sent and false is returned.
            var started = !string.IsNullOrEmpty(Password);
            if (started)
            {
                string serviceSessionCode;
                // For a service never started, TryGetValue leaves the code null, and null is what
                // the first start sends.
                ServiceSessionValues.TryGetValue((int)service, out serviceSessionCode);
                SessionManager.StartService(service, Session.Code, serviceSessionCode, Password);
            }

            return started;
        }

        /// <summary>
        /// Finaliza un servicio
        /// </summary>
        /// <param name="service">Tipo de servicio</param>
        public void TerminateService(ServiceType service)
        {
            // Posted under this session's code, so this controller's own ServiceFinishedEvent
            // handler receives it, updates the view and sends the notification.
            EventAggregator.Instance.Post(new ServiceFinishedEvent()
            {
                AgentSession = Session,
                Service = service
            }, Session.Code);
        }

        #endregion
    }
}
