/*
 * Lets the user choose notification settings: one checkbox turns visual notification on or off,
 * and six more, sound plus five event types, sit in an actions group. The form is the view for a
 * NotifyConfigController built around it. The Notify property packs the seven checkbox states into
 * a NotifyConfig and unpacks one back into them. Loading and saving go through the controller, and
 * the visual checkbox enables or disables the actions group.
 */
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Util;
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    internal partial class FrmNotify : RadForm, INotifyConfigView
    {
        internal NotifyConfigController Controller { get; set; }
        #region Constructor
        public FrmNotify()
        {
            // The controller is created before the controls exist, so it must not touch the view
            // while it is being built.
            Controller = new NotifyConfigController( this );
            InitializeComponent();
            // LoadData runs only after InitializeComponent, because the checkboxes that Notify
            // reads and writes are created there.
            LoadData();
        }
        #endregion

        #region Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveData();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (FormatException fex)
            {
                ExceptionHandler.HandleException(fex, PolicyType.UserInterface, true);
                NotificationService.Information(this, fex.Message);
            }
        }

        private void rcbEnableVisual_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            ShowMessagesEnabled = rcbEnableVisual.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        }

        #endregion

        #region Events by Behavior
        /// <summary>
        /// Disabling gbActions greys out the sound and event checkboxes but keeps their Checked
        /// values.
        /// </summary>
        private bool ShowMessagesEnabled
        {
            set
            {
                gbActions.Enabled = value;
            }
        }
        #endregion

        #region Methods

        private void LoadData()
        {
            Controller.Load();
        }

        private void SaveData()
        {
            Controller.Save();
        }
        #endregion

        #region Implement Interface
        public NotifyConfig Notify
        {
            get
            {
                // Each read builds a new NotifyConfig from the current checkbox states, including
                // checkboxes inside a disabled group.
                return new NotifyConfig
                {
                    ChatAgent = rcbChatAgent.Checked,
                    ChatSpecialist = rcbChatSpecialist.Checked,
                    EnableSound = rcbEnableSound.Checked,
                    EnableVisual = rcbEnableVisual.Checked,
                    NewAgent = rcbNewAgent.Checked,
                    NewSpecialist = rcbNewSpecialist.Checked,
                    RequestService = rcbRequestService.Checked
                };
            }

            set
            {
                rcbChatAgent.Checked = value.ChatAgent;
                rcbChatSpecialist.Checked = value.ChatSpecialist;
                rcbEnableSound.Checked = value.EnableSound;
                rcbEnableVisual.Checked = value.EnableVisual;
                rcbNewAgent.Checked = value.NewAgent;
                rcbNewSpecialist.Checked = value.NewSpecialist;
                rcbRequestService.Checked = value.RequestService;

                // This call keeps the actions group in step with EnableVisual even if setting
                // Checked raises no toggle event.
                ShowMessagesEnabled = value.EnableVisual;
            }
        }
        #endregion

        private void FrmNotify_Load(object sender, EventArgs e)
        {
            this.FormIcon();
        }
    }
}
