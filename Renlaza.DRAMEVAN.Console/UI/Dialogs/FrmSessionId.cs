using System;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Util;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    /// <summary>
    /// Estrutura del formulario de identificacion de sesión
    /// </summary>
    internal partial class FrmSessionId : Telerik.WinControls.UI.RadForm, ISessionIdView
    {
        public FrmSessionId()
        {
            InitializeComponent();
            // The controller receives the view only after its controls have been created.
            Controller = new SessionIdController(this);
        }

        #region Properties

        /// <summary>
        /// Formato del mensaje que se despliega en el asunto del email.
        /// </summary>
        private static string MailInfo => "mailto:?subject=Renlaza Virtual Support&body={0}";

        /// <summary>
        /// Controlador de la ventana del Id de la sesión.
        /// </summary>
        internal SessionIdController Controller { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Establece la información inicial en la cual se muestran los datos del id de sesion.
        /// (Nombre del equipo, codigo o id de sesion)
        /// </summary>
        public CurrentSessionInfo Session
        {
            set
            {
                // Creamos el mensaje
                var message = new System.Text.StringBuilder();
                // The links block fills placeholder {3} of MailBoxCaption.
                message.AppendLine();
                message.AppendLine("Windows: ");
                // AgentUrlFormat takes the OS type as {0}, the agent's client code, and the company
                // code as {1}.
                message.AppendFormat(value.AgentUrlFormat, (int)ClientCode.Windows, value.CompanyCode);
                // AppendFormat adds no line break, so each link needs its own AppendLine.
                message.AppendLine();
                message.AppendLine();
                message.AppendLine("Linux: ");
                message.AppendFormat(value.AgentUrlFormat, (int)ClientCode.Linux,
                    value.CompanyCode);
                message.AppendLine();
                message.AppendLine();
                message.AppendLine("Mac: ");
                message.AppendFormat(value.AgentUrlFormat, (int)ClientCode.Mac,
                    value.CompanyCode);
                message.AppendLine();

                // Establecemos el mensaje completo
                txtMessage.Text = string.Format(Properties.Messages.MailBoxCaption, value.FullName, value.SessionItem.Name, value.SessionItem.Code, message.ToString());
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Botón para copiar la información del servidor en el ClipBoard
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws if the text box is empty.
            System.Windows.Forms.Clipboard.SetText(txtMessage.Text);
            // Both buttons close with Cancel, so the caller cannot tell which action ran.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Enviar el mensaje del Id de sesión al mailBox, con los datos por defecto configurados en el cliente.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Escaping keeps line breaks, spaces and ampersands in the text from splitting the
            // mailto body.
            var message = Uri.EscapeDataString(txtMessage.Text);
            FormExt.StartProcess(string.Format(MailInfo, message));
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Evento que ocurre cuando se carga la ventana
        /// </summary>
        private void FrmSessionId_Load(object sender, EventArgs e)
        {
            this.FormIcon();
        }

        #endregion
    }
}
