using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Controls.FileTransfer;
using Renlaza.DRAMEVAN.Console.UI.Controls.RemoteControl;
using Renlaza.DRAMEVAN.Console.UI.Dialogs;
using Renlaza.DRAMEVAN.Console.UI.Events;
using Renlaza.DRAMEVAN.Console.UI.Util;

using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    /// <summary>
    /// Control para administracion del agente 
    /// </summary>
    public partial class CtrAgentSession : UserControl, IAgentView
    {
        public CtrAgentSession()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it uses designer-created fields. It
            // replaces the designer's StripButtons value of None with All.
            InitializeSessionTool();
        }

        //Inicializa controles de la consola
        private void InitializeSessionTool()
        {
            ((RadPageViewStripElement)pageMgrService.ViewElement).ShowItemCloseButton = true;
            (pageMgrService.ViewElement as RadPageViewStripElement).StripButtons = StripViewButtons.All;
            // The inventory tab cannot be closed by the user. Service tabs keep the close button,
            // and closing one raises PageRemoved, which ends its service.
            pageMgrService.HideCloseButton(pageInventory);
            // Permite desacoplar ventana de chat
            this.toolChat.AllowedDockState = AllowedDockState.Floating | AllowedDockState.Docked | AllowedDockState.AutoHide;
        }

        /// <summary>
        /// Obtiene o establece el controlador
        /// </summary>
        private AgentController Controller { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de servicio
        /// </summary>
        private ServiceType ServiceType { get; set; }

        #region Propiedades

        /// <summary>
        /// Obtiene la clave de acceso
        /// </summary>
        public string Password
        {
            get
            {
                // The dialog is shown through InvokeAction so it runs on the control's thread. The
                // result is null when the user cancels.
                return (string)this.InvokeAction(new Func<string>(() =>
                {
                    return GetPassword(ServiceType);
                }));
            }
        }

        /// <summary>
        /// Establece el estado actual del usuario y de la sesion
        /// </summary>
        public CurrentState State
        {
            set
            {
                this.InvokeAction(new Action(() =>
                {
                    SetEnableState(value);
                }));
            }
        }

        #endregion Propiedades

        #region Metodos
        

        /// <summary>
        /// Cierra los servicios de control remoto y transferencia de archivos 
        /// </summary>
        public void CloseAgent()
        {
            this.InvokeAction(new Action(() =>
             {
                 OnCloseAgent();
             }));
        }

        /// <summary>
        /// Muestra notificacion al usuario de nuevo mensaje en el chat
        /// </summary>
        /// <param name="session">Sesions del agente</param>
        public void NotifyChat(UserSessionItem session)
        {
            // The new-message icon is set only while the chat window is floating. In the docked or
            // auto-hide states it is left as is.
            if (this.toolChat.DockState == DockState.Floating)
            {
                ((TabPanel)this.toolChat).Image = Properties.Resources.NewMessage;
            }
        }

        /// <summary>
        /// Finaliza el servicio 
        /// </summary>
        /// <param name="info"></param>
        public void ServiceFinished(ServiceFinishedEvent info)
        {
            this.InvokeAction(new Action(() =>
            {
                OnServiceFinished(info.Service);
            }));
        }

        /// <summary>
        /// Inicia un servicio para el agente
        /// </summary>
        /// <param name="info">Informacion del servicio a iniciar</param>
        public void ServiceRequest(ServiceRequestEvent info)
        {
            this.InvokeAction(new Action(() =>
            {
                InitService(info.Service);
            }));
        }

        /// <summary>
        /// Response ante el inicio de un servicio permitiendo habilitar o mostrar un mensaje de falla
        /// </summary>
        /// <param name="info">Informacion de la respuesta</param>
        public void StartServiceResponse(ServiceResponseEvent info)
        {
            this.InvokeAction(new Action(() =>
            {
                switch (info.Service)
                {
                    // The button is re-enabled for both success and failure, so the technician can
                    // retry.
                    case ServiceType.RemoteControl:
                        this.btnRemoteControl.Enabled = true;
                        break;
                    case ServiceType.FileTransfer:
                        this.btnFileTransfer.Enabled = true;
                        break;
                }
                // A tab is opened only on success. On failure, only the button state changes.
                if (info.ErrorCode == ErrorCodes.NoError)
                {
                    OnServiceStarted(info.Service, info.ConsoleSessionCode, info.ServiceSessionCode);
                }
            }));
        }

        /// <summary>
        /// Envia un requerimiento para iniciar el servicio de transferencia de archivos
        /// </summary>
        private void btnFileTransfer_Click(object sender, EventArgs e)
        {
            // The Enabled check ignores clicks while a request for this service is still pending.
            if (this.btnFileTransfer.Enabled)
            {
                InitService(ServiceType.FileTransfer);
            }
        }

        /// <summary>
        /// Envia un requerimiento al agente para iniciar el servicio de control remoto
        /// </summary>
        private void btnRemoteControl_Click(object sender, EventArgs e)
        {
            if (this.btnRemoteControl.Enabled)
            {
                InitService(ServiceType.RemoteControl);
            }
        }

        /// <summary>
        /// Inicia configuracion de Dock
        /// </summary>
        private void CtrAgentSession_Load(object sender, EventArgs e)
        {
            InitiateDock();
        }

        /// <summary>
        /// Permite mostrar el dock de la aplicación cuando la ventana es 
        /// minimizada.
        /// </summary>
        /// <param name="sender">Control sender</param>
        /// <param name="e">Eventos.</param>
        private void dock_AutoHideWindowDisplaying(object sender, AutoHideWindowDisplayingEventArgs e)
        {
            // A window shown from auto-hide has its image cleared.
            e.NewWindow.Image = null;
        }

        /// <summary>
        /// Finaliza servicio
        /// </summary>
        private void pageMgrService_PageRemoved(object sender, RadPageViewEventArgs e)
        {
            if (e.Page.Tag != null)
            {
                // Only service pages carry a Tag, because the designer sets none on pageInventory.
                // A service page's first control is the one added in CreateServicePage.
                if (e.Page.Controls[0] is IServiceView)
                {
                    (e.Page.Controls[0] as IServiceView).CloseService();
                }
            }
        }

        public void FullScreen(bool enable)
        {
            // Full screen removes all padding. Otherwise the page view gets 10 on the left and
            // right and 20 at the bottom, and the container gets 5 on every side.
            pageMgrService.RootElement.Padding = enable ? new Padding(0, 0, 0, 0) : new Padding(10, 0, 10, 20);
            this.documentContainer1.Padding = enable ? new Padding(0, 0, 0, 0) : new Padding(5);
        }

        #endregion Methods

        /// <summary>
        /// Inicializa la sesion
        /// </summary>
        public void Initialize(UserSessionItem session)
        {
            this.Tag = session;
            // Initialize must run before any service request, because InitService and
            // OnServiceStarted use Controller.
            Controller = new AgentController(this, session);
            this.crtInventory1.Controller = new InventoryController(this.crtInventory1, session);
            this.ctrChat1.Controller = new ChatController(this.ctrChat1, session);
        }

        /// <summary>
        /// Inicializa el foco sobre el chat
        /// </summary>
        public void SetFocus()
        {
            this.ctrChat1.SetFocus();
        }

        #region Procesos internos

        /// <summary>
        /// Crea una pagina de tipo servicio
        /// </summary>
        /// <param name="control"></param>
        /// <param name="service"></param>
        private void CreateServicePage(Control control, ServiceType service)
        {
            // Every value other than RemoteControl gets the file-transfer caption.
            string serviceName = service == ServiceType.RemoteControl ? Properties.Messages.RemoteControl : Properties.Messages.FileTransfer;
            this.InvokeAction(new Action(() =>
            {
                // The control name follows the service, such as "RemoteControl".
                control.Name = service.ToString();
                control.Dock = DockStyle.Fill;
                RadPageViewPage newPage = new RadPageViewPage();
                // Crea la pagina nueva
                newPage.Tag = service;
                newPage.Text = serviceName;
                newPage.Controls.Add(control);
                this.pageMgrService.Pages.Add(newPage);
            }));
        }

        /// <summary>
        /// Busca una pagina que contenga el control de servicio
        /// </summary>
        /// <param name="service">Servicio a buscar</param>
        private RadPageViewPage FindServicePage(ServiceType service)
        {
            // Pages with no Tag are skipped. Any page with a non-null Tag must hold a ServiceType,
            // or the unboxing cast throws.
            return this.pageMgrService.Pages.FirstOrDefault(x => x.Tag != null && (ServiceType)x.Tag == service);
        }

        /// <summary>
        /// Obtiene la clave de acceso
        /// </summary>
        /// <param name="type">Tipo de pagina</param>
        /// <returns>Clave</returns>
        private string GetPassword(ServiceType type)
        {
            string result = null;
            using (FrmPassword frm = new FrmPassword(type))
            {
                // Any result other than OK leaves result null.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    result = frm.Password;
                }
            }
            return result;
        }

        /// <summary>
        /// Inicia el Dock de la aplicación
        /// </summary>
        private void InitiateDock()
        {
            // Turning off the tool context menu limits the chat window to the dock states set in
            // InitializeSessionTool.
            this.dock.GetService<ContextMenuService>().AllowToolContextMenu = false;
            // The chat tool window is made active when the control loads.
            this.dock.ActivateWindow(this.toolChat);
        }

        /// <summary>
        /// Inicializa un servicio
        /// </summary>
        /// <param name="service">Servicio</param>
        private void InitService(ServiceType service)
        {
            // If a tab for this service already exists, it is selected and no new request is sent.
            if (ShowServicePage(service) == null)
            {
                // Password reads this value, so the dialog matches the service that was last
                // requested.
                ServiceType = service;
                // The button stays disabled only while a request is pending. StartServiceResponse
                // re-enables it whatever the error code is.
                if (Controller.StartService(service))
                {
                    switch (service)
                    {
                        case ServiceType.RemoteControl:
                            this.btnRemoteControl.Enabled = false;
                            break;
                        case ServiceType.FileTransfer:
                            this.btnFileTransfer.Enabled = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Cierra todos los servicios
        /// </summary>
        private void OnCloseAgent()
        {
            pageMgrService.Pages.Clear();
        }

        /// <summary>
        /// Finaliza servicio
        /// </summary>
        /// <param name="service"></param>
        private void OnServiceFinished(ServiceType service)
        {
            RadPageViewPage page = FindServicePage(service);
            if (page != null)
            {
                pageMgrService.Pages.Remove(page);
            }
        }

        /// <summary>
        /// Inicia servicio
        /// </summary>
        /// <param name="service"></param>
        /// <param name="sessionCode"></param>
        /// <param name="serviceSessionCode"></param>
        private void OnServiceStarted(ServiceType service, string sessionCode, string serviceSessionCode)
        {
            // An existing tab is reused and restarted with the new session codes, not duplicated.
            IServiceView view = ShowServicePage(service);
            if (view == null)
            {
                Control control = null;
                // Service types other than these two leave control null, so no page is created.
                switch (service)
                {
                    case ServiceType.RemoteControl:
                        control = new CtrRemoteControl(Controller);
                        break;
                    case ServiceType.FileTransfer:
                        control = new CtrFileTransfer(Controller);
                        break;
                }
                if (control != null)
                {
                    // Configurar pagina
                    CreateServicePage(control, service);
                    // The page is looked up again to obtain the view through the same path used
                    // for existing tabs.
                    view = ShowServicePage(service);
                }
            }
            if (view != null)
            {
                view.StartService(sessionCode, serviceSessionCode);
            }
        }

        /// <summary>
        /// Establece el estado de habilitado de panel de opciones
        /// </summary>
        private void SetEnableState(CurrentState state)
        {
            // Only Online enables the inventory and the option panel holding both service
            // buttons. Every other state disables them, and the chat receives the state unchanged.
            bool enable = state == CurrentState.Online;
            this.crtInventory1.Enabled = enable;
            this.plOptions.Enabled = enable;
            this.ctrChat1.State = state;
        }

        /// <summary>
        /// Muestra u oculta un panel del servicio
        /// </summary>
        /// <param name="service">Servicio a mostrar</param>
        private IServiceView ShowServicePage(ServiceType service)
        {
            IServiceView view = null;
            RadPageViewPage page = FindServicePage(service);
            if (page != null)
            {
                // The control added to a service page must implement IServiceView, or this cast
                // throws InvalidCastException.
                view = (IServiceView)page.Controls[0];
                pageMgrService.SelectedPage = page;
            }
            return view;
        }

        #endregion
    }
}
