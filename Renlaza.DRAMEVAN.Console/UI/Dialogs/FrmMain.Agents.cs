using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Console.UI.Controls;

namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    /// <summary>
    /// Las pestañas de los agentes de la ventana principal
    /// </summary>
    internal partial class FrmMain
    {
        #region Métodos

        /// <summary>
        /// The shared part of FrmMain gets the new tab's control back through view.
        /// </summary>
        partial void CreateAgentSession(UserSessionItem session, ref Control view)
        {
            CtrAgentSession agent = new CtrAgentSession();
            agent.Initialize(session);
            view = agent;
        }

        /// <summary>
        /// A view of another type is left alone. The as-cast gives null, and the call is skipped.
        /// </summary>
        partial void CloseAgentSession(Control view)
        {
            (view as CtrAgentSession)?.CloseAgent();
        }

        partial void FullScreenAgentSession(Control view, bool enable)
        {
            (view as CtrAgentSession)?.FullScreen(enable);
        }

        #endregion
    }
}
