namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;

    /// <summary>
    /// Controlador de la vista SessionIdView
    /// </summary>
    internal class SessionIdController
    {
        #region Propiedades

        /// <summary>
        /// Vista controlada
        /// </summary>
        private ISessionIdView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de SessionIdController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        public SessionIdController(ISessionIdView view)
        {
            View = view;
            // The session is assigned once, when the controller is built, so the view shows the
            // session that is current at that moment.
            View.Session = ConsoleFactory.Instance.CurrentSession;
        }

        #endregion
    }
}
