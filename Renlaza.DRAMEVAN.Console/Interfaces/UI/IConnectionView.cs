namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Util;
    using Renlaza.DRAMEVAN.Console.Entities;

    /// <summary>
    /// View of the console's connection to the gateway: the sign-in dialog, then the main window.
    /// </summary>
    internal interface IConnectionView
    {
        void CloseCurrentWarning(string agentId);

        void CloseView(bool restart);

        void EnableForm(bool enable);

        void ShowError(ErrorCodes code, params object[] parameters);

        void ShowWarning(ErrorCodes code, params object[] parameters);

        void ShowWarning(string agentId, ErrorCodes code);

        void UpdateCurrentSession(CurrentSessionInfo session);

        void UpdateState(SessionStateCodes state);

        void UpdateVersion(VersionInfo version);
    }
}
