namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Console.Entities;
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Controlador de la vista ConsoleView
    /// </summary>
    internal class ConsoleController : ISubscriber<SessionItemChanged>
        , ISubscriber<ServiceResponseEvent>
        , ISubscriber<NotificationEvent>
        , ISubscriber<InventoryEvent>
    {
        #region Atributos

        /// <summary>
        /// Administrador de sesiones
        /// </summary>
        private readonly ISessionManager SessionManager;

        #endregion

        #region Propiedades

        /// <summary>
        /// Elemento de sesión del controlador
        /// </summary>
        private UserSessionItem Session
        {
            get;
            set;
        }

        /// <summary>
        /// Vista controlada
        /// </summary>
        private IConsoleView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de ConsoleController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        /// <param name="session">Elemento de sesión</param>
        public ConsoleController(IConsoleView view, UserSessionItem session)
        {
            View = view;
            Session = session;
            SessionManager = ConsoleFactory.Instance.SessionManager;
            // Subscribes twice: under the session code, and without one, because service
            // notifications are posted without a code.
            EventAggregator.Instance.Subscribe(this, session.Code);
            EventAggregator.Instance.Subscribe(this);
        }

        #endregion

        #region ISubscriber<SessionItemChanged> Members

        /// <summary>
        /// Manejador del evento SessionItemChanged
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(SessionItemChanged e)
        {
            // The subscription without a code also brings state changes of other sessions, and
            // only this session's state is shown.
            if (e.Session.Code == Session.Code)
            {
                View.State = e.State;
            }
        }

        #endregion

        #region ISubscriber<NotificationEvent> Members

        /// <summary>
        /// Manejador del evento NotificationEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(NotificationEvent e)
        {
            // Only remote control services are listed. Other service types and other data are
            // ignored.
            if (e.Data is ActiveServiceInfo)
            {
                var data = e.Data as ActiveServiceInfo;
                if (data != null && data.ServiceType == Renlaza.DRAMEVAN.Common.Util.ServiceType.RemoteControl)
                {
                    switch (e.NotificationType)
                    {
                        case NotificationTypes.ServiceStarted:
                            View.Add(data);
                            break;

                        case NotificationTypes.ServiceFinished:
                            View.Remove(data);
                            break;
                    }
                }
            }
        }

        #endregion

        #region ISubscriber<ServiceResponseEvent> Members

        /// <summary>
        /// Manejador de evento ServiceResponseEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(ServiceResponseEvent e)
        {
            View.TransferServiceResponse(e);
        }

        #endregion

        #region ISubscriber<InventoryEvent> Members

        /// <summary>
        /// Manejador de evento InventoryEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(InventoryEvent e)
        {
            // The cast requires every InventoryEvent reaching this controller to carry a
            // SpecialistInformation.
            View.Information = (SpecialistInformation)e.Inventory;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene la información del especialista
        /// </summary>
        public void GetInformation()
        {
            SessionManager.GetSpecialistInformation(Session.Code);
        }

        /// <summary>
        /// Carga la colección de servicios
        /// </summary>
        public void Load()
        {
            // Load adds the remote control services that are already active, as NotificationEvent
            // lists them. Later starts and finishes arrive through NotificationEvent.
            foreach (var service in ConsoleFactory.Instance.CurrentSession.ActiveServices)
            {
                if (service.ServiceType == Renlaza.DRAMEVAN.Common.Util.ServiceType.RemoteControl)
                {
                    View.Add(service);
                }
            }
        }

        /// <summary>
        /// Transferir un servicio
        /// </summary>
        /// <param name="service">Servicio a transferir</param>
        public void TransferService(ActiveServiceInfo service)
        {
            // Moves the service from the client session that holds it to this controller's
            // session. The result arrives as a ServiceResponseEvent.
            SessionManager.TransferService(service.ServiceType, service.AgentSession, Session);
        }

        #endregion
    }
}
