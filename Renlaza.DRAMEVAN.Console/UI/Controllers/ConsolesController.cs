namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;

    /// <summary>
    /// Controlador básico de la vista ConsolesView
    /// </summary>
    internal class ConsolesController : SessionListController
    {
        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de ConsolesController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        public ConsolesController(ISessionListView view) : base(view)
        {
        }

        #endregion

        #region Metodos
        
        /// <summary>
        /// Obtener la lista de especialistas
        /// </summary>
        /// <param name="searchId">Id de búsqueda</param>
        /// <param name="startIndex">Índice inicial</param>
        /// <param name="pageSize">Tamaño de página</param>
        protected override void MakeSearch(string searchId, int startIndex, int pageSize)
        {
            // CurrentFilter must already be set by SearchFirstPage before any page search.
            // Specialist results arrive as SessionListUpdated under this type's name.
            SessionManager.GetConsoleList(searchId, CurrentFilter.Search, CurrentFilter.Column, CurrentFilter.Direction, startIndex, pageSize);
        }

        #endregion
    }
}
