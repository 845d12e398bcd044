using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Events;

namespace Renlaza.Tests.Gateway
{
    /// <summary>
    /// Test double of the console's views (its forms and controls are not in the build yet) and of a connector's
    /// events: it records, one line each, what the console shows, and the lines the gateway stand-in receives.
    /// </summary>
    internal class ConsoleViews : IConnectorEvents, IConnectionView, ISessionView, INotificationView, IAgentView, IChatView, IConsoleView, IInventoryView, ISessionListView
    {
        private readonly List<string> log = new List<string>();

        public bool Accept;

        public SessionStateCodes LastState;

        public SearchFilter Filter { get; set; }

        public SpecialistInformation Information { set => this.Record("Information", value.UserName, value.FullName, value.Mail, value.State); }

        public bool InProgress { set { } }

        public string Password => "agent-secret";

        public CurrentState State { set { } }

        public void Record(params object[] what)
        {
            lock (this.log)
            {
                this.log.Add(string.Join(" ", what));
                Monitor.PulseAll(this.log);
            }
        }

        public void Clear()
        {
            lock (this.log)
            {
                this.log.Clear();
            }
        }

        /// <summary>
        /// The lines that start with one of the beginnings, joined by '|'.
        /// </summary>
        public string Lines(params string[] beginnings)
        {
            lock (this.log)
            {
                return string.Join("|", this.log.Where(l => beginnings.Any(l.StartsWith)));
            }
        }

        /// <summary>
        /// Waits for a line that holds the text; returns it, or null after the timeout.
        /// </summary>
        public string Wait(string text, int milliseconds = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            lock (this.log)
            {
                string found;
                while ((found = this.log.FirstOrDefault(l => l.Contains(text))) == null && Monitor.Wait(this.log, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
                {
                }

                return found;
            }
        }

        public bool AcceptServiceRequest(ServiceRequestEvent request) => this.Accept;

        public void AddItem(UserSessionItem session) => this.Record("AddItem", session.Code);

        public void Add(ActiveServiceInfo item) => this.Record("Add", item.AgentSession.Code, item.ServiceType);

        public void ClearItems() => this.Record("ClearItems");

        public void CloseCurrentWarning(string agentId) => this.Record("CloseCurrentWarning", agentId);

        public void CloseView(bool restart) => this.Record("CloseView", restart);

        public void EnableForm(bool enable) { }

        public void LoadInventory(string sessionCode, AgentInventory inventory) => this.Record("LoadInventory", sessionCode, inventory.OS, inventory.PCName);

        public void NotifyChat(UserSessionItem session) { }

        public void NotifySessionOffline(UserSessionItem session) => this.Record("NotifySessionOffline", session.Code);

        public void NotifySessionOnline(UserSessionItem session) => this.Record("NotifySessionOnline", session.Code);

        public void NotifyTransferAccept(string specialistCode, string agentCode, ServiceType service) => this.Record("NotifyTransferAccept", specialistCode, agentCode, service);

        public void OnConnectionConnect(IConnection connection) => this.Record("OnConnectionConnect");

        public void OnConnectionError(Exception ex) => this.Record("OnConnectionError", ex.GetType().Name);

        public void ReceiveMessage(ChatMessageEvent info) => this.Record("ReceiveMessage", info.Session.Code, info.Message.Text);

        public void Remove(ActiveServiceInfo item) { }

        public void RemoveItem(string sessionCode) { }

        public void RequestConnection(UserSessionItem session) { }

        public void ServiceFinished(ServiceFinishedEvent info) { }

        public void ServiceRequest(ServiceRequestEvent info) => this.Record("ServiceRequest", info.Session.Code, info.Service);

        public void SessionItemAction(SessionItemActionEvent e) => this.Record("SessionItemAction", e.Action, e.Session.Code);

        public void ShowError(ChatErrorEvent e) { }

        public void ShowError(ErrorCodes code, params object[] parameters) => this.Record("ShowError", code);

        public void ShowWarning(ErrorCodes code, params object[] parameters) => this.Record("ShowWarning", code);

        public void ShowWarning(string agentId, ErrorCodes code) => this.Record("ShowWarning", agentId, code);

        public void StartServiceResponse(ServiceResponseEvent info) => this.Record("StartServiceResponse", info.AgentSessionCode, info.ErrorCode, info.ServiceSessionCode);

        public void TransferServiceResponse(ServiceResponseEvent e) => this.Record("TransferServiceResponse", e.ConsoleSessionCode, e.ErrorCode);

        public void UpdateCount(int currentPage, int totalPages) => this.Record("UpdateCount", currentPage, totalPages);

        public void UpdateCurrentSession(CurrentSessionInfo session) { }

        public void UpdateState(SessionStateCodes state)
        {
            this.LastState = state;
            this.Record("UpdateState", state);
        }

        public void UpdateVersion(VersionInfo version) { }
    }
}
