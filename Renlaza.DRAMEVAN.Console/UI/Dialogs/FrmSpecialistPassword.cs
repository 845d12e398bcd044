namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using Business;
    using Controls;
    using Properties;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Util;

    /// <summary>
    /// Clase para el formulario de contraseña
    /// </summary>
    public partial class FrmSpecialistPassword : RadForm
    {
        #region Miembros privados

        /// <summary>Asynchronous task for changing password of specialist</summary>
        private System.Threading.Tasks.Task<bool> changePasswordTask;

        /// <summary>Token to cancel password changing.</summary>
        private CancellationTokenSource cancelTokenSrc;

        /// <summary>Localized resources of this form.</summary>
        private System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecialistPassword));

        #endregion Miembros privados

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmSpecialistPassword" /> class.
        /// </summary>
        public FrmSpecialistPassword()
        {
            // Replaced by a fresh source on every request; this one only keeps the field non-null
            // before the first request.
            this.cancelTokenSrc = new CancellationTokenSource();
            this.InitializeComponent();
        }

        #endregion Constructor

        #region Manejadores de eventos

        /// <summary>
        /// Manejador del evento load de la forma principal
        /// </summary>
        /// <param name="sender">Objeto que envía</param>
        /// <param name="e">Argumentos del evento</param>
        private void FrmSpecialistPassword_Load(object sender, EventArgs e)
        {
            this.FormIcon();
            this.textBoxPassword.Select();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A pending task means a request is being waited on: only signal the token, and let
            // btnChange_Click cancel the manager and close the form once its wait loop ends. The
            // title bar close button also routes here.
            if (this.changePasswordTask != null)
            {
                this.cancelTokenSrc.Cancel();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Main event for changing password succesfull or not.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Arguments of event.</param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (this.ValidatePassword())
            {
                // Start replaces the token source, so the cancellation check below reads the token
                // of this request.
                PasswordChangeManager passwordChangeManager = StartChangePasswordRequest();
                WaitChangePasswordRequestToFinish();

                // if thread was canceled when waiting response, close the form
                if (this.cancelTokenSrc.Token.IsCancellationRequested)
                {
                    // Return before GetChangePasswordResponse, so the widgets stay disabled and
                    // the task field stays set while the form closes.
                    passwordChangeManager.Cancel();
                    this.Close();
                    return;
                }

                // get response of changing password
                bool? responseChangeData = GetChangePasswordResponse();

                // No value means the task had not completed; it is reported as a timeout.
                if (responseChangeData.HasValue)
                {
                    if (responseChangeData.Value)
                    {
                        RadMessageBox.Show(this, this.Resources.GetString("PasswordChangedMsg", CultureInfo.CurrentCulture), this.Resources.GetString("SuccessTitle", CultureInfo.CurrentCulture), MessageBoxButtons.OK, RadMessageIcon.Info);
                        // OK is set only on success, so the caller can tell a change from a cancel
                        // or close.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // The form stays open for another try; GetChangePasswordResponse has
                        // already re-enabled the fields.
                        RadMessageBox.Show(this, this.Resources.GetString("UnableChangeError", CultureInfo.CurrentCulture) + ".\nMsg: " + passwordChangeManager.RequestMessageError, this.Resources.GetString("ErrorTitle", CultureInfo.CurrentCulture), MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else
                {
                    RadMessageBox.Show(this, this.Resources.GetString("TimeoutError", CultureInfo.CurrentCulture), this.Resources.GetString("ErrorTitle", CultureInfo.CurrentCulture), MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }


        #endregion Manejadores de eventos

        #region Métodos privados

        /// <summary>
        /// Controls the validation of the form field.
        /// </summary>
        /// <returns>true if field corresponds to expected parameters established on method, false if not</returns>
        private bool ValidatePassword()
        {
            // Only the first failing check is reported, in this order: empty, shorter than 7,
            // mismatch. A 6-character entry gets the length error even when the confirmation
            // differs.
            var valid = false;

            // Obliga a ingresar la contraseńa
            if (this.textBoxPassword.EmptyText.Length == 0)
            {
                RadMessageBox.Show(this, this.Resources.GetString("PasswordEmptyError", CultureInfo.CurrentCulture), this.Resources.GetString("ErrorTitle", CultureInfo.CurrentCulture), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else if (this.textBoxPassword.EmptyText.Length < 7)
            {
                // Minimum is 7 characters: "abcdef" is rejected, "abcdefg" passes.
                RadMessageBox.Show(this, this.Resources.GetString("PasswordLengthError", CultureInfo.CurrentCulture), this.Resources.GetString("ErrorTitle", CultureInfo.CurrentCulture), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else if (this.textBoxConfirmPassword.EmptyText != this.textBoxPassword.EmptyText)
            {
                // String inequality is ordinal and case-sensitive: "Secret1" and "secret1" do not
                // match.
                RadMessageBox.Show(this, this.Resources.GetString("PasswordMatchError", CultureInfo.CurrentCulture), this.Resources.GetString("ErrorTitle", CultureInfo.CurrentCulture), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Method for making request to change password.
        /// </summary>
        /// <returns>Password Manager responsible of handling request.</returns>
        private PasswordChangeManager StartChangePasswordRequest()
        {
            // A cancelled source stays cancelled, so reusing it would end the next wait at once.
            this.cancelTokenSrc = new CancellationTokenSource();
            // Disabling Change stops DoEvents from re-entering btnChange_Click during the wait;
            // Cancel stays enabled.
            this.SetWidgetsEnable(false);

            PasswordChangeManager manager = ConsoleFactory.Instance.PasswordManager;
            // After validation the confirmation text equals the password text.
            manager.Init(this.textBoxConfirmPassword.EmptyText, this.cancelTokenSrc.Token);
            // The wait loop has no timeout of its own; it relies on this task completing.
            this.changePasswordTask = manager.WaitResponse(TimeSpan.FromSeconds(30.0));
            return manager;
        }

        /// <summary>
        /// Method for waiting response of changing password request.
        /// </summary>
        private void WaitChangePasswordRequestToFinish()
        {
            while (!this.changePasswordTask.IsCompleted && !this.cancelTokenSrc.Token.IsCancellationRequested)
            {
                // Pumps messages on the UI thread so Cancel clicks and repaints are handled while
                // waiting.
                Application.DoEvents();
                // Keeps the loop from spinning a core.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Gets the response of changing password  if operation has finished.
        /// </summary>
        /// <returns>The response of changing password, if action is in progress, null</returns>
        private bool? GetChangePasswordResponse()
        {
            bool? operationResult = null;
            if (this.changePasswordTask.IsCompleted)
            {
                // Read only after completion so it does not block; a faulted task throws
                // AggregateException here.
                operationResult = this.changePasswordTask.Result;
            }

            // With no task, Cancel closes the form again instead of signalling the token.
            this.changePasswordTask = null;
            this.SetWidgetsEnable(true);
            return operationResult;
        }

        /// <summary>
        /// Set enable properties of widgets depends on <paramref name="enabled"/>.
        /// </summary>
        /// <param name="enabled">true if widgets should be enabled, false if not.</param>
        private void SetWidgetsEnable(bool enabled)
        {
            this.btnChange.Enabled = enabled;
            this.textBoxConfirmPassword.Enabled = enabled;
            this.textBoxPassword.Enabled = enabled;

            if (enabled)
            {
                this.lblStatus.Text = "";
            }
            else
            {
                this.lblStatus.Text = this.Resources.GetString("StatusMsg", CultureInfo.CurrentCulture);
            }
        }

        #endregion Métodos privados

    }
}
