namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Console.Entities;
    using Renlaza.DRAMEVAN.Console.Interfaces.Business;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// Controlador de la vista ChatView
    /// </summary>
    internal class ChatController : ISubscriber<ChatMessageEvent>
        , ISubscriber<ChatErrorEvent>
    {
        #region Atributos

        /// <summary>
        /// Administrador de sesiones
        /// </summary>
        private readonly ISessionManager SessionService;

        #endregion

        #region Propiedades

        /// <summary>
        /// Modelo de datos de la vista
        /// </summary>
        private ConversationInfo Model
        {
            get;
            set;
        }

        /// <summary>
        /// Vista controlada
        /// </summary>
        private IChatView View
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de ChatController
        /// </summary>
        /// <param name="view">Vista controlada</param>
        /// <param name="session">Elemento de sesión receptor del chat</param>
        public ChatController(IChatView view, UserSessionItem session)
        {
            View = view;
            // The model pairs the operator's own session with the receiver and keeps the messages,
            // so Load can rebuild the conversation when the view is opened again.
            Model = new ConversationInfo(ConsoleFactory.Instance.CurrentSession.SessionItem, session);
            SessionService = ConsoleFactory.Instance.SessionManager;
            EventAggregator.Instance.Subscribe(this, session.Code);
        }

        #endregion

        #region ISubscriber<ChatMessageEvent> Members

        /// <summary>
        /// Manejador del evento ChatMessageEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(ChatMessageEvent e)
        {
            // The message is stored before it is shown, so a later Load replays it.
            Model.AddMessage(e.Message);
            View.ReceiveMessage(e);
            // The same notification is posted twice: once without a code for general listeners,
            // and once under the sender's session code so that session's AgentController shows the
            // chat alert.
            var notify = new NotificationEvent() { NotificationType = NotificationTypes.ChatMessage, Data = e.Session };
            EventAggregator.Instance.Post(notify);
            EventAggregator.Instance.Post(notify, e.Session.Code);
        }

        #endregion

        #region ISubscriber<ChatErrorEvent> Members

        /// <summary>
        /// Manejador del evento ChatErrorEvent
        /// </summary>
        /// <param name="e">Argumentos del evento</param>
        public void OnEventHandler(ChatErrorEvent e)
        {
            View.ShowError(e);
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Carga un nuevo chat
        /// </summary>
        public void Load()
        {
            // One event object is reused for every stored message, so the view must read it during
            // the call and not keep the instance.
            var messageEvent = new ChatMessageEvent() { Session = Model.Receiver };
            foreach (var message in Model.Messages)
            {
                messageEvent.Message = message;
                View.ReceiveMessage(messageEvent);
            }
        }

        /// <summary>
        /// Enviar un mensaje de chat
        /// </summary>
        /// <param name="message">Mensaje de chat</param>
        public void SendChat(MessageInfo message)
        {
            // Only the text is sent. Outgoing messages are not added to Model here; only received
            // ones are.
            SessionService.SendChat(Model.Receiver, message.Text);
        }

        #endregion
    }
}
