using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.UI.Controls;
using Renlaza.DRAMEVAN.Console.UI.Util;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    /// <summary>
    /// Class to manage FrmPassword
    /// </summary>
    /// <seealso cref="Telerik.WinControls.UI.RadForm" />
    internal partial class FrmPassword : RadForm
    {
        #region Properties

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The value of the control CtrPasswordText.</value>
        public string Password
        {
            // Encrypts on every read from the control's current EmptyText, so callers should read
            // it once after ShowDialog returns OK.
            get { return Common.Util.DRAMEVANPassword.EncryptedPassword(this.ctrPasswordText1.EmptyText); }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmPassword"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        public FrmPassword(ServiceType type)
        {
            this.InitializeComponent();
            // InitializeComponent must run first because it creates pbServiceType; this replaces
            // the designer's default image with the one for the given type.
            this.pbServiceType.Image = SessionResources.GetServiceImage(type);
        }
        #endregion

        #region Event's

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.ValidatePassword();
        }

        /// <summary>
        /// Handles the Load event of the frmPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FrmPassword_Load(object sender, EventArgs e)
        {
            this.FormIcon();

            // Focus starts in the password field, and since AcceptButton is btnOk, Enter runs the
            // same check.
            this.ctrPasswordText1.Select();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the password.
        /// </summary>
        private void ValidatePassword()
        {
            // On null or empty text the dialog stays open with no message and DialogResult
            // unchanged.
            if (!string.IsNullOrEmpty(this.ctrPasswordText1.EmptyText))
            {
                // Set before Close so the caller sees OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion
    }
}
