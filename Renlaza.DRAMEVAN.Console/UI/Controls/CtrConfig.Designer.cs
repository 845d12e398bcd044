using System;
using Renlaza.DRAMEVAN.Console.UI.Util;
using Telerik.WinControls.UI;

namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
	internal class CtrConfig : System.Windows.Forms.UserControl, Interfaces.UI.IConnectionConfigView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Properties

		/// <summary>
		/// Controlador asociado a la vista CtrConfig, esta linkeado a la interfaz de Vista.
		/// </summary>
		internal Controllers.ConnectionConfigController Controller { get; set; }

		/// <summary>
		/// Obtiene o establece si se usa Configuracion del Proxy manual o no.
		/// </summary>
		private bool ProxyEnabled
		{
			get
			{
				return rbManual.IsChecked;
			}
			set
			{
				rbNotProxy.IsChecked = !value;
				rbManual.IsChecked = value;
				plManualConfig.Enabled = value;
			}
		}

		#endregion


		#region Constructor
		/// <summary>
		/// Inicializa una nueva instancia de la clase CtrConfig.
		/// </summary>
		public CtrConfig()
		{
			this.Controller = new Controllers.ConnectionConfigController(this);
			this.Enabled = true;
			InitializeComponent();
		}

		#endregion


		#region IConnectionConfigView


		/// <summary>
		/// Configuración del servidor Gateway.
		/// </summary>
		public Entities.GatewayConfig Gateway
		{
			get
			{
				return new Entities.GatewayConfig()
				{
					Host = this.txtGatewayHost.Text,
					Port = !string.IsNullOrEmpty(txtGatewayPort.Text) ? int.Parse(txtGatewayPort.Text) : 0,
					EnableSSL = chbEnableSSL.IsChecked
				};
			}
			set
			{
				if (value != null)
				{
					this.txtGatewayHost.Text = value.Host;
					this.txtGatewayPort.Text = value.Port.ToString();
					this.chbEnableSSL.IsChecked = value.EnableSSL;
				}
			}
		}

		/// <summary>
		/// Configuración del servidor proxy.
		/// </summary>
		public Entities.ProxyConfig Proxy
		{
			get
			{
				Entities.ProxyConfig config = new Entities.ProxyConfig();
				config.Enabled = ProxyEnabled;

				if (ProxyEnabled)
				{
					config.Host = txtProxyHost.Text;
					config.Port = !string.IsNullOrEmpty(txtPort.Text) ? int.Parse(txtPort.Text) : 0;
					config.User = txtUsername.Text;
					config.Password = txtPassword.Text;
				}
				return config;
			}
			set
			{
				if (value != null)
				{
					this.ProxyEnabled = value.Enabled;

					if (ProxyEnabled)
					{
						txtProxyHost.Text = value.Host;
						txtPort.Text = value.Port.ToString();
						txtUsername.Text = value.User;
						txtPassword.Text = value.Password;
					}
				}
			}
		}

		#endregion


		#region Eventos

		/// <summary>
		/// Evento para cancelar los cambios.
		/// </summary>
		/// <param name="sender">Objeto que genera el evento.</param>
		/// <param name="e">Datos del evento Clic.</param>
		void btnCancel_Click(object sender, EventArgs e)
		{
			this.Enabled = false;
			this.Visible = false;
		}

		/// <summary>
		/// Evento para guardar los cambios.
		/// </summary>
		/// <param name="sender">Objeto que genera el evento.</param>
		/// <param name="e">Datos del evento Clic.</param>
		void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				SaveData();
				this.Enabled = false;
				this.Visible = false;
			}
			catch (FormatException exp)
			{
				Renlaza.DRAMEVAN.Common.Util.ExceptionHandler.HandleException(exp, Renlaza.DRAMEVAN.Common.Util.PolicyType.Business, true);
				NotificationService.Warning(this, Properties.Messages.YouMustConfig);
			}
		}

		/// <summary>
		/// Evento que habilita o deshabilita la configuración manual del proxy.
		/// </summary>
		/// <param name="sender">Objeto que genera el evento.</param>
		/// <param name="args">Datos del cambio de estado.</param>
		private void rbManual_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			ProxyEnabled = (rbManual.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
		}

		#endregion



		/// <summary>
		/// Muestra los datos cargados en el controlador en la Vista.
		/// </summary>
		public void LoadData()
		{
			Controller.Load();
		}

		/// <summary>
		/// Valida y toma los datos de la Vista, para mandarlos al Controlador y guardarlos.
		/// </summary>
		public void SaveData()
		{
			if (!this.IsValidHost(this.txtGatewayHost.Text))
			{
				throw new FormatException(Properties.Messages.YouMustConfig);
			}

			if (this.ProxyEnabled && !this.IsValidHost(this.txtProxyHost.Text))
			{
				throw new FormatException(Properties.Messages.YouMustConfig);
			}

			this.Controller.Save();
		}

		/// <summary>
		/// Establece si un host es válido.
		/// </summary>
		/// <param name="addr">Dirección del host.</param>
		/// <returns>Estado de validación del host.</returns>
		private bool IsValidHost(string addr)
		{
			return addr.Length > 0;
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Metodo requerido para admitir el Diseñador. 
		/// No se puede modificar el contenido del metodo  con el editor de codigo.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrConfig));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.btnSave = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.gbProxy = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lbProxyInfo = new Telerik.WinControls.UI.RadLabel();
			this.plManualConfig = new Telerik.WinControls.UI.RadPanel();
			this.txtPort = new Telerik.WinControls.UI.RadTextBox();
			this.lblProxyHost = new Telerik.WinControls.UI.RadLabel();
			this.txtUsername = new Telerik.WinControls.UI.RadTextBox();
			this.txtProxyHost = new Telerik.WinControls.UI.RadTextBox();
			this.lblPort = new Telerik.WinControls.UI.RadLabel();
			this.lblPassword = new Telerik.WinControls.UI.RadLabel();
			this.lblUsername = new Telerik.WinControls.UI.RadLabel();
			this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rbManual = new Telerik.WinControls.UI.RadRadioButton();
			this.rbNotProxy = new Telerik.WinControls.UI.RadRadioButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lbProxyTitle = new Telerik.WinControls.UI.RadLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
			this.txtGatewayPort = new Telerik.WinControls.UI.RadTextBox();
			this.chbEnableSSL = new Telerik.WinControls.UI.RadCheckBox();
			this.lblGatewayHost = new Telerik.WinControls.UI.RadLabel();
			this.lblGatewayPort = new Telerik.WinControls.UI.RadLabel();
			this.txtGatewayHost = new Telerik.WinControls.UI.RadTextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lbInfoGateway = new Telerik.WinControls.UI.RadLabel();
			this.lbGatewayTitle = new Telerik.WinControls.UI.RadLabel();
			this.panel1.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			this.gbProxy.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbProxyInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plManualConfig)).BeginInit();
			this.plManualConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProxyHost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProxyHost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbManual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbNotProxy)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbProxyTitle)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
			this.radPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGatewayPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbEnableSSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGatewayHost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGatewayPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGatewayHost)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbInfoGateway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbGatewayTitle)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Controls.Add(this.gbProxy);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel7);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.lbGatewayTitle);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.radLabel4);
			this.panel6.Controls.Add(this.btnSave);
			this.panel6.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// radLabel4
			// 
			resources.ApplyResources(this.radLabel4, "radLabel4");
			this.radLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(187)))), ((int)(((byte)(77)))));
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.RootElement.AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
			this.radLabel4.RootElement.AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
			this.radLabel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
			this.radLabel4.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
			this.radLabel4.RootElement.FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
			this.radLabel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
			this.radLabel4.RootElement.Text = resources.GetString("radLabel4.RootElement.Text");
			this.radLabel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.RootElement.AccessibleDescription = resources.GetString("btnSave.RootElement.AccessibleDescription");
			this.btnSave.RootElement.AccessibleName = resources.GetString("btnSave.RootElement.AccessibleName");
			this.btnSave.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.RootElement.Alignment")));
			this.btnSave.RootElement.AngleTransform = ((float)(resources.GetObject("btnSave.RootElement.AngleTransform")));
			this.btnSave.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 6, 70, 25);
			this.btnSave.RootElement.FlipText = ((bool)(resources.GetObject("btnSave.RootElement.FlipText")));
			this.btnSave.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSave.RootElement.Margin")));
			this.btnSave.RootElement.Text = resources.GetString("btnSave.RootElement.Text");
			this.btnSave.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSave.RootElement.TextOrientation")));
			this.btnSave.ThemeName = "DefaultTheme";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
			this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
			this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
			this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
			this.btnCancel.RootElement.ControlBounds = new System.Drawing.Rectangle(97, 6, 70, 25);
			this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
			this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
			this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
			this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
			this.btnCancel.ThemeName = "DefaultTheme";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gbProxy
			// 
			this.gbProxy.Controls.Add(this.panel4);
			this.gbProxy.Controls.Add(this.plManualConfig);
			resources.ApplyResources(this.gbProxy, "gbProxy");
			this.gbProxy.Name = "gbProxy";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lbProxyInfo);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// lbProxyInfo
			// 
			resources.ApplyResources(this.lbProxyInfo, "lbProxyInfo");
			this.lbProxyInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.lbProxyInfo.Name = "lbProxyInfo";
			this.lbProxyInfo.RootElement.AccessibleDescription = resources.GetString("lbProxyInfo.RootElement.AccessibleDescription");
			this.lbProxyInfo.RootElement.AccessibleName = resources.GetString("lbProxyInfo.RootElement.AccessibleName");
			this.lbProxyInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProxyInfo.RootElement.Alignment")));
			this.lbProxyInfo.RootElement.AngleTransform = ((float)(resources.GetObject("lbProxyInfo.RootElement.AngleTransform")));
			this.lbProxyInfo.RootElement.FlipText = ((bool)(resources.GetObject("lbProxyInfo.RootElement.FlipText")));
			this.lbProxyInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbProxyInfo.RootElement.Margin")));
			this.lbProxyInfo.RootElement.Text = resources.GetString("lbProxyInfo.RootElement.Text");
			this.lbProxyInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbProxyInfo.RootElement.TextOrientation")));
			// 
			// plManualConfig
			// 
			this.plManualConfig.Controls.Add(this.txtPort);
			this.plManualConfig.Controls.Add(this.lblProxyHost);
			this.plManualConfig.Controls.Add(this.txtUsername);
			this.plManualConfig.Controls.Add(this.txtProxyHost);
			this.plManualConfig.Controls.Add(this.lblPort);
			this.plManualConfig.Controls.Add(this.lblPassword);
			this.plManualConfig.Controls.Add(this.lblUsername);
			this.plManualConfig.Controls.Add(this.txtPassword);
			resources.ApplyResources(this.plManualConfig, "plManualConfig");
			this.plManualConfig.Name = "plManualConfig";
			this.plManualConfig.RootElement.AccessibleDescription = resources.GetString("plManualConfig.RootElement.AccessibleDescription");
			this.plManualConfig.RootElement.AccessibleName = resources.GetString("plManualConfig.RootElement.AccessibleName");
			this.plManualConfig.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("plManualConfig.RootElement.Alignment")));
			this.plManualConfig.RootElement.AngleTransform = ((float)(resources.GetObject("plManualConfig.RootElement.AngleTransform")));
			this.plManualConfig.RootElement.FlipText = ((bool)(resources.GetObject("plManualConfig.RootElement.FlipText")));
			this.plManualConfig.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("plManualConfig.RootElement.Margin")));
			this.plManualConfig.RootElement.Text = resources.GetString("plManualConfig.RootElement.Text");
			this.plManualConfig.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("plManualConfig.RootElement.TextOrientation")));
			this.plManualConfig.ThemeName = "DefaultTheme";
			// 
			// txtPort
			// 
			this.txtPort.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtPort, "txtPort");
			this.txtPort.Name = "txtPort";
			this.txtPort.RootElement.AccessibleDescription = resources.GetString("txtPort.RootElement.AccessibleDescription");
			this.txtPort.RootElement.AccessibleName = resources.GetString("txtPort.RootElement.AccessibleName");
			this.txtPort.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtPort.RootElement.Alignment")));
			this.txtPort.RootElement.AngleTransform = ((float)(resources.GetObject("txtPort.RootElement.AngleTransform")));
			this.txtPort.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.txtPort.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 79, 144, 23);
			this.txtPort.RootElement.FlipText = ((bool)(resources.GetObject("txtPort.RootElement.FlipText")));
			this.txtPort.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtPort.RootElement.Margin")));
			this.txtPort.RootElement.StretchVertically = true;
			this.txtPort.RootElement.Text = resources.GetString("txtPort.RootElement.Text");
			this.txtPort.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtPort.RootElement.TextOrientation")));
			this.txtPort.ThemeName = "DefaultTheme";
			// 
			// lblProxyHost
			// 
			this.lblProxyHost.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblProxyHost, "lblProxyHost");
			this.lblProxyHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.lblProxyHost.Name = "lblProxyHost";
			this.lblProxyHost.RootElement.AccessibleDescription = resources.GetString("lblProxyHost.RootElement.AccessibleDescription");
			this.lblProxyHost.RootElement.AccessibleName = resources.GetString("lblProxyHost.RootElement.AccessibleName");
			this.lblProxyHost.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProxyHost.RootElement.Alignment")));
			this.lblProxyHost.RootElement.AngleTransform = ((float)(resources.GetObject("lblProxyHost.RootElement.AngleTransform")));
			this.lblProxyHost.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 2, 34, 21);
			this.lblProxyHost.RootElement.FlipText = ((bool)(resources.GetObject("lblProxyHost.RootElement.FlipText")));
			this.lblProxyHost.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblProxyHost.RootElement.Margin")));
			this.lblProxyHost.RootElement.Text = resources.GetString("lblProxyHost.RootElement.Text");
			this.lblProxyHost.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblProxyHost.RootElement.TextOrientation")));
			// 
			// txtUsername
			// 
			this.txtUsername.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtUsername, "txtUsername");
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.RootElement.AccessibleDescription = resources.GetString("txtUsername.RootElement.AccessibleDescription");
			this.txtUsername.RootElement.AccessibleName = resources.GetString("txtUsername.RootElement.AccessibleName");
			this.txtUsername.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtUsername.RootElement.Alignment")));
			this.txtUsername.RootElement.AngleTransform = ((float)(resources.GetObject("txtUsername.RootElement.AngleTransform")));
			this.txtUsername.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.txtUsername.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 131, 144, 23);
			this.txtUsername.RootElement.FlipText = ((bool)(resources.GetObject("txtUsername.RootElement.FlipText")));
			this.txtUsername.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtUsername.RootElement.Margin")));
			this.txtUsername.RootElement.StretchVertically = true;
			this.txtUsername.RootElement.Text = resources.GetString("txtUsername.RootElement.Text");
			this.txtUsername.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtUsername.RootElement.TextOrientation")));
			this.txtUsername.ThemeName = "DefaultTheme";
			// 
			// txtProxyHost
			// 
			this.txtProxyHost.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtProxyHost, "txtProxyHost");
			this.txtProxyHost.Name = "txtProxyHost";
			this.txtProxyHost.RootElement.AccessibleDescription = resources.GetString("txtProxyHost.RootElement.AccessibleDescription");
			this.txtProxyHost.RootElement.AccessibleName = resources.GetString("txtProxyHost.RootElement.AccessibleName");
			this.txtProxyHost.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtProxyHost.RootElement.Alignment")));
			this.txtProxyHost.RootElement.AngleTransform = ((float)(resources.GetObject("txtProxyHost.RootElement.AngleTransform")));
			this.txtProxyHost.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.txtProxyHost.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 27, 144, 23);
			this.txtProxyHost.RootElement.FlipText = ((bool)(resources.GetObject("txtProxyHost.RootElement.FlipText")));
			this.txtProxyHost.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtProxyHost.RootElement.Margin")));
			this.txtProxyHost.RootElement.StretchVertically = true;
			this.txtProxyHost.RootElement.Text = resources.GetString("txtProxyHost.RootElement.Text");
			this.txtProxyHost.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtProxyHost.RootElement.TextOrientation")));
			this.txtProxyHost.ThemeName = "DefaultTheme";
			// 
			// lblPort
			// 
			this.lblPort.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblPort, "lblPort");
			this.lblPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.lblPort.Name = "lblPort";
			this.lblPort.RootElement.AccessibleDescription = resources.GetString("lblPort.RootElement.AccessibleDescription");
			this.lblPort.RootElement.AccessibleName = resources.GetString("lblPort.RootElement.AccessibleName");
			this.lblPort.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.RootElement.Alignment")));
			this.lblPort.RootElement.AngleTransform = ((float)(resources.GetObject("lblPort.RootElement.AngleTransform")));
			this.lblPort.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 54, 46, 21);
			this.lblPort.RootElement.FlipText = ((bool)(resources.GetObject("lblPort.RootElement.FlipText")));
			this.lblPort.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPort.RootElement.Margin")));
			this.lblPort.RootElement.Text = resources.GetString("lblPort.RootElement.Text");
			this.lblPort.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPort.RootElement.TextOrientation")));
			// 
			// lblPassword
			// 
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.RootElement.AccessibleDescription = resources.GetString("lblPassword.RootElement.AccessibleDescription");
			this.lblPassword.RootElement.AccessibleName = resources.GetString("lblPassword.RootElement.AccessibleName");
			this.lblPassword.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.RootElement.Alignment")));
			this.lblPassword.RootElement.AngleTransform = ((float)(resources.GetObject("lblPassword.RootElement.AngleTransform")));
			this.lblPassword.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 158, 74, 21);
			this.lblPassword.RootElement.FlipText = ((bool)(resources.GetObject("lblPassword.RootElement.FlipText")));
			this.lblPassword.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPassword.RootElement.Margin")));
			this.lblPassword.RootElement.Text = resources.GetString("lblPassword.RootElement.Text");
			this.lblPassword.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPassword.RootElement.TextOrientation")));
			// 
			// lblUsername
			// 
			this.lblUsername.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblUsername, "lblUsername");
			this.lblUsername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.RootElement.AccessibleDescription = resources.GetString("lblUsername.RootElement.AccessibleDescription");
			this.lblUsername.RootElement.AccessibleName = resources.GetString("lblUsername.RootElement.AccessibleName");
			this.lblUsername.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUsername.RootElement.Alignment")));
			this.lblUsername.RootElement.AngleTransform = ((float)(resources.GetObject("lblUsername.RootElement.AngleTransform")));
			this.lblUsername.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 106, 52, 21);
			this.lblUsername.RootElement.FlipText = ((bool)(resources.GetObject("lblUsername.RootElement.FlipText")));
			this.lblUsername.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblUsername.RootElement.Margin")));
			this.lblUsername.RootElement.Text = resources.GetString("lblUsername.RootElement.Text");
			this.lblUsername.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblUsername.RootElement.TextOrientation")));
			// 
			// txtPassword
			// 
			this.txtPassword.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.RootElement.AccessibleDescription = resources.GetString("txtPassword.RootElement.AccessibleDescription");
			this.txtPassword.RootElement.AccessibleName = resources.GetString("txtPassword.RootElement.AccessibleName");
			this.txtPassword.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtPassword.RootElement.Alignment")));
			this.txtPassword.RootElement.AngleTransform = ((float)(resources.GetObject("txtPassword.RootElement.AngleTransform")));
			this.txtPassword.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.txtPassword.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 183, 144, 23);
			this.txtPassword.RootElement.FlipText = ((bool)(resources.GetObject("txtPassword.RootElement.FlipText")));
			this.txtPassword.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtPassword.RootElement.Margin")));
			this.txtPassword.RootElement.StretchVertically = true;
			this.txtPassword.RootElement.Text = resources.GetString("txtPassword.RootElement.Text");
			this.txtPassword.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtPassword.RootElement.TextOrientation")));
			this.txtPassword.ThemeName = "DefaultTheme";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.rbManual);
			this.panel5.Controls.Add(this.rbNotProxy);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// rbManual	
			// 
			resources.ApplyResources(this.rbManual, "rbManual");
			this.rbManual.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.rbManual.Name = "rbManual";
			this.rbManual.RootElement.AccessibleDescription = resources.GetString("rbManual.RootElement.AccessibleDescription");
			this.rbManual.RootElement.AccessibleName = resources.GetString("rbManual.RootElement.AccessibleName");
			this.rbManual.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbManual.RootElement.Alignment")));
			this.rbManual.RootElement.AngleTransform = ((float)(resources.GetObject("rbManual.RootElement.AngleTransform")));
			this.rbManual.RootElement.FlipText = ((bool)(resources.GetObject("rbManual.RootElement.FlipText")));
			this.rbManual.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbManual.RootElement.Margin")));
			this.rbManual.RootElement.Text = resources.GetString("rbManual.RootElement.Text");
			this.rbManual.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbManual.RootElement.TextOrientation")));
			this.rbManual.ThemeName = "DefaultTheme";
			this.rbManual.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbManual_ToggleStateChanged);
			// 
			// rbNotProxy
			// 
			resources.ApplyResources(this.rbNotProxy, "rbNotProxy");
			this.rbNotProxy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.rbNotProxy.Name = "rbNotProxy";
			this.rbNotProxy.RootElement.AccessibleDescription = resources.GetString("rbNotProxy.RootElement.AccessibleDescription");
			this.rbNotProxy.RootElement.AccessibleName = resources.GetString("rbNotProxy.RootElement.AccessibleName");
			this.rbNotProxy.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNotProxy.RootElement.Alignment")));
			this.rbNotProxy.RootElement.AngleTransform = ((float)(resources.GetObject("rbNotProxy.RootElement.AngleTransform")));
			this.rbNotProxy.RootElement.FlipText = ((bool)(resources.GetObject("rbNotProxy.RootElement.FlipText")));
			this.rbNotProxy.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbNotProxy.RootElement.Margin")));
			this.rbNotProxy.RootElement.Text = resources.GetString("rbNotProxy.RootElement.Text");
			this.rbNotProxy.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbNotProxy.RootElement.TextOrientation")));
			this.rbNotProxy.TabStop = true;
			this.rbNotProxy.ThemeName = "DefaultTheme";
			this.rbNotProxy.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.lbProxyTitle);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// lbProxyTitle
			// 
			resources.ApplyResources(this.lbProxyTitle, "lbProxyTitle");
			this.lbProxyTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(187)))), ((int)(((byte)(77)))));
			this.lbProxyTitle.Name = "lbProxyTitle";
			this.lbProxyTitle.RootElement.AccessibleDescription = resources.GetString("lbProxyTitle.RootElement.AccessibleDescription");
			this.lbProxyTitle.RootElement.AccessibleName = resources.GetString("lbProxyTitle.RootElement.AccessibleName");
			this.lbProxyTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProxyTitle.RootElement.Alignment")));
			this.lbProxyTitle.RootElement.AngleTransform = ((float)(resources.GetObject("lbProxyTitle.RootElement.AngleTransform")));
			this.lbProxyTitle.RootElement.FlipText = ((bool)(resources.GetObject("lbProxyTitle.RootElement.FlipText")));
			this.lbProxyTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbProxyTitle.RootElement.Margin")));
			this.lbProxyTitle.RootElement.Text = resources.GetString("lbProxyTitle.RootElement.Text");
			this.lbProxyTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbProxyTitle.RootElement.TextOrientation")));
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radPanel1);
			this.panel2.Controls.Add(this.panel3);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// radPanel1
			// 
			this.radPanel1.Controls.Add(this.txtGatewayPort);
			this.radPanel1.Controls.Add(this.chbEnableSSL);
			this.radPanel1.Controls.Add(this.lblGatewayHost);
			this.radPanel1.Controls.Add(this.lblGatewayPort);
			this.radPanel1.Controls.Add(this.txtGatewayHost);
			resources.ApplyResources(this.radPanel1, "radPanel1");
			this.radPanel1.Name = "radPanel1";
			this.radPanel1.RootElement.AccessibleDescription = resources.GetString("radPanel1.RootElement.AccessibleDescription");
			this.radPanel1.RootElement.AccessibleName = resources.GetString("radPanel1.RootElement.AccessibleName");
			this.radPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel1.RootElement.Alignment")));
			this.radPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel1.RootElement.AngleTransform")));
			this.radPanel1.RootElement.FlipText = ((bool)(resources.GetObject("radPanel1.RootElement.FlipText")));
			this.radPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel1.RootElement.Margin")));
			this.radPanel1.RootElement.Text = resources.GetString("radPanel1.RootElement.Text");
			this.radPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel1.RootElement.TextOrientation")));
			this.radPanel1.ThemeName = "DefaultTheme";
			// 
			// txtGatewayPort
			// 
			this.txtGatewayPort.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtGatewayPort, "txtGatewayPort");
			this.txtGatewayPort.Name = "txtGatewayPort";
			this.txtGatewayPort.RootElement.AccessibleDescription = resources.GetString("txtGatewayPort.RootElement.AccessibleDescription");
			this.txtGatewayPort.RootElement.AccessibleName = resources.GetString("txtGatewayPort.RootElement.AccessibleName");
			this.txtGatewayPort.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtGatewayPort.RootElement.Alignment")));
			this.txtGatewayPort.RootElement.AngleTransform = ((float)(resources.GetObject("txtGatewayPort.RootElement.AngleTransform")));
			this.txtGatewayPort.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.txtGatewayPort.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 81, 144, 23);
			this.txtGatewayPort.RootElement.FlipText = ((bool)(resources.GetObject("txtGatewayPort.RootElement.FlipText")));
			this.txtGatewayPort.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtGatewayPort.RootElement.Margin")));
			this.txtGatewayPort.RootElement.StretchVertically = true;
			this.txtGatewayPort.RootElement.Text = resources.GetString("txtGatewayPort.RootElement.Text");
			this.txtGatewayPort.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtGatewayPort.RootElement.TextOrientation")));
			this.txtGatewayPort.ThemeName = "DefaultTheme";
			// 
			// chbEnableSSL
			// 
			this.chbEnableSSL.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.chbEnableSSL, "chbEnableSSL");
			this.chbEnableSSL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.chbEnableSSL.Name = "chbEnableSSL";
			this.chbEnableSSL.RootElement.AccessibleDescription = resources.GetString("chbEnableSSL.RootElement.AccessibleDescription");
			this.chbEnableSSL.RootElement.AccessibleName = resources.GetString("chbEnableSSL.RootElement.AccessibleName");
			this.chbEnableSSL.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("chbEnableSSL.RootElement.Alignment")));
			this.chbEnableSSL.RootElement.AngleTransform = ((float)(resources.GetObject("chbEnableSSL.RootElement.AngleTransform")));
			this.chbEnableSSL.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 107, 101, 23);
			this.chbEnableSSL.RootElement.FlipText = ((bool)(resources.GetObject("chbEnableSSL.RootElement.FlipText")));
			this.chbEnableSSL.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("chbEnableSSL.RootElement.Margin")));
			this.chbEnableSSL.RootElement.StretchHorizontally = true;
			this.chbEnableSSL.RootElement.StretchVertically = true;
			this.chbEnableSSL.RootElement.Text = resources.GetString("chbEnableSSL.RootElement.Text");
			this.chbEnableSSL.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("chbEnableSSL.RootElement.TextOrientation")));
			this.chbEnableSSL.ThemeName = "DefaultTheme";
			// 
			// lblGatewayHost
			// 
			this.lblGatewayHost.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblGatewayHost, "lblGatewayHost");
			this.lblGatewayHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.lblGatewayHost.Name = "lblGatewayHost";
			this.lblGatewayHost.RootElement.AccessibleDescription = resources.GetString("lblGatewayHost.RootElement.AccessibleDescription");
			this.lblGatewayHost.RootElement.AccessibleName = resources.GetString("lblGatewayHost.RootElement.AccessibleName");
			this.lblGatewayHost.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGatewayHost.RootElement.Alignment")));
			this.lblGatewayHost.RootElement.AngleTransform = ((float)(resources.GetObject("lblGatewayHost.RootElement.AngleTransform")));
			this.lblGatewayHost.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 7, 34, 21);
			this.lblGatewayHost.RootElement.FlipText = ((bool)(resources.GetObject("lblGatewayHost.RootElement.FlipText")));
			this.lblGatewayHost.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblGatewayHost.RootElement.Margin")));
			this.lblGatewayHost.RootElement.Text = resources.GetString("lblGatewayHost.RootElement.Text");
			this.lblGatewayHost.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblGatewayHost.RootElement.TextOrientation")));
			// 
			// lblGatewayPort
			// 
			this.lblGatewayPort.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblGatewayPort, "lblGatewayPort");
			this.lblGatewayPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
			this.lblGatewayPort.Name = "lblGatewayPort";
			this.lblGatewayPort.RootElement.AccessibleDescription = resources.GetString("lblGatewayPort.RootElement.AccessibleDescription");
			this.lblGatewayPort.RootElement.AccessibleName = resources.GetString("lblGatewayPort.RootElement.AccessibleName");
			this.lblGatewayPort.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGatewayPort.RootElement.Alignment")));
			this.lblGatewayPort.RootElement.AngleTransform = ((float)(resources.GetObject("lblGatewayPort.RootElement.AngleTransform")));
			this.lblGatewayPort.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 57, 46, 21);
			this.lblGatewayPort.RootElement.FlipText = ((bool)(resources.GetObject("lblGatewayPort.RootElement.FlipText")));
			this.lblGatewayPort.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblGatewayPort.RootElement.Margin")));
			this.lblGatewayPort.RootElement.Text = resources.GetString("lblGatewayPort.RootElement.Text");
			this.lblGatewayPort.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblGatewayPort.RootElement.TextOrientation")));
			// 
			// txtGatewayHost
			// 
			this.txtGatewayHost.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtGatewayHost, "txtGatewayHost");
			this.txtGatewayHost.Name = "txtGatewayHost";
			this.txtGatewayHost.RootElement.AccessibleDescription = resources.GetString("txtGatewayHost.RootElement.AccessibleDescription");
			this.txtGatewayHost.RootElement.AccessibleName = resources.GetString("txtGatewayHost.RootElement.AccessibleName");
			this.txtGatewayHost.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtGatewayHost.RootElement.Alignment")));
			this.txtGatewayHost.RootElement.AngleTransform = ((float)(resources.GetObject("txtGatewayHost.RootElement.AngleTransform")));
			this.txtGatewayHost.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.txtGatewayHost.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 31, 144, 23);
			this.txtGatewayHost.RootElement.FlipText = ((bool)(resources.GetObject("txtGatewayHost.RootElement.FlipText")));
			this.txtGatewayHost.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtGatewayHost.RootElement.Margin")));
			this.txtGatewayHost.RootElement.StretchVertically = true;
			this.txtGatewayHost.RootElement.Text = resources.GetString("txtGatewayHost.RootElement.Text");
			this.txtGatewayHost.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtGatewayHost.RootElement.TextOrientation")));
			this.txtGatewayHost.ThemeName = "DefaultTheme";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lbInfoGateway);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// lbInfoGateway
			// 
			resources.ApplyResources(this.lbInfoGateway, "lbInfoGateway");
			this.lbInfoGateway.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.lbInfoGateway.Name = "lbInfoGateway";
			this.lbInfoGateway.RootElement.AccessibleDescription = resources.GetString("lbInfoGateway.RootElement.AccessibleDescription");
			this.lbInfoGateway.RootElement.AccessibleName = resources.GetString("lbInfoGateway.RootElement.AccessibleName");
			this.lbInfoGateway.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInfoGateway.RootElement.Alignment")));
			this.lbInfoGateway.RootElement.AngleTransform = ((float)(resources.GetObject("lbInfoGateway.RootElement.AngleTransform")));
			this.lbInfoGateway.RootElement.FlipText = ((bool)(resources.GetObject("lbInfoGateway.RootElement.FlipText")));
			this.lbInfoGateway.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbInfoGateway.RootElement.Margin")));
			this.lbInfoGateway.RootElement.Text = resources.GetString("lbInfoGateway.RootElement.Text");
			this.lbInfoGateway.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbInfoGateway.RootElement.TextOrientation")));
			// 
			// lbGatewayTitle
			// 
			resources.ApplyResources(this.lbGatewayTitle, "lbGatewayTitle");
			this.lbGatewayTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(187)))), ((int)(((byte)(77)))));
			this.lbGatewayTitle.Name = "lbGatewayTitle";
			this.lbGatewayTitle.RootElement.AccessibleDescription = resources.GetString("lbGatewayTitle.RootElement.AccessibleDescription");
			this.lbGatewayTitle.RootElement.AccessibleName = resources.GetString("lbGatewayTitle.RootElement.AccessibleName");
			this.lbGatewayTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbGatewayTitle.RootElement.Alignment")));
			this.lbGatewayTitle.RootElement.AngleTransform = ((float)(resources.GetObject("lbGatewayTitle.RootElement.AngleTransform")));
			this.lbGatewayTitle.RootElement.FlipText = ((bool)(resources.GetObject("lbGatewayTitle.RootElement.FlipText")));
			this.lbGatewayTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbGatewayTitle.RootElement.Margin")));
			this.lbGatewayTitle.RootElement.Text = resources.GetString("lbGatewayTitle.RootElement.Text");
			this.lbGatewayTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbGatewayTitle.RootElement.TextOrientation")));
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "CtrConfig";
			this.panel1.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			this.gbProxy.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbProxyInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plManualConfig)).EndInit();
			this.plManualConfig.ResumeLayout(false);
			this.plManualConfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProxyHost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProxyHost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbManual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbNotProxy)).EndInit();
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbProxyTitle)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
			this.radPanel1.ResumeLayout(false);
			this.radPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGatewayPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbEnableSSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGatewayHost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGatewayPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGatewayHost)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbInfoGateway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbGatewayTitle)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel panel1;
		private Telerik.WinControls.UI.RadLabel lbGatewayTitle;
		private Telerik.WinControls.UI.RadLabel lbProxyTitle;
		private Telerik.WinControls.UI.RadTextBox txtGatewayHost;
		private Telerik.WinControls.UI.RadLabel lblGatewayPort;
		private Telerik.WinControls.UI.RadLabel lblGatewayHost;
		private Telerik.WinControls.UI.RadCheckBox chbEnableSSL;
		private Telerik.WinControls.UI.RadTextBox txtProxyHost;
		private Telerik.WinControls.UI.RadLabel lblPassword;
		private Telerik.WinControls.UI.RadLabel lblUsername;
		private Telerik.WinControls.UI.RadTextBox txtPassword;
		private Telerik.WinControls.UI.RadLabel lblPort;
		private Telerik.WinControls.UI.RadTextBox txtUsername;
		private Telerik.WinControls.UI.RadLabel lblProxyHost;
		private Telerik.WinControls.UI.RadLabel lbInfoGateway;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnSave;
		private System.Windows.Forms.Panel gbProxy;
		private System.Windows.Forms.Panel panel2;
		private RadPanel radPanel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private RadPanel plManualConfig;
		private RadRadioButton rbManual;
        private RadRadioButton rbNotProxy;
		private RadTextBox txtPort;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel5;
		private RadTextBox txtGatewayPort;
		private RadLabel lbProxyInfo;
		private RadLabel radLabel4;
        #endregion
    }
}
