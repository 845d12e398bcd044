namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;

    /// <summary>
    /// Controlador básico de la vista AgentsView
    /// </summary>
    internal class AgentsController : SessionListController
    {
        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de AgentsController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        public AgentsController(ISessionListView view) : base(view)
        {
        }

        #endregion

        #region Metodos
        
        /// <summary>
        /// Obtener la lista de clientes
        /// </summary>
        /// <param name="searchId">Id de búsqueda</param>
        /// <param name="startIndex">Índice inicial</param>
        /// <param name="pageSize">Tamaño de página</param>
        protected override void MakeSearch(string searchId, int startIndex, int pageSize)
        {
            // CurrentFilter must already be set by SearchFirstPage before any page search. Client
            // results arrive as SessionListUpdated under this type's name.
            SessionManager.GetAgentList(searchId, CurrentFilter.Search, CurrentFilter.Column, CurrentFilter.Direction, startIndex, pageSize);
        }

        #endregion
    }
}
