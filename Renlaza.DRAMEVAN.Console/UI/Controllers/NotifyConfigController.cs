namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;

    /// <summary>
    /// Controlador de la vista NotifyConfigView
    /// </summary>
    internal class NotifyConfigController
    {
        #region Propiedades

        /// <summary>
        /// Configurador de Consola
        /// </summary>
        private IConfigurationManager Configuration
        {
            get;
            set;
        }

        /// <summary>
        /// Vista controlada
        /// </summary>
        private INotifyConfigView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de NotifyConfigController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        public NotifyConfigController(INotifyConfigView view)
        {
            View = view;
            Configuration = ConsoleFactory.Instance.Configuration;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Carga la vista
        /// </summary>
        public void Load()
        {
            // Copies the stored setting into the view. Edits stay in the view until Save.
            View.Notify = Configuration.Notify;
        }

        /// <summary>
        /// Guardar los cambios realizados en la vista
        /// </summary>
        public void Save()
        {
            // The view value is written and then stored at once. Unlike the connection settings,
            // no change notification is posted.
            Configuration.Notify = View.Notify;
            Configuration.Save();            
        }

        #endregion
    }
}
