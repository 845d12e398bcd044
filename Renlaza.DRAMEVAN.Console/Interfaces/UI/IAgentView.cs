namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Common.Util;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Tab of one agent.
    /// </summary>
    internal interface IAgentView
    {
        /// <summary>
        /// The only value the view gives back; State and the events go into the view.
        /// </summary>
        string Password { get; }

        CurrentState State { set; }

        void NotifyChat(UserSessionItem session);

        void ServiceFinished(ServiceFinishedEvent info);

        void ServiceRequest(ServiceRequestEvent info);

        void StartServiceResponse(ServiceResponseEvent info);
    }
}
