using System;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Dialogs;

namespace Renlaza.DRAMEVAN.Console
{
    /// <summary>
    /// Punto de entrada de la consola
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Construye la fábrica, muestra el login hasta que el usuario inicia sesión o sale, y
        /// después la ventana principal
        /// </summary>
        [STAThread]
        internal static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The factory is complete before any form exists: the forms read it as they are built.
            SessionController controller = (SessionController)ConsoleFactory.Instance.SessionManager;
            DialogResult result;
            do
            {
                // Retry: the connection settings changed; the login connects again on Load.
                using (FrmLogin frmLogin = new FrmLogin(controller))
                {
                    controller.ConnectionView = frmLogin;
                    result = frmLogin.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    using (FrmMain frmMain = new FrmMain(controller))
                    {
                        controller.SessionView = frmMain;
                        controller.Notification = frmMain;
                        controller.ConnectionView = frmMain;
                        Application.Run(frmMain);
                        result = frmMain.DialogResult;
                    }
                }
            }
            while (result == DialogResult.Retry);
        }
    }
}
