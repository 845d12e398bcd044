/*
 * Extension methods that let any form show the about and notification dialogs modally, or open
 * help, feedback mail, the logs folder or a session-id mail through the shell. Each shell action
 * goes through StartProcess, which reports failures instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.UI.Dialogs;
using Telerik.WinControls.UI;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    static public class FormExt
    {
        #region Methods

        static public void FormIcon(this Form form)
        {
            // Clears the form's title text; the icon itself is not changed here.
            form.Text = "";
        }

        static public void FormIcon(this RadForm form)
        {
            form.Text = "";
        }

        static public void SendFeedback(this Form form)
        {
            StartProcess(HelpConfig.Mail);
        }

        static public void SendSessionId(this Form form)
        {
            // The session code is escaped before being inserted into the mail link, so "A B&C"
            // becomes "A%20B%26C" and cannot break the link.
            StartProcess(string.Format(HelpConfig.SessionIdMail, Uri.EscapeDataString(ConsoleFactory.Instance.CurrentSession.SessionItem.Code)));
        }

        static public DialogResult ShowAbout(this Form form)
        {
            // The dialog is disposed once ShowDialog returns its result.
            using (FrmAbout frmAbout = new FrmAbout())
            {
                return frmAbout.ShowDialog(form);
            }
        }

        static public void ShowHelp(this Form form)
        {
            StartProcess(HelpConfig.Url);
        }

        static public void ShowLogs(this Form form)
        {
            // The logs path is relative to the application's startup folder.
            StartProcess(System.IO.Path.Combine(Application.StartupPath, HelpConfig.LogsPath));
        }

        static public DialogResult ShowNotifyConfig(this Form form)
        {
            using (FrmNotify frmNotify = new FrmNotify())
            {
                return frmNotify.ShowDialog(form);
            }
        }

        #endregion

        #region Private

        static internal void StartProcess(string commandLine)
        {
            try
            {
                // The string is passed to Process.Start, so the system opens it with its
                // registered handler.
                Process.Start(commandLine);
            }
            catch (Exception ex)
            {
                // Failures are reported through the presentation policy and never reach the
                // caller.
                ExceptionHandler.HandleException(ex, PolicyType.Presentation, true);
            }
        }

        #endregion
    }
}
