using System;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.Properties;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Controls;
using Renlaza.DRAMEVAN.Console.UI.Events;
using Renlaza.DRAMEVAN.Console.UI.Util;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    /// <summary>
    /// Ventana principal: listas de agentes y consolas, una pestaña por sesión abierta y el menú
    /// </summary>
    internal partial class FrmMain : RadForm, IConnectionView, ISessionView, INotificationView
    {
        #region Propiedades

        /// <summary>
        /// Controlador de la sesion
        /// </summary>
        private SessionController Controller { get; set; }

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la ventana principal
        /// </summary>
        /// <param name="controller">Controlador de la sesion</param>
        public FrmMain(SessionController controller)
        {
            this.InitializeComponent();
            this.Controller = controller;
            // The lists search on Load, so their controllers are set before the form is shown.
            this.ctrAgents.Controller = new AgentsController(this.ctrAgents);
            this.ctrConsoles.Controller = new ConsolesController(this.ctrConsoles);
        }

        #endregion

        #region IConnectionView

        /// <summary>
        /// Cierra la alerta de llamada activa en caso de existir una
        /// </summary>
        /// <param name="agentId">Identificador del agente</param>
        public void CloseCurrentWarning(string agentId)
        {
            this.InvokeAction(() =>
            {
                if (!RadMessageBox.Instance.IsDisposed)
                {
                    ((RadForm)RadMessageBox.Instance).Close();
                }
            });
        }

        /// <summary>
        /// Cierra la ventana principal
        /// </summary>
        /// <param name="restart">Indicador de reinicio: vuelve a mostrar el login</param>
        public void CloseView(bool restart)
        {
            this.InvokeAction(() =>
            {
                this.DialogResult = restart ? DialogResult.Retry : DialogResult.Cancel;
                this.Close();
            });
        }

        /// <summary>
        /// Habilita o inhabilita las listas y las sesiones
        /// </summary>
        /// <param name="enable">Habilitar o Deshabilitar los controles</param>
        public void EnableForm(bool enable)
        {
            this.InvokeAction(() =>
            {
                this.UseWaitCursor = !enable;
                this.splitContainer.Enabled = enable;
            });
        }

        /// <summary>
        /// Mostrar error asociado al código indicado
        /// </summary>
        /// <param name="code">Código del error</param>
        /// <param name="parameters">Parámetros de personalización del error</param>
        public void ShowError(ErrorCodes code, params object[] parameters)
        {
            this.InvokeAction(() => { NotificationService.Error(this, string.Format(MessageCode.GetString(code), parameters)); });
        }

        /// <summary>
        /// Mostrar la alerta de llamada activa
        /// </summary>
        /// <param name="agentId">Identificador del agente</param>
        /// <param name="code">Código del error</param>
        public void ShowWarning(string agentId, ErrorCodes code)
        {
            this.InvokeAction(() =>
            {
                RadMessageBox.Instance.ShowInTaskbar = false;
                RadMessageBox.SetThemeName("DefaultTheme");
                RadMessageBox.Show(this, Environment.NewLine + MessageCode.GetString(code), Messages.DRAMEVAN, MessageBoxButtons.OK, Resources.ic_advertencia);
            });
        }

        /// <summary>
        /// Mostrar la advertencia asociada al código indicado
        /// </summary>
        /// <param name="code">Código del error</param>
        /// <param name="parameters">Parámetros de personalización del error</param>
        public void ShowWarning(ErrorCodes code, params object[] parameters)
        {
            this.InvokeAction(() => { NotificationService.Warning(this, string.Format(MessageCode.GetString(code), parameters)); });
        }

        /// <summary>
        /// Muestra el usuario de la sesión actual en el título
        /// </summary>
        /// <param name="session">Información de sesión actual</param>
        public void UpdateCurrentSession(CurrentSessionInfo session)
        {
            this.InvokeAction(() => { this.Text = Messages.DRAMEVAN + " - " + session.FullName; });
        }

        /// <summary>
        /// Muestra el estado de la conexión; tras una reconexión vuelve a iniciar la sesión
        /// </summary>
        /// <param name="state">Estado de sesión actual</param>
        public void UpdateState(SessionStateCodes state)
        {
            this.InvokeAction(() =>
            {
                switch (state)
                {
                    case SessionStateCodes.Disconnected:
                        this.lblState.Text = Messages.offline;
                        break;

                    case SessionStateCodes.Connecting:
                        this.lblState.Text = Messages.StartConnection;
                        break;

                    case SessionStateCodes.ReadyToLogin:
                        // Posted, so the controller finishes this state change before signing in
                        // again with the saved credentials.
                        this.BeginInvoke(new Action(this.Controller.Login));
                        break;

                    case SessionStateCodes.Authenticating:
                        this.lblState.Text = Messages.RequestSpecialistSignIn;
                        break;

                    case SessionStateCodes.Authenticated:
                        this.lblState.Text = Messages.online;
                        break;
                }
            });
        }

        /// <summary>
        /// Actualiza la información de las versiones
        /// </summary>
        /// <param name="version">Información de las versiones</param>
        public void UpdateVersion(VersionInfo version)
        {
            // no hace nada, la versión se muestra en el formulario About
        }

        #endregion

        #region ISessionView

        /// <summary>
        /// Pregunta al usuario si acepta la solicitud de servicio
        /// </summary>
        /// <param name="request">Solicitud de servicio o de transferencia</param>
        /// <returns>true si el usuario la acepta</returns>
        public bool AcceptServiceRequest(ServiceRequestEvent request)
        {
            // Called on the reader's thread, which waits for the answer.
            return (bool)(this.InvokeAction(new Func<bool>(() =>
            {
                using (FrmIncomingConnection frmIncoming = new FrmIncomingConnection(request))
                {
                    return frmIncoming.ShowDialog(this) == DialogResult.Yes;
                }
            })) ?? false);
        }

        /// <summary>
        /// Notifica un mensaje de chat recibido
        /// </summary>
        /// <param name="session">Sesión que envió el mensaje</param>
        public void NotifyChat(UserSessionItem session)
        {
            NotifyConfig notify = ConsoleFactory.Instance.Configuration.Notify;
            this.Notify(session.SoftClientCode == ClientCode.Console ? notify.ChatSpecialist : notify.ChatAgent, Resources.chat, string.Format(Messages.ChatSay, session.Name));
        }

        /// <summary>
        /// Notifica una solicitud de conexión
        /// </summary>
        /// <param name="session">Sesión que solicita la conexión</param>
        public void RequestConnection(UserSessionItem session)
        {
            this.Notify(ConsoleFactory.Instance.Configuration.Notify.RequestService, Resources.RemoteIco, session.Name + " (" + session.Code + ")");
        }

        /// <summary>
        /// Abre, muestra, cierra, maximiza o restaura la pestaña de una sesión
        /// </summary>
        /// <param name="e">Acción y sesión</param>
        public void SessionItemAction(SessionItemActionEvent e)
        {
            // Invoke waits, so an opened tab exists, with its controllers, when this returns.
            this.InvokeAction(() =>
            {
                RadPageViewPage page = this.pvSessions.Pages.FirstOrDefault(p => p.Name == e.Session.Code);
                switch (e.Action)
                {
                    case SessionItemActionCode.Open:
                    case SessionItemActionCode.Show:
                        page = page ?? this.AddSession(e.Session);
                        this.pvSessions.SelectedPage = page ?? this.pvSessions.SelectedPage;
                        break;

                    case SessionItemActionCode.Close:
                        if (page != null)
                        {
                            this.pvSessions.Pages.Remove(page);
                        }

                        break;

                    case SessionItemActionCode.Maximize:
                    case SessionItemActionCode.Restore:
                        bool maximize = e.Action == SessionItemActionCode.Maximize;
                        this.splitContainer.Panel1Collapsed = maximize;
                        this.radMenu1.Visible = !maximize;
                        this.WindowState = maximize ? FormWindowState.Maximized : FormWindowState.Normal;
                        this.FullScreenAgentSession(page?.Controls[0], maximize);
                        break;
                }
            });
        }

        #endregion

        #region INotificationView

        /// <summary>
        /// Notifica que una sesión se desconectó
        /// </summary>
        /// <param name="session">Sesión desconectada</param>
        public void NotifySessionOffline(UserSessionItem session)
        {
            this.Notify(this.NotifyNew(session), SessionResources.GetSessionImageForNotify(session.SoftClientCode, false), session.Name + " (" + session.Code + ") " + Messages.offline);
        }

        /// <summary>
        /// Notifica que una sesión se conectó
        /// </summary>
        /// <param name="session">Sesión conectada</param>
        public void NotifySessionOnline(UserSessionItem session)
        {
            this.Notify(this.NotifyNew(session), SessionResources.GetSessionImageForNotify(session.SoftClientCode, true), session.Name + " (" + session.Code + ") " + Messages.online);
        }

        /// <summary>
        /// Notifica que otra consola aceptó el servicio transferido
        /// </summary>
        /// <param name="specialistCode">Consola que lo aceptó</param>
        /// <param name="agentCode">Agente del servicio</param>
        /// <param name="service">Servicio transferido</param>
        public void NotifyTransferAccept(string specialistCode, string agentCode, ServiceType service)
        {
            this.Notify(ConsoleFactory.Instance.Configuration.Notify.RequestService, SessionResources.GetServiceImage(service), MessageCode.GetString(service) + ": " + agentCode + " > " + specialistCode);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Cierra la vista de la sesión cuya pestaña se quitó
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void pvSessions_PageRemoved(object sender, RadPageViewEventArgs e)
        {
            this.CloseAgentSession(e.Page.Controls[0]);
            e.Page.Dispose();
        }

        private void rmiAbout_Click(object sender, EventArgs e)
        {
            this.ShowAbout();
        }

        private void rmiChangePassword_Click(object sender, EventArgs e)
        {
            using (FrmSpecialistPassword frmPassword = new FrmSpecialistPassword())
            {
                frmPassword.ShowDialog(this);
            }
        }

        private void rmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rmiFeedback_Click(object sender, EventArgs e)
        {
            this.SendFeedback();
        }

        private void rmiLogFiles_Click(object sender, EventArgs e)
        {
            this.ShowLogs();
        }

        private void rmiNotify_Click(object sender, EventArgs e)
        {
            this.ShowNotifyConfig();
        }

        private void rmiOnlineHelper_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        private void rmiSessionId_Click(object sender, EventArgs e)
        {
            using (FrmSessionId frmSessionId = new FrmSessionId())
            {
                frmSessionId.ShowDialog(this);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Crea la pestaña de una sesión: CtrConsoleSession para una consola, CtrAgentSession para un agente
        /// </summary>
        /// <param name="session">Sesión a abrir</param>
        /// <returns>La pestaña, o null si no se pudo crear la vista</returns>
        private RadPageViewPage AddSession(UserSessionItem session)
        {
            Control view = null;
            if (session.SoftClientCode == ClientCode.Console)
            {
                CtrConsoleSession console = new CtrConsoleSession();
                console.Initialize(session);
                view = console;
            }
            else
            {
                this.CreateAgentSession(session, ref view);
            }

            if (view == null)
            {
                return null;
            }

            view.Dock = DockStyle.Fill;
            RadPageViewPage page = new RadPageViewPage { Name = session.Code, Text = session.Name };
            page.Controls.Add(view);
            this.pvSessions.Pages.Add(page);
            return page;
        }

        /// <summary>
        /// Muestra una notificación si la configuración la elige
        /// </summary>
        /// <param name="enabled">Tipo de notificación elegido en la configuración</param>
        /// <param name="image">Imagen de la notificación</param>
        /// <param name="text">Texto de la notificación</param>
        private void Notify(bool enabled, Image image, string text)
        {
            NotifyConfig notify = ConsoleFactory.Instance.Configuration.Notify;
            if (enabled && notify.EnableVisual)
            {
                this.InvokeAction(() =>
                {
                    this.lblNotify.Image = image;
                    this.lblNotify.Text = text;
                });

                if (notify.EnableSound)
                {
                    SystemSounds.Asterisk.Play();
                }
            }
        }

        /// <summary>
        /// Indica si la configuración notifica las conexiones de este tipo de sesión
        /// </summary>
        /// <param name="session">Sesión</param>
        private bool NotifyNew(UserSessionItem session)
        {
            NotifyConfig notify = ConsoleFactory.Instance.Configuration.Notify;
            return session.SoftClientCode == ClientCode.Console ? notify.NewSpecialist : notify.NewAgent;
        }

        /// <summary>
        /// Crea la vista de un agente (FrmMain.Agents.cs)
        /// </summary>
        partial void CreateAgentSession(UserSessionItem session, ref Control view);

        /// <summary>
        /// Cierra la vista de un agente (FrmMain.Agents.cs)
        /// </summary>
        partial void CloseAgentSession(Control view);

        /// <summary>
        /// Pone la vista de un agente en pantalla completa o la restaura (FrmMain.Agents.cs)
        /// </summary>
        partial void FullScreenAgentSession(Control view, bool enable);

        #endregion
    }
}
