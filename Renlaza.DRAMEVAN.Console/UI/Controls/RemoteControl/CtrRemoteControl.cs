/*
 * Hosts a remote desktop viewer inside a user control and ties its session life cycle to an agent
 * controller and a toolbar. The constructor reads audit settings and sets the initial input,
 * full-screen and stretch state. On Load, the viewer's gateway and proxy settings are copied from
 * configuration and the menu check marks are synced. Session start and close arrive through
 * StartService and CloseService, which run on the UI thread. Viewer events then switch the status
 * labels and start the audit or reconnection timers. A termination that is not graceful schedules
 * a restart through the controller, while a graceful one tears the service down through the
 * controller.
 */
using System;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;

namespace Renlaza.DRAMEVAN.Console.UI.Controls.RemoteControl
{
    #region Usings

    using System.Windows.Forms;
    using ConfigurationManager = Interfaces.Business.IConfigurationManager;

    #endregion

    internal partial class CtrRemoteControl : UserControl, Interfaces.UI.IServiceView
    {
        /// <summary>
        /// Supplies the gateway and proxy settings that ConfigureComponent copies into the viewer
        /// connection.
        /// </summary>
        private readonly ConfigurationManager Configuration;
        private readonly Controllers.AgentController Controller;
        /// <summary>
        /// Set once in the constructor from the current session; OnStartSession uses it to decide
        /// whether the audit timer runs.
        /// </summary>
        private bool AuditService { get; set; }
        /// <summary>
        /// Guards CloseSession so the viewer is asked to terminate at most once. Nothing shown here
        /// sets it back to false, so once a session ends, later CloseSession calls do nothing.
        /// </summary>
        private bool Terminated { get; set; }

        #region Viewer Properties

        public bool AllowDesktopResize
        {
            get => Viewer.AllowDesktopResize;
            set => Viewer.AllowDesktopResize = value;
        }

        public TaldeBex.teColorLevel ColorLevel
        {
            get => Viewer.ColorLevel;
            set
            {
                // Checks at most one of the four color menu items; a level outside these four
                // leaves all of them unchecked.
                tsmi8Colors.ToggleState = ToggleStateValue(value == TaldeBex.teColorLevel.teCL_COLOR_8);
                tsmi64Colors.ToggleState = ToggleStateValue(value == TaldeBex.teColorLevel.teCL_COLOR_64);
                tsmi256Colors.ToggleState = ToggleStateValue(value == TaldeBex.teColorLevel.teCL_COLOR_256);
                tsmiFullColor.ToggleState = ToggleStateValue(value == TaldeBex.teColorLevel.teCL_FULL_COLOR);

                Viewer.ColorLevel = value;
                Viewer.Refresh();
            }
        }

        public bool Emulate3ButtonsMouse
        {
            get => Viewer.Emulate3ButtonsMouse;
            set => Viewer.Emulate3ButtonsMouse = value;
        }

        public bool EnableBeep
        {
            get => Viewer.EnableBeep;
            set => Viewer.EnableBeep = value;
        }

        public bool EnableClipboard
        {
            // Reports true only when the viewer both sends and accepts clipboard changes; if only
            // one direction is on, it reads false.
            get => Viewer.SendClipboardChanges && Viewer.AcceptClipboardChanges;
            set
            {
                Viewer.SendClipboardChanges = value;
                Viewer.AcceptClipboardChanges = value;
            }
        }

        public TaldeBex.teEncodeType EncodeType
        {
            get => Viewer.EncodeType;
            set
            {
                Viewer.EncodeType = value;
                Viewer.Refresh();
            }
        }

        public bool RenderCursorLocally
        {
            get => Viewer.RenderCursorLocally;
            set => Viewer.RenderCursorLocally = value;
        }

        /// <summary>
        /// The state is kept in the menu item's check mark rather than a field. When on, pointer
        /// and keyboard events are not sent and the key-sequence items are disabled, so the session
        /// becomes view-only.
        /// </summary>
        public bool VisualMode
        {
            get => Value(tsmiEnableVisualControl.ToggleState);
            set
            {
                tsmiEnableVisualControl.ToggleState = ToggleStateValue(value);
                tsmiSendCtrlAltDel.Enabled = !value;
                tsmiSendCtrlEsc.Enabled = !value;
                Viewer.SendPointerEvents = !value;
                Viewer.SendKeyboardEvents = !value;
            }
        }

        #endregion

        #region Constructors

        public CtrRemoteControl(Controllers.AgentController controller)
        {
            Controller = controller;
            Configuration = ConsoleFactory.Instance.Configuration;
            InitializeComponent();

            BackColor = Util.StyleTemplate.BackColor;
            AuditService = ConsoleFactory.Instance.CurrentSession.IsAudit;
            if (AuditService)
            {
                // Replaces the designer's 1000 ms default with the session's audit period, but
                // only for audit sessions.
                auditTimer.Interval = ConsoleFactory.Instance.CurrentSession.AuditEvery;
            }

            // These calls come after InitializeComponent because they touch the menu items and
            // viewer. The order matters: EnableFullScreen ends by applying FitToWindow, which
            // clears every view-mode check, and the stretch call that follows restores stretch
            // mode and its check.
            EnableInputButton(true);
            EnableFullScreen(false);
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmStretchToFit);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Marshals to the UI thread because the viewer and menu items are touched during shutdown.
        /// </summary>
        public void CloseService()
        {
            Util.ControlExt.InvokeAction(this, () =>
            {
                CloseSession();
            });
        }

        public void StartService(string sessionId, string serviceSessionId)
        {
            Util.ControlExt.InvokeAction(this, () =>
            {
                StartSession(sessionId, serviceSessionId);
            });
        }
        #endregion

        #region Events

        #region Form Controls

        /// <summary>
        /// Runs only while a session is connected and auditing is on. Each tick captures this
        /// control under the viewer's current service id. Failures are reported as a warning rather
        /// than stopping the timer.
        /// </summary>
        private void auditTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                CaptureUserControl.Instance.Shot(this, Viewer.GatewaySession.ServiceID);
            }
            catch (Exception ex)
            {
                Common.Util.ExceptionHandler.HandleException(ex, Common.Util.PolicyType.RuleRethrow, true);
                Util.NotificationService.Warning(this, ex.Message);
            }
        }

        /// <summary>
        /// Both command bar buttons toggle the same state, read from the full-screen menu item, so
        /// they cannot drift apart.
        /// </summary>
        private void btnContrac_Click(object sender, EventArgs e)
        {
            ToggleFullScreen();
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            ToggleFullScreen();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// The command bar layout is adjusted here and not in the designer code. The connection
        /// settings are applied last.
        /// </summary>
        private void CtrRemoteControl_Load(object sender, EventArgs e)
        {
            commandBarStripElement1.StretchHorizontally = true;
            commandBarStripElement1.Grip.Visibility = ElementVisibility.Hidden;
            commandBarStripElement1.OverflowButton.Visibility = ElementVisibility.Collapsed;

            btnRefresh.StretchHorizontally = true;
            btnRefresh.Alignment = ContentAlignment.MiddleRight;
            btnRefresh.MaxSize = new Size(26, 26);

            btnExpand.Alignment = ContentAlignment.MiddleRight;
            btnExpand.MaxSize = new Size(26, 26);

            ConfigureComponent();
        }

        private void reconnectionTimer_Tick(object sender, EventArgs e)
        {
            // The timer stops before asking for a restart, so each dropped connection produces a
            // single restart request. A later non-graceful termination starts it again.
            reconnectionTimer.Stop();
            Controller.StartService(Common.Util.ServiceType.RemoteControl);
        }

        #endregion


        #region Options

        private void tsmi256Colors_Click(object sender, EventArgs e)
        {
            ColorLevel = TaldeBex.teColorLevel.teCL_COLOR_256;
        }

        private void tsmi64Colors_Click(object sender, EventArgs e)
        {
            ColorLevel = TaldeBex.teColorLevel.teCL_COLOR_64;
        }

        private void tsmi8Colors_Click(object sender, EventArgs e)
        {
            ColorLevel = TaldeBex.teColorLevel.teCL_COLOR_8;
        }

        private void tsmiClose_Click(object sender, EventArgs e)
        {
            CloseSession();
        }

        private void tsmiConfiguration_Click(object sender, EventArgs e)
        {
            FrmConfigRemoteControl config = new FrmConfigRemoteControl(this);
            config.ShowDialog();
        }

        private void tsmiEnableInputOutput_Click(object sender, EventArgs e)
        {
            // Input is enabled whenever the item reads Off at click time and disabled when it
            // reads On. This matches the constructor, which enables input while the item starts
            // unchecked.
            EnableInputButton(tsmiEnableInputOutput.ToggleState == ToggleState.Off);
        }

        /// <summary>
        /// The VisualMode setter already sets the check mark; reading VisualMode back yields the
        /// new value.
        /// </summary>
        private void tsmiEnableVisualControl_Click(object sender, EventArgs e)
        {
            VisualMode = !VisualMode;
            tsmiEnableVisualControl.ToggleState = ToggleStateValue(VisualMode);
        }

        private void tsmiFullColor_Click(object sender, EventArgs e)
        {
            ColorLevel = TaldeBex.teColorLevel.teCL_FULL_COLOR;
        }

        private void tsmiFullScreen_Click(object sender, EventArgs e)
        {
            ToggleFullScreen();
        }

        private void tsmiRefresh_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void tsmiSendCtrlAltDel_Click(object sender, EventArgs e)
        {
            Viewer.SendKeySecuence(TaldeBex.teKeySecuence.teKeyCtrlAltDel);
        }

        private void tsmiSendCtrlEsc_Click(object sender, EventArgs e)
        {
            Viewer.SendKeySecuence(TaldeBex.teKeySecuence.teKeyCtrlEsc);
        }

        #endregion

        #region View

        private void tsmiViewRealSizeMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmRealSize);
        }

        private void tsmiViewStretchMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmStretchToFit);
        }

        private void tsmiView50PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent50);
        }

        private void tsmiView75PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent75);
        }

        private void tsmiView100PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent100);
        }

        private void tsmiView125PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent125);
        }

        private void tsmiView150PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent150);
        }

        private void tsmiView175PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent175);
        }

        private void tsmiView200PercentageMode_Click(object sender, EventArgs e)
        {
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmPercent200);
        }

        #endregion

        #region Viewer Controls

        void viewer_OnStartSession(object sender, EventArgs e)
        {
            Util.ControlExt.InvokeAction(this, () =>
            {
                OnStartSession();
            });
        }

        void viewer_OnTerminateSession(object sender, AxTaldeBex._IIRFBViewerEvents_OnTerminateSessionEvent e)
        {
            Util.ControlExt.InvokeAction(this, () =>
            {
                // A non-graceful end is treated as a dropped connection: the status shows
                // Connecting and a restart is scheduled. A graceful end releases the service.
                if (!e.gracefull)
                {
                    OnReconnectSession();
                }
                else
                {
                    OnTerminateSession();
                }
            });
        }

        #endregion

        #endregion

        #region Private IMethod

        /// <summary>
        /// Setting Terminated before calling the viewer means a second call, or a call after
        /// OnTerminateSession has run, does nothing.
        /// </summary>
        public void CloseSession()
        {
            if (!Terminated)
            {
                Terminated = true;
                Viewer.TerminateSession();
                OnTerminateSession();
            }
        }

        /// <summary>
        /// Any exception is reported and shown as a warning, so a bad setting does not stop the
        /// control from loading.
        /// </summary>
        private void ConfigureComponent()
        { 
            try
            {
                //Connection Settings
                Viewer.Connection.Host = Configuration.Gateway.Host;
                // The casts to ushort do not range-check. In an unchecked context a port of 70000
                // becomes 4464 (70000 − 65536).
                Viewer.Connection.Port = (ushort)Configuration.Gateway.Port;
                Viewer.Connection.UseSSL = Configuration.Gateway.EnableSSL;
                Viewer.Connection.UseProxy = Configuration.Proxy.Enabled;
                Viewer.Connection.Proxy.Username = Configuration.Proxy.User;
                Viewer.Connection.Proxy.Password = Configuration.Proxy.Password;
                Viewer.Connection.Proxy.Host = Configuration.Proxy.Host;
                Viewer.Connection.Proxy.Port = (ushort)Configuration.Proxy.Port;

                //Set Options Toolbar values
                ColorLevel = Viewer.ColorLevel;
                // Writing the viewer's own values back through these properties syncs the color
                // check marks and refreshes the viewer without changing its settings.
                EncodeType = Viewer.EncodeType;
                VisualMode = false;
            }
            catch (Exception ex)
            {
                Common.Util.ExceptionHandler.HandleException(ex, Common.Util.PolicyType.RuleRethrow, true);
                Util.NotificationService.Warning(this, ex.Message);
            }
        }

        /// <summary>
        /// The menu check mark is the stored full-screen state that ToggleFullScreen reads. The
        /// expand button shows the contract icon while maximized and the expand icon otherwise.
        /// </summary>
        private void EnableFullScreen(bool enable)
        {
            tsmiFullScreen.ToggleState = ToggleStateValue(enable);
            if (enable)
            {
                btnExpand.Image = Properties.Resources.ic_contraer;
                Controller.Maximize();
            }
            else
            {
                btnExpand.Image = Properties.Resources.ic_expandir;
                Controller.Restore();
            }
            // FitToWindow matches none of the view-mode items, so every view-mode check is cleared
            // after each full-screen change.
            UpdateViewerWindowMode(TaldeBex.teWindowMode.tewmFitToWindow);
        }

        /// <summary>
        /// The menu text names the action the next click would take: "disable" while input is on,
        /// "enable" while it is off.
        /// </summary>
        private void EnableInputButton(bool enable)
        {
            if (enable)
            {
                tsmiEnableInputOutput.Text = Properties.Messages.tsmiDisableInput;
            }
            else
            {
                tsmiEnableInputOutput.Text = Properties.Messages.tsmiEnableinput;
            }
            Controller.EnableInput(enable);
        }

        /// <summary>
        /// Shows Connecting again and waits one reconnection interval (5000 ms in the designer)
        /// before reconnectionTimer_Tick requests a new start.
        /// </summary>
        private void OnReconnectSession()
        {
            SetState(SessionState.Connecting);
            reconnectionTimer.Start();
        }

        /// <summary>
        /// Auditing starts only now, so no screenshot is taken before the viewer reports a live
        /// session.
        /// </summary>
        private void OnStartSession()
        {
            SetState(SessionState.Connected);
            auditTimer.Enabled = AuditService;
        }

        private void OnTerminateSession()
        {
            // The audit and reconnection timers are stopped first so that no screenshot and no
            // restart is attempted for a session that has ended.
            auditTimer.Enabled = false;
            reconnectionTimer.Enabled = false;

            if (!Terminated)
            {
                Terminated = true;
            }

            // Leaving full screen restores the host window through the controller before the
            // service is released.
            EnableFullScreen(false);

            Controller.TerminateService(Common.Util.ServiceType.RemoteControl);
        }

        private void RefreshView()
        {
            Viewer.Refresh();
        }

        /// <summary>
        /// With two states, exactly one of the two status labels is visible at a time.
        /// </summary>
        private void SetState(SessionState sessionStatus)
        {
            statusConnecting.Visible = sessionStatus == SessionState.Connecting;
            statusConnected.Visible = sessionStatus == SessionState.Connected;
        }

        /// <summary>
        /// Both ids are set before StartSession because the viewer uses them to join the gateway
        /// session. The audit timer later reads the service id back.
        /// </summary>
        private void StartSession(string sessionId, string serviceSessionId)
        {
            try
            {
                Viewer.GatewaySession.SessionID = sessionId;
                Viewer.GatewaySession.ServiceID = serviceSessionId;

                SetState(SessionState.Connecting);

                // A false return means the start failed. The status stays Connecting until the
                // viewer raises a start or terminate event.
                if (!Viewer.StartSession())
                {
                    // A failure with the client category and code 1247 produces no warning and no
                    // teardown. Any other failure shows the viewer's error text and releases the
                    // service.
                    if (Viewer.ErrorData.Category != TaldeBex.teErrorCategoryType.tecatVNCClient
                        || Viewer.ErrorData.Code != 1247)
                    {
                        Util.NotificationService.Warning(this, Viewer.ErrorData.Description);
                        OnTerminateSession();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Util.ExceptionHandler.HandleException(ex, Common.Util.PolicyType.RuleRethrow, true);
                Util.NotificationService.Warning(this, ex.Message);
            }
        }

        /// <summary>
        /// Reads the current state from the menu check mark and asks for the opposite. Starting
        /// from Off, one click maximizes and the next restores.
        /// </summary>
        private void ToggleFullScreen()
        {
            bool value = Value(tsmiFullScreen.ToggleState);
            EnableFullScreen(!value);
        }

        private ToggleState ToggleStateValue(bool value)
        {
            return value ? ToggleState.On : ToggleState.Off;
        }

        /// <summary>
        /// Applies the mode and checks only the matching item. Modes without an item, such as
        /// FitToWindow, leave all of them unchecked.
        /// </summary>
        private void UpdateViewerWindowMode(TaldeBex.teWindowMode winMode)
        {
            Viewer.WindowMode = winMode;

            tsmiStretchMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmStretchToFit);
            tsmiRealSizeMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmRealSize);
            tsmi50PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent50);
            tsmi75PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent75);
            tsmi100PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent100);
            tsmi125PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent125);
            tsmi150PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent150);
            tsmi175PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent175);
            tsmi200PercentMode.ToggleState = ToggleStateValue(winMode == TaldeBex.teWindowMode.tewmPercent200);
        }

        /// <summary>
        /// Only On counts as true; Off and any indeterminate state read as false.
        /// </summary>
        private bool Value(ToggleState state)
        {
            return state == ToggleState.On;
        }

        #endregion

        #region State
        /// <summary>
        /// Drives which status label SetState shows; there is no disconnected value, and
        /// OnTerminateSession does not call SetState.
        /// </summary>
        private enum SessionState
        {
            Connecting,
            Connected
        }
        #endregion
    }
}
