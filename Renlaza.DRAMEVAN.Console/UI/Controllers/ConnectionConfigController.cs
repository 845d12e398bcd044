namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Controlador de la vista ConnectionConfigView
    /// </summary>
    internal class ConnectionConfigController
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
        private IConnectionConfigView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor        

        /// <summary>
        /// Inicializa una nueva instancia de ConnectionConfigController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        public ConnectionConfigController(IConnectionConfigView view)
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
            // Load copies the stored values into the view. Edits stay in the view until Save.
            View.Gateway = Configuration.Gateway;
            View.Proxy = Configuration.Proxy;
        }

        /// <summary>
        /// Guardar los cambios realizados en la vista
        /// </summary>
        public void Save()
        {
            // Both values are written before Save, so they are stored together.
            Configuration.Gateway = View.Gateway;
            Configuration.Proxy = View.Proxy;
            Configuration.Save();
            // Posted after saving, so listeners that read the configuration see the new gateway
            // and proxy.
            EventAggregator.Instance.Post(new NotificationEvent() { NotificationType = NotificationTypes.ConnectionConfigChange });            
        }

        #endregion
    }
}
