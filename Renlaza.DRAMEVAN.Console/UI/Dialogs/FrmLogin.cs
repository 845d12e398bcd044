/*
 * Runs the login dialog of the console. It acts as the connection view for a SessionController:
 * the Load event starts the connection, and the controller then pushes state changes, warnings and
 * errors back through the public interface methods. Each of those calls wraps its control updates
 * in InvokeAction. The form ends with one of three DialogResult values: OK once the state reaches
 * Authenticated, Retry when CloseView asks for a restart, and Cancel for the Cancel button, the
 * Exit menu or CloseView without restart.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.Properties;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Util;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    /// <summary>
    /// Implements IConnectionView so the controller can drive this login window without knowing
    /// about its controls.
    /// </summary>
    internal class FrmLogin : RadForm, IConnectionView
    {
        /// <summary>
        /// Información de la aplicación mostrada en el pie del formulario
        /// </summary>
        public ApplicationInfo ApplicationData
        {
            // The property is write-only. Each assignment rebuilds the footer text, and value must
            // not be null because value.Version is read.
            set
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(Messages.CopyrightV2);
                builder.AppendLine();
                builder.AppendFormat("     " + Messages.Version, value.Version);
                txtConsoleVersion.Text = builder.ToString();
            }
        }

        /// <summary>
        /// Controlador de la sesion
        /// </summary>
        private SessionController Controller { get; set; }

        /// <summary>
        /// Constructor del formulario de Login
        /// </summary>
        public FrmLogin(SessionController controller)
        {
            // InitializeComponent must run first because the ApplicationData setter writes to
            // txtConsoleVersion, which is created there.
            this.InitializeComponent();
            this.ApplicationData = ConsoleFactory.Instance.Application;
            // Controller is only used later, in the Load and Click handlers, so assigning it after
            // the footer is set is enough.
            this.Controller = controller;
        }

        /// <summary>
        /// Cierra la alerta de llamada activa en caso de existir una
        /// </summary>
        /// <param name="agentId">Identificador del agente</param>
        public void CloseCurrentWarning(string agentId)
        {
            this.InvokeAction(() =>
            {
                // Closes the shared RadMessageBox instance opened by ShowWarning(agentId, code),
                // unless that instance has already been disposed.
                if (!RadMessageBox.Instance.IsDisposed)
                {
                    ((RadForm)RadMessageBox.Instance).Close();
                }
            });
        }

        /// <summary>
        /// Cierra la ventana de login
        /// </summary>
        /// <param name="restart">Indicard de reinicio de la aplicación</param>
        public void CloseView(bool restart)
        {
            this.InvokeAction(() =>
            {
                // false maps to Cancel and true to Retry, so whoever showed this dialog can tell a
                // plain close from a requested restart.
                this.DialogResult = restart == false ? DialogResult.Cancel : DialogResult.Retry;
                this.Close();
            });
        }

        /// <summary>
        /// Esta función habilita o inhabilita los controles del formulario
        /// </summary>
        /// <param name="enable">Habilitar o Deshabilitar los controles</param>
        public void EnableForm(bool enable)
        {
            this.InvokeAction(() => { this.SetEnable(enable); });
        }       

        /// <summary>
        /// Mostrar error asociado al código indicado
        /// </summary>
        /// <param name="code">Código del error</param>
        /// <param name="parameters">Parámetros de personalización del error</param>
        public void ShowError(ErrorCodes code, params object[] parameters)
        {
            this.InvokeAction(() =>
            {
                // The message template comes from the error code and is filled by string.Format.
                // If the template has more placeholders than there are parameters, string.Format
                // throws a FormatException.
                NotificationService.Error(this, string.Format(MessageCode.GetString(code), parameters));
            });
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
                // The theme is set on RadMessageBox before Show, so the warning box is drawn with
                // DefaultTheme. Passing this as owner ties the box to the login window, and the
                // leading NewLine pushes the text below the top edge of the box.
                RadMessageBox.Instance.ShowInTaskbar = false;
                RadMessageBox.SetThemeName("DefaultTheme");
                RadMessageBox.Show(this, Environment.NewLine + MessageCode.GetString(code), Messages.DRAMEVAN, MessageBoxButtons.OK, Resources.ic_advertencia);
            });
        }

        /// <summary>
        /// Mostrar error asociado al código indicado
        /// </summary>
        /// <param name="code">Código del error</param>
        /// <param name="parameters">Parámetros de personalización del error</param>
        public void ShowWarning(ErrorCodes code, params object[] parameters)
        {
            this.InvokeAction(() =>
            {
                NotificationService.Warning(this, string.Format(MessageCode.GetString(code), parameters));
            });
        }

        /// <summary>
        /// Actualizar el estado de la sesión actual
        /// </summary>
        /// <param name="session">Información de sesisón actual</param>
        public void UpdateCurrentSession(CurrentSessionInfo session)
        {
            // no hace nada, el formulario de login no tiene ningún control que
            // refleje la actualización de la sesión actual
        }

        /// <summary>
        /// Actualizar el estado de la sesión actual
        /// </summary>
        /// <param name="state">Estado de sesisón actual</param>
        public void UpdateState(SessionStateCodes state)
        {
            // All state feedback goes through ShowState. That keeps the status label, the status
            // image and the automatic close on Authenticated in one place.
            this.InvokeAction(() => { this.ShowState(state); });
        }

        /// <summary>
        /// Actualiza la información de las versiones
        /// </summary>
        /// <param name="version">Información de las versiones</param>
        public void UpdateVersion(VersionInfo version)
        {
            // no hace nada, el formulario de login no tiene ningún control que
            // refleje la información de las versiones
        }

        /// <summary>
        /// Captura la accion Click sobre el boton Cancelar
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Same outcome as the Exit menu item: the caller sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Captura la accion Click sobre el boton Login
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Both the username and the password field, whose text is read from EmptyText, must be
            // non-empty. Otherwise no call reaches the controller and only an error notification
            // is shown.
            if (ctrPasswordText1.EmptyText.Length > 0 && txtUsername.Text.Length > 0)
            {
                // Credentials are stored on the controller before Login is requested. The form
                // stays open here and closes only when UpdateState later reports Authenticated.
                this.Controller.SaveCredentials(txtUsername.Text, ctrPasswordText1.EmptyText);
                this.Controller.Login();
            }
            else
            {
                NotificationService.Error(this, Messages.YouMustLoginData);
            }
        }        

        /// <summary>
        /// Captura el evento Load de la vista
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void FrmLogin_Load(object sender, EventArgs e)
        {           
            // The connection starts when the form loads, so the status line and image begin
            // updating through UpdateState as soon as the window appears.
            this.Controller.Connect();
            this.FormIcon();
        }

        /// <summary>
        /// Muestra el control de configuraciones y carga sus datos
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void lbConfig_Click(object sender, EventArgs e)
        {
            // ctrConfig is hidden until this click. Because it is the first control added to the
            // form, it sits on top of the login panel when it is shown, and LoadData fills it each
            // time it is opened.
            ctrConfig.Enabled = true;
            ctrConfig.Visible = true;
            ctrConfig.LoadData();            
        }

        /// <summary>
        /// Muestra el formulario about
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void rmiAbout_Click(object sender, EventArgs e)
        {
            FormExt.ShowAbout(this);
        }

        /// <summary>
        /// Cerrar el login
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void rmiExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Muestra el formulario para enviar sugerencias
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void rmiFeedback_Click(object sender, EventArgs e)
        {
            FormExt.SendFeedback(this);
        }

        /// <summary>
        /// Abrir la caperta que contiene los logs
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void rmiLogFiles_Click(object sender, EventArgs e)
        {
            FormExt.ShowLogs(this);
        }

        /// <summary>
        /// Abrir la ayuda en Web
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void rmiOnlineHelper_Click(object sender, EventArgs e)
        {
            FormExt.ShowHelp(this);
        }

        /// <summary>
        /// Agrega un texto a la parte inferior de la consola que se usa en el login
        /// </summary>
        /// <param name="state">Indica el estado en el momento</param>
        private void AddLog(SessionStateCodes state)
        {
            // States not listed in the second switch leave log null, which clears the status text.
            string log = null;

            // The first switch picks the image: Disconnected shows ErrorToLogin, ReadyToLogin
            // shows ReadyToLogin, and every other state shows WaitToLogin.
            switch (state)
            {
                case SessionStateCodes.Disconnected:
                    this.pbLogin.Image = Resources.ErrorToLogin;
                    break;

                case SessionStateCodes.ReadyToLogin:
                    this.pbLogin.Image = Resources.ReadyToLogin;
                    break;

                default:
                    this.pbLogin.Image = Resources.WaitToLogin;
                    break;
            }

            // The second switch picks the status text and can override the image. For example,
            // Authenticated first gets WaitToLogin from the default branch, then this switch
            // replaces it with ReadyToLogin and sets the text to RequestSpecialistSignInOK.
            switch (state)
            {
                case SessionStateCodes.Disconnected:
                    log = Messages.offline;
                    break;

                case SessionStateCodes.Connecting:
                    log = Messages.StartConnection;
                    break;

                case SessionStateCodes.Authenticating:
                    log = Messages.RequestSpecialistSignIn;
                    break;

                case SessionStateCodes.Connected:
                    log = Messages.online;
                    break;

                case SessionStateCodes.ReadyToLogin:
                    log = Messages.Connected;
                    this.pbLogin.Image = Resources.ReadyToLogin;
                    break;

                case SessionStateCodes.Authenticated:
                    log = Messages.RequestSpecialistSignInOK;
                    this.pbLogin.Image = Resources.ReadyToLogin;
                    break;
            }

            this.txtStatus.Text = log;
        }

        /// <summary>
        /// Manejar excepciones que ocurren en la sesión
        /// </summary>
        /// <param name="ex">Excepción ocurrida</param>
        private void OnException(Exception ex)
        {
            // The status is reset to Disconnected and input is blocked before the exception is
            // handed to ExceptionHandler. The user-facing ConnectedFail error is shown last.
            this.AddLog(SessionStateCodes.Disconnected);
            this.EnableForm(false);
            ExceptionHandler.HandleException(ex, PolicyType.UserInterface, true);
            NotificationService.Error(this, Messages.ConnectedFail);
        }

        /// <summary>
        /// Habilita o inhabilita los controles de la ventana según el parámetro
        /// </summary>
        /// <param name="enable">Determina si se habilita la ventana</param>
        private void SetEnable(bool enable)
        {
            // The wait cursor is shown exactly while input is disabled.
            this.UseWaitCursor = !enable;           
            this.txtUsername.Enabled = enable;
            this.ctrPasswordText1.Enabled = enable;
            this.btnLogin.Enabled = enable;

            // Re-enabling puts the focus on the username and clears the password field, so the
            // password is never kept after a wait or failure.
            if (enable)
            {
                this.txtUsername.Focus();
                this.ctrPasswordText1.EmptyText = string.Empty;
            }
        }

        /// <summary>
        /// Muestra el estado
        /// </summary>
        /// <param name="state">Estado de la sesión</param>
        private void ShowState(SessionStateCodes state)
        {           
            // The status is updated before any close, so the final state text is set even when the
            // form closes right away.
            this.AddLog(state);

            if (state == SessionStateCodes.Authenticated)
            {
                // Authenticated is the only state that closes the dialog with OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Liberar recursos utilizadas por la aplicación
        /// </summary>
        /// <param name="disposing">si está administrado</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal; the base Dispose runs in every
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa los controles del formulario
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            Renlaza.DRAMEVAN.Console.Entities.GatewayConfig gatewayConfig1 = new Renlaza.DRAMEVAN.Console.Entities.GatewayConfig();
            Renlaza.DRAMEVAN.Console.Entities.ProxyConfig proxyConfig1 = new Renlaza.DRAMEVAN.Console.Entities.ProxyConfig();
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.rmiAbout = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiOnlineHelper = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiFeedback = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiLogFiles = new Telerik.WinControls.UI.RadMenuItem();
            this.rmsConnection = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.rmiExit = new Telerik.WinControls.UI.RadMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.plData = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbConfigClick = new Telerik.WinControls.UI.RadLabel();
            this.lbconfig = new Telerik.WinControls.UI.RadLabel();
            this.txtStatus = new Telerik.WinControls.UI.RadLabel();
            this.pbLogin = new System.Windows.Forms.PictureBox();
            this.btnLogin = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lblUsername = new Telerik.WinControls.UI.RadLabel();
            this.txtUsername = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtConsoleVersion = new Telerik.WinControls.UI.RadLabel();
            this.ctrPasswordText1 = new Renlaza.DRAMEVAN.Console.UI.Controls.CtrPasswordText();
            this.ctrConfig = new Renlaza.DRAMEVAN.Console.UI.Controls.CtrConfig();
            this.defaultTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme();
            this.listTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.ListTheme();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.plData.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbConfigClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbconfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsoleVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.rmiAbout, this.rmiOnlineHelper, this.rmiFeedback, this.rmiLogFiles, this.rmsConnection, this.rmiExit });
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.ThemeName = "DefaultTheme";
            // 
            // rmiAbout
            // 
            resources.ApplyResources(this.rmiAbout, "rmiAbout");
            this.rmiAbout.Name = "rmiAbout";
            this.rmiAbout.Click += new System.EventHandler(this.rmiAbout_Click);
            // 
            // rmiOnlineHelper
            // 
            resources.ApplyResources(this.rmiOnlineHelper, "rmiOnlineHelper");
            this.rmiOnlineHelper.Name = "rmiOnlineHelper";
            this.rmiOnlineHelper.Click += new System.EventHandler(this.rmiOnlineHelper_Click);
            // 
            // rmiFeedback
            // 
            resources.ApplyResources(this.rmiFeedback, "rmiFeedback");
            this.rmiFeedback.Name = "rmiFeedback";
            this.rmiFeedback.Click += new System.EventHandler(this.rmiFeedback_Click);
            // 
            // rmiLogFiles
            // 
            resources.ApplyResources(this.rmiLogFiles, "rmiLogFiles");
            this.rmiLogFiles.Name = "rmiLogFiles";
            this.rmiLogFiles.Click += new System.EventHandler(this.rmiLogFiles_Click);
            // 
            // rmiExit
            // 
            resources.ApplyResources(this.rmiExit, "rmiExit");
            this.rmiExit.Name = "rmiExit";
            this.rmiExit.Click += new System.EventHandler(this.rmiExit_Click);
            // 
            // rmsConnection
            // 
            resources.ApplyResources(this.rmsConnection, "rmsConnection");
            this.rmsConnection.Name = "rmsConnection";
            this.rmsConnection.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.plData, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // plData
            // 
            this.plData.Controls.Add(this.panel4);
            this.plData.Controls.Add(this.lbConfigClick);
            this.plData.Controls.Add(this.lbconfig);
            this.plData.Controls.Add(this.txtStatus);
            this.plData.Controls.Add(this.pbLogin);
            this.plData.Controls.Add(this.btnLogin);
            this.plData.Controls.Add(this.btnCancel);
            this.plData.Controls.Add(this.lblUsername);
            this.plData.Controls.Add(this.txtUsername);
            this.plData.Controls.Add(this.lblPassword);
            resources.ApplyResources(this.plData, "plData");
            this.plData.Name = "plData";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.ctrPasswordText1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lbConfigClick
            // 
            this.lbConfigClick.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbConfigClick, "lbConfigClick");
            this.lbConfigClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbConfigClick.ForeColor = System.Drawing.Color.White;
            this.lbConfigClick.Name = "lbConfigClick";
            this.lbConfigClick.RootElement.AccessibleDescription = resources.GetString("lbConfigClick.RootElement.AccessibleDescription");
            this.lbConfigClick.RootElement.AccessibleName = resources.GetString("lbConfigClick.RootElement.AccessibleName");
            this.lbConfigClick.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfigClick.RootElement.Alignment")));
            this.lbConfigClick.RootElement.AngleTransform = ((float)(resources.GetObject("lbConfigClick.RootElement.AngleTransform")));
            this.lbConfigClick.RootElement.FlipText = ((bool)(resources.GetObject("lbConfigClick.RootElement.FlipText")));
            this.lbConfigClick.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbConfigClick.RootElement.Margin")));
            this.lbConfigClick.RootElement.Text = resources.GetString("lbConfigClick.RootElement.Text");
            this.lbConfigClick.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbConfigClick.RootElement.TextOrientation")));
            this.lbConfigClick.Click += new System.EventHandler(this.lbConfig_Click);
            // 
            // lbconfig
            // 
            this.lbconfig.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbconfig, "lbconfig");
            this.lbconfig.ForeColor = System.Drawing.Color.White;
            this.lbconfig.Name = "lbconfig";
            this.lbconfig.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbconfig.RootElement.Alignment")));
            this.lbconfig.RootElement.AngleTransform = ((float)(resources.GetObject("lbconfig.RootElement.AngleTransform")));
            this.lbconfig.RootElement.ControlBounds = new System.Drawing.Rectangle(131, 16, 140, 21);
            this.lbconfig.RootElement.FlipText = ((bool)(resources.GetObject("lbconfig.RootElement.FlipText")));
            this.lbconfig.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbconfig.RootElement.Margin")));
            this.lbconfig.RootElement.Text = resources.GetString("lbconfig.RootElement.Text");
            this.lbconfig.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbconfig.RootElement.TextOrientation")));
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.ForeColor = System.Drawing.Color.White;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.RootElement.AccessibleDescription = resources.GetString("txtStatus.RootElement.AccessibleDescription");
            this.txtStatus.RootElement.AccessibleName = resources.GetString("txtStatus.RootElement.AccessibleName");
            this.txtStatus.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtStatus.RootElement.Alignment")));
            this.txtStatus.RootElement.AngleTransform = ((float)(resources.GetObject("txtStatus.RootElement.AngleTransform")));
            this.txtStatus.RootElement.FlipText = ((bool)(resources.GetObject("txtStatus.RootElement.FlipText")));
            this.txtStatus.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtStatus.RootElement.Margin")));
            this.txtStatus.RootElement.Text = resources.GetString("txtStatus.RootElement.Text");
            this.txtStatus.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtStatus.RootElement.TextOrientation")));
            // 
            // pbLogin
            // 
            resources.ApplyResources(this.pbLogin, "pbLogin");
            this.pbLogin.Name = "pbLogin";
            this.pbLogin.TabStop = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogin.RootElement.Alignment")));
            this.btnLogin.RootElement.AngleTransform = ((float)(resources.GetObject("btnLogin.RootElement.AngleTransform")));
            this.btnLogin.RootElement.ControlBounds = new System.Drawing.Rectangle(392, 70, 91, 91);
            this.btnLogin.RootElement.FlipText = ((bool)(resources.GetObject("btnLogin.RootElement.FlipText")));
            this.btnLogin.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnLogin.RootElement.Margin")));
            this.btnLogin.RootElement.Text = resources.GetString("btnLogin.RootElement.Text");
            this.btnLogin.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnLogin.RootElement.TextOrientation")));
            this.btnLogin.TextWrap = true;
            this.btnLogin.ThemeName = "DefaultTheme";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.ThemeName = "DefaultTheme";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblUsername
            // 
            this.lblUsername.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.ForeColor = System.Drawing.Color.White;
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUsername.RootElement.Alignment")));
            this.lblUsername.RootElement.AngleTransform = ((float)(resources.GetObject("lblUsername.RootElement.AngleTransform")));
            this.lblUsername.RootElement.ControlBounds = new System.Drawing.Rectangle(131, 45, 63, 25);
            this.lblUsername.RootElement.FlipText = ((bool)(resources.GetObject("lblUsername.RootElement.FlipText")));
            this.lblUsername.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblUsername.RootElement.Margin")));
            this.lblUsername.RootElement.Text = resources.GetString("lblUsername.RootElement.Text");
            this.lblUsername.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblUsername.RootElement.TextOrientation")));
            // 
            // txtUsername
            // 
            this.txtUsername.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtUsername, "txtUsername");
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtUsername.RootElement.Alignment")));
            this.txtUsername.RootElement.AngleTransform = ((float)(resources.GetObject("txtUsername.RootElement.AngleTransform")));
            this.txtUsername.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.txtUsername.RootElement.ControlBounds = new System.Drawing.Rectangle(136, 70, 250, 30);
            this.txtUsername.RootElement.FlipText = ((bool)(resources.GetObject("txtUsername.RootElement.FlipText")));
            this.txtUsername.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtUsername.RootElement.Margin")));
            this.txtUsername.RootElement.StretchVertically = true;
            this.txtUsername.RootElement.Text = resources.GetString("txtUsername.RootElement.Text");
            this.txtUsername.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtUsername.RootElement.TextOrientation")));
            this.txtUsername.ThemeName = "DefaultTheme";
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.RootElement.Alignment")));
            this.lblPassword.RootElement.AngleTransform = ((float)(resources.GetObject("lblPassword.RootElement.AngleTransform")));
            this.lblPassword.RootElement.ControlBounds = new System.Drawing.Rectangle(131, 104, 90, 25);
            this.lblPassword.RootElement.FlipText = ((bool)(resources.GetObject("lblPassword.RootElement.FlipText")));
            this.lblPassword.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPassword.RootElement.Margin")));
            this.lblPassword.RootElement.Text = resources.GetString("lblPassword.RootElement.Text");
            this.lblPassword.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPassword.RootElement.TextOrientation")));
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.logo_dramevan_white_300x32;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.txtConsoleVersion);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.Copyright;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // txtConsoleVersion
            // 
            resources.ApplyResources(this.txtConsoleVersion, "txtConsoleVersion");
            this.txtConsoleVersion.ForeColor = System.Drawing.Color.White;
            this.txtConsoleVersion.Name = "txtConsoleVersion";
            this.txtConsoleVersion.RootElement.AccessibleDescription = resources.GetString("txtConsoleVersion.RootElement.AccessibleDescription");
            this.txtConsoleVersion.RootElement.AccessibleName = resources.GetString("txtConsoleVersion.RootElement.AccessibleName");
            this.txtConsoleVersion.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtConsoleVersion.RootElement.Alignment")));
            this.txtConsoleVersion.RootElement.AngleTransform = ((float)(resources.GetObject("txtConsoleVersion.RootElement.AngleTransform")));
            this.txtConsoleVersion.RootElement.FlipText = ((bool)(resources.GetObject("txtConsoleVersion.RootElement.FlipText")));
            this.txtConsoleVersion.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtConsoleVersion.RootElement.Margin")));
            this.txtConsoleVersion.RootElement.Text = resources.GetString("txtConsoleVersion.RootElement.Text");
            this.txtConsoleVersion.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtConsoleVersion.RootElement.TextOrientation")));
            // 
            // ctrPasswordText1
            // 
            this.ctrPasswordText1.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ctrPasswordText1.ButtonImage")));
            resources.ApplyResources(this.ctrPasswordText1, "ctrPasswordText1");
            this.ctrPasswordText1.EmptyText = "";
            this.ctrPasswordText1.Name = "ctrPasswordText1";
            // 
            // ctrConfig
            // 
            resources.ApplyResources(this.ctrConfig, "ctrConfig");
            gatewayConfig1.EnableSSL = false;
            gatewayConfig1.Host = "";
            gatewayConfig1.Port = 0;
            this.ctrConfig.Gateway = gatewayConfig1;
            this.ctrConfig.Name = "ctrConfig";
            proxyConfig1.Enabled = false;
            proxyConfig1.Host = null;
            proxyConfig1.Password = null;
            proxyConfig1.Port = 0;
            proxyConfig1.User = null;
            this.ctrConfig.Proxy = proxyConfig1;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnLogin;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.BackgroundImage = global::Renlaza.DRAMEVAN.Console.Properties.Resources.DRAMEVANBackground;
            this.Controls.Add(this.ctrConfig);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FrmLogin.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FrmLogin.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FrmLogin.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FrmLogin.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("FrmLogin.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FrmLogin.RootElement.TextOrientation")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ThemeName = "DefaultTheme";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.plData.ResumeLayout(false);
            this.plData.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbConfigClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbconfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsoleVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container for designer components. It is released in Dispose and stays null when none
        /// are registered.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem rmiAbout;
        private Telerik.WinControls.UI.RadMenuItem rmiOnlineHelper;
        private Telerik.WinControls.UI.RadMenuItem rmiFeedback;
        private Telerik.WinControls.UI.RadMenuItem rmiLogFiles;
        private Telerik.WinControls.UI.RadMenuSeparatorItem rmsConnection;
        private Telerik.WinControls.UI.RadMenuItem rmiExit;
        private Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme defaultTheme1;
        private Renlaza.DRAMEVAN.Console.UI.Themes.ListTheme listTheme1;
        /// <summary>
        /// Configuration overlay, created with disabled-SSL gateway and disabled proxy defaults in
        /// InitializeComponent and revealed by lbConfig_Click.
        /// </summary>
        private Renlaza.DRAMEVAN.Console.UI.Controls.CtrConfig ctrConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel plData;
        /// <summary>
        /// Status line written by AddLog for every reported session state.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel txtStatus;
        /// <summary>
        /// Status image switched between the error, wait and ready pictures by AddLog.
        /// </summary>
        private System.Windows.Forms.PictureBox pbLogin;
        /// <summary>
        /// Set as the form's AcceptButton, so pressing Enter runs btnLogin_Click.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnLogin;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadLabel lblUsername;
        private Telerik.WinControls.UI.RadTextBox txtUsername;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel txtConsoleVersion;
        /// <summary>
        /// Clickable label wired to lbConfig_Click, which opens ctrConfig.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lbConfigClick;
        private Telerik.WinControls.UI.RadLabel lbconfig;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Password input whose EmptyText is read by btnLogin_Click and cleared by SetEnable(true).
        /// </summary>
        private Renlaza.DRAMEVAN.Console.UI.Controls.CtrPasswordText ctrPasswordText1;
    }
}
