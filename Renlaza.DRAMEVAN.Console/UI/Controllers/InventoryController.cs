namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Events;
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// Controlador de la vista InventoryView
    /// </summary>
    internal class InventoryController : ISubscriber<InventoryEvent>
    {
        #region Atributos

        /// <summary>
        /// Administrador de sesiones
        /// </summary>
        private readonly ISessionManager SessionService;

        #endregion
        
        /// <summary>
        /// Elemento de sesión de la máquina cliente
        /// </summary>
        internal UserSessionItem Session
        {
            get;
            set;
        }

        #region Propiedades
        
        /// <summary>
        /// modelo de datos de la vista
        /// </summary>
        private AgentInventory Model
        {
            get;
            set;
        }

        /// <summary>
        /// Vista controlada
        /// </summary>
        private IInventoryView View
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Inicializa una nueva instancia de InventoryController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        /// <param name="session">Sessión del cliente</param>
        public InventoryController(IInventoryView view, UserSessionItem session)
        {
            View = view;
            Session = session;
            SessionService = ConsoleFactory.Instance.SessionManager;
            // Only inventory events posted under this client's session code arrive here.
            EventAggregator.Instance.Subscribe(this, session.Code);
        }

        #region ISubscriber<InventoryEvent> Members

        /// <summary>
        /// Manejador del evento InventoryEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(InventoryEvent e)
        {
            // The cast requires the event to carry an AgentInventory. The session code is passed
            // on so the view can tell which client the data belongs to.
            View.LoadInventory(e.SessionCode, (AgentInventory)e.Inventory);
        }

        #endregion

        /// <summary>
        /// Obtiene el inventario de la máquina cliente
        /// </summary>
        public void GetInventory()
        {
            // This only sends the request. The answer arrives later through OnEventHandler, not as
            // a return value.
            SessionService.GetInventory(Session.Code);
        }
    }
}
