using Renlaza.DRAMEVAN.Console.Properties;
using Renlaza.DRAMEVAN.Console.UI.Util;
using System;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Console.UI.Events;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    /// <summary>
    /// Clase que implementa el formulario de mensaje de solicitud de soporte remoto.
    /// </summary>
    public partial class FrmIncomingConnection : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Creates a new instance of the FrmIncomingConnection class with the específied request service.
        /// </summary>
        /// <param name="info">The service information to created the form instance.</param>
        public FrmIncomingConnection(ServiceRequestEvent info)
        {            
            // Must run first: it creates txtMessage and pbServiceType, which the next two lines
            // write to.
            InitializeComponent();
            FormatText(info);
            // Overrides the designer's default RemoteIco picture, so the icon always matches the
            // requested service.
            pbServiceType.Image = SessionResources.GetServiceImage(info.Service);
        }
        
        /// <summary>
        /// Formatea el texto que va a ser mostrado por solicitud de servicio.
        /// </summary>
        /// <param name="info">Parámetros de la solicitud de servicio.</param>
        private void FormatText(ServiceRequestEvent info)
        {
            // Messages.IncomingConnection receives session name as {0}, session code as {1} and
            // the service's display text as {2}.
            txtMessage.Text = string.Format(Messages.IncomingConnection, info.Session.Name, info.Session.Code, MessageCode.GetString(info.Service));
        }

        /// <summary>
        /// Formatea el texto que va a ser mostrado por la solicitud de transferencia.
        /// </summary>
        /// <param name="info">Parámetros de la transferencia.</param>
        private void FormatText(TransferRequestEvent info)
        {
            txtMessage.Text = string.Format(Messages.IncomingConnection, info.Session.Name, info.Session.Code, MessageCode.GetString(info.Service));
        }

        /// <summary>
        /// Inicializa las propiedades del formulario.
        /// </summary>
        private void FrmIncomingConnection_Load(object sender, EventArgs e)
        {
            // Runs on first show, after the constructor has filled in the text and image.
            FormExt.FormIcon(this);
        }
    }
}
