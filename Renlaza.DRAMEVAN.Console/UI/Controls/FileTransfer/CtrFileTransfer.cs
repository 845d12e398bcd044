using System;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Controls.FileTransfer
{
    #region Usings

    using ConfigurationManager = Interfaces.Business.IConfigurationManager;

    #endregion

    /// <summary>
    /// File-transfer service tab: the file-transfer client connects through the gateway to the agent's
    /// service session, and the tab shows its state, the agent's working directory and its transfer tasks.
    /// </summary>
    internal class CtrFileTransfer : UserControl, Interfaces.UI.IServiceView
    {
        private readonly ConfigurationManager Configuration;
        private readonly Controllers.AgentController Controller;
        private readonly BelbeVio.IFTClient Client;
        private Label lblState;
        private Label lblWorkingDir;
        private ProgressBar pbTask;
        private ListBox lstTasks;
        /// <summary>
        /// Makes sure TerminateService is called once, whether CloseService or the client's end of
        /// session comes first.
        /// </summary>
        private bool Terminated { get; set; }

        #region Constructors

        public CtrFileTransfer(Controllers.AgentController controller)
        {
            Controller = controller;
            // Only the manager is kept, and the gateway and proxy values are read when the session
            // starts.
            Configuration = ConsoleFactory.Instance.Configuration;
            InitializeComponent();

            BackColor = Util.StyleTemplate.BackColor;
            // The handlers are attached before any StartSession, so the first events are not lost.
            Client = new BelbeVio.IFTClient();
            Client.OnStartSession += client_OnStartSession;
            Client.OnTerminateSession += client_OnTerminateSession;
            Client.OnGetWorkingDir += client_OnGetWorkingDir;
            Client.OnTaskProgress += client_OnTaskProgress;
            Client.OnTaskComplete += client_OnTaskComplete;
        }

        #endregion

        #region Methods

        public void CloseService()
        {
            // Goes through ControlExt.InvokeAction, so the client's session is ended on the
            // control's thread.
            Util.ControlExt.InvokeAction(this, () =>
            {
                CloseSession();
            });
        }

        public void StartService(string sessionId, string serviceSessionId)
        {
            // Goes through ControlExt.InvokeAction, so the session starts on the control's thread,
            // the thread the client raises its events on.
            Util.ControlExt.InvokeAction(this, () =>
            {
                StartSession(sessionId, serviceSessionId);
            });
        }

        #endregion

        #region Client Events

        // The client raises its events on the thread that started its session, the UI thread.

        private void client_OnStartSession()
        {
            lblState.Text = Properties.Messages.Connected;
            // The agent's working directory arrives through OnGetWorkingDir.
            Client.GetWorkingDir();
        }

        private void client_OnTerminateSession(bool gracefull)
        {
            OnTerminateSession();
        }

        private void client_OnGetWorkingDir(string path)
        {
            lblWorkingDir.Text = path;
        }

        private void client_OnTaskProgress(int taskId, int percent)
        {
            // ProgressBar.Value throws outside 0 to 100, so the value is clamped. For example, 120
            // shows as 100, while the list still records 120%.
            pbTask.Value = Math.Max(0, Math.Min(100, percent));
            lstTasks.Items.Add(string.Format("{0}: {1}%", taskId, percent));
        }

        private void client_OnTaskComplete(int taskId, bool success)
        {
            lstTasks.Items.Add(string.Format("{0}: {1}", taskId, success ? Properties.Messages.NotError : Properties.Messages.Error));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Ends the client's session and the service, once.
        /// </summary>
        private void CloseSession()
        {
            if (!Terminated)
            {
                // Set before the client is told to end, so a terminate event raised by
                // TerminateSession finds it set and does not end the service a second time.
                Terminated = true;
                Client.TerminateSession();
                Controller.TerminateService(Common.Util.ServiceType.FileTransfer);
            }
        }

        /// <summary>
        /// Reached when the client has already ended, so only the service is ended here.
        /// </summary>
        private void OnTerminateSession()
        {
            if (!Terminated)
            {
                Terminated = true;
                Controller.TerminateService(Common.Util.ServiceType.FileTransfer);
            }
        }

        private void StartSession(string sessionId, string serviceSessionId)
        {
            try
            {
                Client.Connection.Host = Configuration.Gateway.Host;
                // The int port is cut to ushort. In an unchecked context 70000 becomes 4464.
                Client.Connection.Port = (ushort)Configuration.Gateway.Port;
                Client.Connection.UseSSL = Configuration.Gateway.EnableSSL;
                Client.Connection.UseProxy = Configuration.Proxy.Enabled;
                Client.Connection.Proxy.Username = Configuration.Proxy.User;
                Client.Connection.Proxy.Password = Configuration.Proxy.Password;
                Client.Connection.Proxy.Host = Configuration.Proxy.Host;
                Client.Connection.Proxy.Port = (ushort)Configuration.Proxy.Port;
                Client.GatewaySession.SessionID = sessionId;
                Client.GatewaySession.ServiceID = serviceSessionId;

                lblState.Text = Properties.Messages.StartConnection;

                // As with the viewer, 1247 is a session already started, which stays as it is; any
                // other failure is reported and ends the service.
                if (!Client.StartSession() && Client.ErrorData.Code != 1247)
                {
                    Util.NotificationService.Warning(this, Client.ErrorData.Description);
                    // Ends the service through the same once-only guard.
                    OnTerminateSession();
                }
            }
            catch (Exception ex)
            {
                // An exception leaves Terminated false, so a later CloseService still ends the
                // session and the service.
                Common.Util.ExceptionHandler.HandleException(ex, Common.Util.PolicyType.RuleRethrow, true);
                Util.NotificationService.Warning(this, ex.Message);
            }
        }

        /// <summary>
        /// WinForms docks the last added control first, so from the top the tab shows the state,
        /// the working directory and the progress bar, and the task list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblState = new Label();
            this.lblWorkingDir = new Label();
            this.pbTask = new ProgressBar();
            this.lstTasks = new ListBox();
            this.SuspendLayout();
            //
            // lblState
            //
            this.lblState.Dock = DockStyle.Top;
            this.lblState.Name = "lblState";
            this.lblState.Height = 24;
            //
            // lblWorkingDir
            //
            this.lblWorkingDir.Dock = DockStyle.Top;
            this.lblWorkingDir.Name = "lblWorkingDir";
            this.lblWorkingDir.Height = 24;
            //
            // pbTask
            //
            this.pbTask.Dock = DockStyle.Top;
            this.pbTask.Name = "pbTask";
            //
            // lstTasks
            //
            this.lstTasks.Dock = DockStyle.Fill;
            this.lstTasks.Name = "lstTasks";
            //
            // CtrFileTransfer
            //
            this.Controls.Add(this.lstTasks);
            this.Controls.Add(this.pbTask);
            this.Controls.Add(this.lblWorkingDir);
            this.Controls.Add(this.lblState);
            this.Name = "CtrFileTransfer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
