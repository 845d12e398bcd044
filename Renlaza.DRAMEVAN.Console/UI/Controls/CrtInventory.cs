using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.Properties;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Util;
using System;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    public partial class CrtInventory : UserControl, IInventoryView
    {
        #region Atributos

        internal InventoryController Controller { get; set; }

        #endregion Atributos

        #region Constructores

        /// <summary>
        /// inicialización del componente a través del método 
        /// <see cref="InitializeComponent"/>
        /// </summary>
        public CrtInventory()
        {
            InitializeComponent();
        }
        #endregion Constructores

        #region Eventos 

        public void LoadInventory(string sessionCode, AgentInventory agentSession)
        {
            // agentSession must not be null, or the action throws at its first field.
            this.InvokeAction(() =>
            {
                txtDomain.Text = agentSession.Domain;
                txtFrequency.Text = agentSession.Frequency;
                txtLanguage.Text = agentSession.Language;
                txtMemory.Text = agentSession.Memory;
                txtOS.Text = agentSession.OS;
                txtOsType.Text = agentSession.OSType;
                txtOsVersion.Text = agentSession.OSVersion;
                txtPath.Text = agentSession.Path;
                txtPcName.Text = agentSession.PCName;
                txtProcessor.Text = agentSession.Processor;
                // The session id comes from the caller's session code, not from the inventory
                // record.
                txtSessionId.Text = sessionCode;
            });
        }
        #endregion

        #region Metodos 

        private void CrtInventory_Load(object sender, EventArgs e)
        {
            // Without a controller the control keeps its designer defaults: no inventory is
            // requested and the OS icon is not switched.
            if (Controller != null)
            {
                Controller.GetInventory();
                LoadOSImage();
            }
        }

        private void LoadOSImage()
        {
            // Codes other than these three leave the image unchanged, which keeps the Windows icon
            // set in the designer.
            switch (Controller.Session.SoftClientCode)
            {
                case ClientCode.Windows:
                    imgOS.Image = Resources.OSWindows;
                    break;
                case ClientCode.Linux:
                    imgOS.Image = Resources.OSLinux;
                    break;
                case ClientCode.Mac:
                    imgOS.Image = Resources.OSMac;
                    break;
            }
        }

        #endregion
    }
}
