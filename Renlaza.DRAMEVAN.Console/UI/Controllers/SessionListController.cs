namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Console.Entities;
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Controlador básico de las vistas Agents y Console
    /// </summary>
    internal abstract class SessionListController : ISessionListController
        , ISubscriber<SessionListUpdated>
        , ISubscriber<SessionItemChanged>
    {
        #region Atributos

        /// <summary>
        /// Administrador de sesiones
        /// </summary>
        protected readonly ISessionManager SessionManager;

        /// <summary>
        /// Configurador de Consola
        /// </summary>
        private readonly IConfigurationManager Configuration;

        #endregion
        
        /// <summary>
        /// Filtro de la búsqueda
        /// </summary>
        public SearchFilter CurrentFilter
        {
            get;
            set;
        }
        
        #region Propiedades

        /// <summary>
        /// Resultado de la última búsqueda
        /// </summary>
        private UserSessionCollection Collection
        {
            get;
            set;
        }

        /// <summary>
        /// T/F, si hay una búsqueda en progreso
        /// </summary>
        private bool InProgress
        {
            get;
            set;
        }

        /// <summary>
        /// Id de la búsqueda
        /// </summary>
        private int SearchId
        {
            get;
            set;
        }

        /// <summary>
        /// Vista controlada
        /// </summary>
        private ISessionListView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de SessionListController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        public SessionListController(ISessionListView view)
        {
            View = view;
            Configuration = ConsoleFactory.Instance.Configuration;
            SessionManager = ConsoleFactory.Instance.SessionManager;
            Collection = new UserSessionCollection();
            Collection.PageSize = Configuration.DefaultPageSize;
            
            // Subscribes under the concrete type's full name, so AgentsController and
            // ConsolesController each receive only the results posted for their own type.
            EventAggregator.Instance.Subscribe(this, GetType().FullName);
        }

        #endregion

        #region ISubscriber<SessionListUpdated> Members

        /// <summary>
        /// Evento generado cada vez que se obtiene un paquete con la lista de sesiones
        /// </summary>
        /// <param name="e">Datos del evento</param>
        public void OnEventHandler(SessionListUpdated e)
        {
            // The counts are set before the page items are added, so the paging values come from
            // the new result.
            Collection.Filtered = e.Result.Count;
            Collection.Total = e.Result.Total;
            View.ClearItems();
            foreach (var session in e.Result.Page)
            {
                Collection.Add(session);
                View.AddItem(session);
            }
            // Page numbers are shown starting at 1: CurrentPage 0 of 3 pages shows "1 of 3". With
            // no pages, both numbers are 0.
            View.UpdateCount(Collection.MaxPages > 0 ? Collection.CurrentPage + 1 : 0, Collection.MaxPages);
            // Clearing the flag lets connected sessions be added live again.
            SetInProgress(false);
        }

        #endregion

        #region ISubscriber<SessionItemChanged> Members

        /// <summary>
        /// Handler del evento SessionItemChanged
        /// </summary>
        /// <param name="e">Datos del evento</param>
        public void OnEventHandler(SessionItemChanged e)
        {
            switch (e.State)
            {
                case Renlaza.DRAMEVAN.Common.Util.CurrentState.Offline:
                    // The session is removed from both the collection and the view, by code.
                    Collection.Remove(e.Session.Code);
                    View.RemoveItem(e.Session.Code);
                    break;

                case Common.Util.CurrentState.Online:
                    // A connected session is added only while no search is pending and the page is
                    // not full. It reaches the view only when Add reports that it was added, so a
                    // session already in the collection is not shown twice.
                    if (!InProgress && Collection.Count < Configuration.DefaultPageSize)
                    {
                        if (Collection.Add(e.Session))
                        {
                            View.AddItem(e.Session);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Cierra una sesión
        /// </summary>
        /// <param name="session">Sesión a cerrar</param>
        public void CloseSession(UserSessionItem session)
        {
            EventAggregator.Instance.Post(new SessionItemActionEvent() { Session = session, Action = SessionItemActionCode.Close });
        }

        /// <summary>
        /// Abre (o maximiza la pestaña) de una sesión
        /// </summary>
        /// <param name="session">Sesión a abrir</param>
        public void OpenSession(UserSessionItem session)
        {
            EventAggregator.Instance.Post(new SessionItemActionEvent() { Session = session, Action = SessionItemActionCode.Show });
        }

        /// <summary>
        /// Busca la primera página de la lista
        /// </summary>
        public void SearchFirstPage()
        {
            // Resets to the first page and takes a new filter from the view. Next and previous
            // keep the current filter.
            Collection.CurrentPage = 0;
            CurrentFilter = View.Filter;
            View.ClearItems();
            StartSearch();
        }

        /// <summary>
        /// Busca la siguiente página de la lista
        /// </summary>
        public void SearchNextPage()
        {
            // Stops at the last page. With MaxPages 0, nothing is searched.
            if (Collection.CurrentPage < Collection.MaxPages - 1)
            {
                Collection.CurrentPage++;
                StartSearch();
            }
        }

        /// <summary>
        /// Busca la página anterior de la lista
        /// </summary>
        public void SearchPreviousPage()
        {
            // Stops at the first page.
            if (Collection.CurrentPage > 0)
            {
                Collection.CurrentPage--;
                StartSearch();
            }
        }

        /// <summary>
        /// Realizar la búsqueda
        /// </summary>
        /// <param name="searchId">Id de la búsqueda</param>
        /// <param name="startIndex">Indice de inicio</param>
        /// <param name="pageSize">Tamaño de página</param>
        protected abstract void MakeSearch(string searchId, int startIndex, int pageSize);

        /// <summary>
        /// Establecer el estado de la búsqueda
        /// </summary>
        /// <param name="value">T/F, la búsqueda está en progreso</param>
        private void SetInProgress(bool value)
        {
            // The flag is kept in the controller and the view together, so the view can block
            // input while a search runs.
            InProgress = value;
            View.InProgress = InProgress;
        }
        
        /// <summary>
        /// Inicia la búsqueda
        /// </summary>
        private void StartSearch()
        {
            // The collection is cleared before the request, so SessionListUpdated fills it with
            // the new page only.
            SetInProgress(true);
            Collection.Clear();
            // SearchId goes up on every search, so each request gets a new id: 1, 2, 3 and so on.
            MakeSearch((++SearchId).ToString(), Collection.StartIndex, Collection.PageSize);
        }

        #endregion
    }
}
