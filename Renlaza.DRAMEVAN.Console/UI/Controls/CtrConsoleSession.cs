using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.Properties;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Events;
using Renlaza.DRAMEVAN.Console.UI.Util;
using Telerik.WinControls.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    internal partial class CtrConsoleSession : UserControl, IConsoleView
    {
        #region Propiedades
        private ConsoleController Controller { get; set; }
        #endregion

        #region Propiedades del Interfaz
        /// <summary>
        /// Obtiene o establece la información del specialista
        /// </summary>
        public SpecialistInformation Information
        {
            set
            {
                this.InvokeAction(() =>
                {
                    SetInformation(value);
                });
            }
        }

        /// <summary>
        /// Obtiene o establece el estado actual
        /// </summary>
        public CurrentState State
        {
            set
            {
                this.InvokeAction(() =>
                {
                    SetEnableState(value);
                });
            }
        }
        #endregion
        #region Constructores
        public CtrConsoleSession()
        {
            InitializeComponent();
        }
        #endregion

        #region Métodos del Interfaz
        /// <summary>
        /// Agrega un elemento a la lista de sessiones
        /// </summary>
        /// <param name="item">Item que representa la session</param>
        public void Add(ActiveServiceInfo item)
        {
            this.InvokeAction(() =>
            {
                // A second Add for an agent code already in the list is ignored, so each agent
                // appears once.
                if (FindItem(item) == null)
                    SessionListControl.Items.Add(this.BindItem(item));
            });
        }

        /// <summary>
        /// Quita un elemento de la lista de sessiones
        /// </summary>
        /// <param name="item">Item que representa la session</param>
        public void Remove(ActiveServiceInfo item)
        {
            this.InvokeAction(() =>
            {
                var find = FindItem(item);
                if (find != null) SessionListControl.Items.Remove(find);
            });
        }

        /// <summary>
        /// Notifica la respuesta del servicio de tranferencia de archivos
        /// </summary>
        /// <param name="e">Evento lanzado con la respuesta del servicio de tranferencia</param>
        public void TransferServiceResponse(ServiceResponseEvent e)
        {
            this.InvokeAction(() =>
            {
                btnFileTransfer.Enabled = true;
            });
        }
        #endregion

        #region Métodos de UI
        /// <summary>
        /// Evento generado por el botón de envío de archivos
        /// </summary>
        private void btnFileTransfer_Click(object sender, EventArgs e)
        {
            if (this.SessionListControl.SelectedItem != null)
            {
                // Every item's Tag is an ActiveServiceInfo set by BindItem, so the cast yields the
                // selected agent's service.
                var serviceInfo = this.SessionListControl.SelectedItem.Tag as ActiveServiceInfo;
                // The button stays disabled until TransferServiceResponse re-enables it. This
                // blocks a second request while one is pending. Any response, whatever its result,
                // turns it back on.
                this.btnFileTransfer.Enabled = false;
                this.Controller.TransferService(serviceInfo);
            }
            else
            {
                // No agent is selected, so the operator is warned and no transfer is requested.
                NotificationService.Warning(this, Messages.YouMustSelectAgent);
            }
        }

        private void CtrConsoleSession_Load(object sender, EventArgs e)
        {
            // Controller is only set by Initialize. If Load fires before Initialize, nothing is
            // loaded and the specialist information is never requested.
            if (Controller != null) {
                Controller.Load();
                Controller.GetInformation();
            }
        }

        /// <summary>
        /// Permite establecer los datos que utilizará el componente
        /// </summary>
        /// <param name="session">Information de la session</param>
        public void Initialize(UserSessionItem session)
        {
            this.Tag = session;
            // Call Initialize before the control loads, or Load finds no controller.
            this.Controller = new ConsoleController(this, session);
            this.ctrChat1.Controller = new ChatController(this.ctrChat1, session);
        }
        
        /// <summary>
        /// Se encarga de colocarle el foco a la pestaña de chat
        /// </summary>
        public void SetFocus()
        {
            this.ctrChat1.SetFocus();
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Enlaza un item a la lista de seccion
        /// </summary>
        /// <param name="service">Servicio a enlazar</param>
        /// <returns>Elemento creado</returns>
        private RadListDataItem BindItem(ActiveServiceInfo service)
        {
            // The first line shows the agent name in bold accent colour and the second shows the
            // code in grey italics. Both are indented by three non-breaking spaces.
            string template = "<html><b><span style=\"color:#00BBD6\">&nbsp;&nbsp;&nbsp;{0}</span></b><br><i><span style=\"color:#666666\">&nbsp;&nbsp;&nbsp;{1}</span>";
            return new RadListDataItem()
            {
                Value = service,
                Text = string.Format(template, service.AgentSession.Name, service.AgentSession.Code),
                Tag = service,
                Height = 60
            };
        }

        /// <summary>
        /// Busca la lista un item en la lista
        /// </summary>
        /// <param name="item">Item a buscar</param>
        /// <returns>elemento encontrado</returns>
        private RadListDataItem FindItem(ActiveServiceInfo item)
        {
            // Items match on AgentSession.Code, not on reference. A new ActiveServiceInfo instance
            // for an agent already listed is treated as the same entry. The cast assumes every
            // item was built by BindItem.
            return SessionListControl.Items.Where(x => ((ActiveServiceInfo)x.Tag).AgentSession.Code == item.AgentSession.Code)
                                           .FirstOrDefault();
        }

        /// <summary>
        /// Establece la habilitación de controles con base a un estado actual
        /// </summary>
        /// <param name="state">Estado de las de las sessiones</param>
        private void SetEnableState(CurrentState state)
        {
            // Only Online enables the specialist panel. It contains the agent list and the
            // transfer button, so every other state disables both. The chat receives the raw state
            // and applies its own rule.
            var enable = state == CurrentState.Online;

            this.plSpecialist.Enabled = enable;
            this.ctrChat1.State = state;
        }

        /// <summary>
        /// Establece la información publicada por el agente
        /// </summary>
        /// <param name="info">information a mostrar</param>
        private void SetInformation(SpecialistInformation info)
        {
            this.txtName.Text = info.FullName;
            this.txtMail.Text = info.Mail;
            // "g" formats with the current culture as short date plus short time, without seconds.
            this.txtLastConnection.Text = info.LastConnection.ToString("g");
        }
        #endregion

        #region Documentación
        /*No se requiere documentación ya que el control sólo llena datos y respnde a eventos del formulario
         y a eventos nativos del control no hay lógica ni de negocio ni de presentación simplementela logica de pintado de información
         para los controles del usuario
         */
        #endregion
    }
}
