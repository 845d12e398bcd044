/*
 * Runs the console's session with the gateway: connecting, checking the version, signing in,
 * keeping the session alive and reconnecting, plus the service, chat and list traffic carried over
 * it. Outgoing requests go through Writer on CurrentConnection, which is set once a connection
 * opens. Gateway replies arrive through the public response and notification methods. These update
 * the CurrentSession and version objects held by ConsoleFactory, or repost events through
 * EventAggregator, often tagged with a controller type name or a session code. SetState moves the
 * session between states, updates the connection view and switches the reconnect and keep-alive
 * timers. A session runs Connect, OnConnectionConnect, GatewayVersionResponse (ReadyToLogin),
 * Login, then SignInResponse (Authenticated).
 */
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Communication;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.Business;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Events;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Timers;

namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    internal class SessionController : ISessionManager, IConnectorEvents,
        ISubscriber<VersionInfo>, ISubscriber<CurrentSessionInfo>, ISubscriber<SessionItemActionEvent>,
        ISubscriber<SessionItemChanged>, ISubscriber<NotificationEvent>
    {

        #region Private Constants
        private const string APPLICATION_CODE = "100";
        private const string CURRENT_VERSION = "8.3.0";
        /// <summary>
        /// Keep-alive period used when sign-in reports 0 minutes: 300000 ms.
        /// </summary>
        private static double DEFAULT_KEEPALIVE = TimeSpan.FromMinutes(5).TotalMilliseconds;
        /// <summary>
        /// Upper limit for the reconnect back-off: 120000 ms.
        /// </summary>
        private static double MAX_TIMER_DELAY = TimeSpan.FromMinutes(2).TotalMilliseconds;
        /// <summary>
        /// Starting reconnect delay and step, restored by ResetReconnectTimer: 1000 ms.
        /// </summary>
        private static double MIN_TIMER_DELAY = TimeSpan.FromSeconds(1).TotalMilliseconds;
        #endregion

        #region Public Properties

        private IConnectionView connectionView;
        public IConnectionView ConnectionView
        {
            get => connectionView;
            // Setting a view at once posts the current session and version. This class subscribes
            // to both of those event types, so a newly attached view is brought up to date.
            set { this.connectionView = value; NotifySession(); NotifyVersion(); }

        }

        public INotificationView Notification { get; set; }

        public ISessionView SessionView { get; set; }

        #endregion

        #region Private Properties

        /// <summary>
        /// Starts true, and only DoubleSession sets it false. Nothing here sets it back, so after a
        /// double session the reconnect timer stays off.
        /// </summary>
        private bool CanReconnect { get; set; }

        private IConfigurationManager Configuration { get; set; }

        private Connector ConnectorController { get; set; }

        private IConnection CurrentConnection { get; set; }

        /// <summary>
        /// Reads the shared ConsoleFactory instance on every access, so changes made here are seen
        /// everywhere else that uses that instance.
        /// </summary>
        private CurrentSessionInfo CurrentSession { get => ConsoleFactory.Instance.CurrentSession; }

        /// <summary>
        /// Step for the next reconnect delay. SetState sets it to the previous interval, which
        /// makes the delays grow like a Fibonacci sequence.
        /// </summary>
        private double Increment { get; set; }

        private Timer KeepAliveTimer { get; set; }

        /// <summary>
        /// Holds only the encrypted form produced in SaveCredentials.
        /// </summary>
        private string Password { get; set; }

        private Timer ReconnectTimer { get; set; }

        private string UserName { get; set; }

        private IProtocolWriter Writer { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Both timers are created disabled. SetState alone switches them on, depending on the
        /// state it is given.
        /// </summary>
        public SessionController(IConfigurationManager configuration, IProtocolWriter writer)
        {
            Configuration = configuration;
            Writer = writer;
            // Registers this instance for every ISubscriber type it implements, so the
            // OnEventHandler methods below receive posted events.
            EventAggregator.Instance.Subscribe(this);
            ReconnectTimer = new Timer();
            ReconnectTimer.Elapsed += ReconnectTimer_Elapsed;
            KeepAliveTimer = new Timer();
            KeepAliveTimer.Elapsed += KeepAliveTimer_Elapsed;
            CanReconnect = true;
        }

        #endregion

        #region Publishers

        public void OnEventHandler(VersionInfo e)
        {
            ConnectionView.UpdateVersion(e);
        }

        public void OnEventHandler(CurrentSessionInfo e)
        {
            ConnectionView.UpdateCurrentSession(e);
        }

        public void OnEventHandler(SessionItemActionEvent e)
        {
            SessionView.SessionItemAction(e);
        }

        public void OnEventHandler(SessionItemChanged e)
        {
            // Notification is checked for null here, so state changes can arrive before a
            // notification view is attached.
            if (Notification != null)
            {
                switch (e.State)
                {
                    case CurrentState.Offline:
                        Notification.NotifySessionOffline(e.Session);
                        break;
                    case CurrentState.Online:
                        Notification.NotifySessionOnline(e.Session);
                        break;
                    default:
                        break;
                }
            }
        }

        public void OnEventHandler(NotificationEvent e)
        {
            // The cast on e.Data must match the notification type. For example, ServiceStarted
            // needs an ActiveServiceInfo, and any other type throws InvalidCastException.
            switch (e.NotificationType)
            {
                case NotificationTypes.ConnectionConfigChange:
                    // A configuration change closes the view with true, while a double session in
                    // ShowProtocolError closes it with false.
                    ConnectionView.CloseView(true);
                    break;
                case NotificationTypes.ChatMessage:
                    SessionView.NotifyChat((UserSessionItem)e.Data);
                    break;
                case NotificationTypes.RequestConnection:
                    SessionView.RequestConnection((UserSessionItem)e.Data);
                    break;
                case NotificationTypes.ServiceStarted:
                    // ServiceStarted and ServiceFinished keep the shared session's ActiveServices
                    // list matched to the services the gateway reports.
                    CurrentSession.ActiveServices.Add((ActiveServiceInfo)e.Data);
                    break;
                case NotificationTypes.ServiceFinished:
                    CurrentSession.ActiveServices.Remove((ActiveServiceInfo)e.Data);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Private Events

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the keep-alive is sent
        /// off the UI thread.
        /// </summary>
        private void KeepAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendKeepAlive();
        }

        /// <summary>
        /// The timer repeats, but Connect sets the state to Connecting, which disables it. It only
        /// fires again if the attempt ends in Disconnected.
        /// </summary>
        private void ReconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Connect();
        }

        #endregion

        #region Communication Events

        public void OnConnectionConnect(IConnection connection)
        {
            // The state changes before CurrentConnection is assigned, but the version request must
            // come after the assignment because GetGatewayVersion writes to CurrentConnection.
            SetState(SessionStateCodes.VersionRequest);
            CurrentConnection = connection;
            GetGatewayVersion();
        }

        public void OnConnectionError(Exception ex)
        {
            ExceptionHandler.HandleException(ex);
            // Going to Disconnected lengthens the reconnect delay and starts the reconnect timer,
            // unless CanReconnect is false.
            SetState(SessionStateCodes.Disconnected);
        }

        #endregion

        #region Public Methods

        public void Connect()
        {
            try
            {
                SetState(SessionStateCodes.Connecting);
                // Each attempt builds a new Connector, which calls back into this instance through
                // IConnectorEvents.
                ConnectorController = new Communication.Connector(this);
                ConnectorController.AsyncConnect(Configuration);
            }
            catch (Exception ex)
            {
                // A failure that throws synchronously takes the same path as an asynchronous
                // connection error.
                OnConnectionError(ex);
            }
        }

        public void Disconnected()
        {
            SetState(SessionStateCodes.Disconnected);
        }

        public void EnableInput(string sessionCode, bool enable)
        {
            Writer.SetRemoteInputState(CurrentConnection, sessionCode, enable);
        }

        public void GetAgentList(string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize)
        {
            Writer.RequestAgentList(CurrentConnection, searchId, filter, column, direction, startIndex, pageSize);
        }

        public void GetConsoleList(string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize)
        {
            Writer.RequestConsoleList(CurrentConnection, searchId, filter, column, direction, startIndex, pageSize);
        }

        public void GetGatewayVersion()
        {
            Writer.RequestGatewayVersion(CurrentConnection, CURRENT_VERSION);
        }

        public void GetInventory(string sessionCode)
        {
            Writer.RequestInventory(CurrentConnection, sessionCode);
        }

        public void GetSpecialistInformation(string sessionCode)
        {
            Writer.RequestSpecialistInformation(CurrentConnection, sessionCode);
        }

        public void SendChat(UserSessionItem session, string message)
        {
            // Console peers get specialist chat and every other client code gets agent chat. The
            // same split by client code is used for incoming ConsoleChat and AgentChat.
            if (session.SoftClientCode == ClientCode.Console)
                Writer.SendSpecialistChat(CurrentConnection, session.Code, message);
            else
                Writer.SendAgentChat(CurrentConnection, session.Code, message);
        }

        public void SendKeepAlive()
        {
            Writer.SendKeepAlive(CurrentConnection);
        }

        public void SignIn(string userName, string password)
        {
            Writer.RequestSignIn(CurrentConnection, userName, password, APPLICATION_CODE);
        }

        public void StartService(ServiceType service, string sessionCode, string serviceSessionId, string password)
        {
            // The service id is the enum's integer value as a string. For example, a member with
            // value 3 becomes "3", and that string is looked up in the codes granted at sign-in.
            var id = ((int)service).ToString();
            // When the signed-in session does not list the service, the request is silently not
            // sent.
            if (CurrentSession.Services.Contains(id))
            {
                Writer.RequestStartService(CurrentConnection, sessionCode, id, serviceSessionId, password);
            }
        }

        public void TransferService(ServiceType service, UserSessionItem agent, UserSessionItem console)
        {
            var serviceId = ((int)service).ToString();
            if (CurrentSession.Services.Contains(serviceId))
            {
                // The writer takes the console session code before the agent code.
                Writer.RequestTransferService(CurrentConnection, console.Code, agent.Code, serviceId);
            }
        }

        #endregion

        #region Responses

        public void AgentsListResponse(string searchId, string totalPages, string page, System.Collections.Generic.List<UserSessionItem> list, string count, string total)
        {
            // Tagged with the agents controller's type name so the result reaches that list. Count
            // and Total fall back to 0 when their text does not parse.
            EventAggregator.Instance.Post(new SessionListUpdated
            {
                Result = new SearchResult<UserSessionItem>
                {
                    Count = count.Parse(0),
                    Total = total.Parse(0),
                    Page = list
                }
            }, typeof(AgentsController).FullName);
        }

        public void ConsoleListResponse(string searchId, string totalPages, string page, System.Collections.Generic.List<UserSessionItem> list, string count, string total)
        {
            // Same as AgentsListResponse, but tagged for the consoles controller.
            EventAggregator.Instance.Post(new SessionListUpdated
            {
                Result = new SearchResult<UserSessionItem>
                {
                    Count = count.Parse(0),
                    Total = total.Parse(0),
                    Page = list
                }
            }, typeof(ConsolesController).FullName);
        }

        public void GatewayVersionResponse(string protocol, string version, string downloadUrl)
        {
            var versionInfo = ConsoleFactory.Instance.Version;
            versionInfo.Protocol = protocol;
            versionInfo.Last = version;
            // downloadUrl is a format string. The console client code is put into its {0}
            // placeholder.
            versionInfo.UpdateUrl = string.Format(downloadUrl, ClientCode.Console);
            versionInfo.Current = CURRENT_VERSION;

            // ReadyToLogin resets the reconnect back-off to 1000 ms, because the gateway has
            // answered.
            SetState(SessionStateCodes.ReadyToLogin);
            NotifyVersion();
        }

        public void InventoryResponse(ErrorCodes errorCode, string sessionCode, AgentInventory agentInventory)
        {
            // Failed inventory lookups post nothing and show no error.
            if (errorCode == ErrorCodes.NoError)
            {
                EventAggregator.Instance.Post(new InventoryEvent
                {
                    SessionCode = sessionCode,
                    Inventory = agentInventory
                }, sessionCode);
            }
        }

        public void SendChatResponse(ErrorCodes errorCode, string sessionCode)
        {
            var e = new ChatErrorEvent
            {
                ErrorCode = errorCode,
                SessionCode = sessionCode
            };
            // Posted whatever the error code is, including NoError, tagged with the session code
            // so the matching chat can react.
            EventAggregator.Instance.Post(e, sessionCode);
        }

        public void SignInResponse(ErrorCodes errorCode, string sessionId, string companyCode, string fullName, string keepAlive, string auditUrl, string agentUrl, string apiUrl, string userId, string auditEvery, System.Collections.Generic.List<string> serviceCodes)
        {
            if (errorCode == ErrorCodes.NoError)
            {
                // Name comes from the UserName stored by SaveCredentials, not from the gateway
                // reply.
                CurrentSession.SessionItem = new UserSessionItem
                {
                    Code = sessionId,
                    SoftClientCode = ClientCode.Console,
                    Name = UserName
                };
                CurrentSession.FullName = fullName;
                CurrentSession.UserId = userId.Parse(0L);
                // A non-empty audit URL is what marks the session as audited.
                CurrentSession.IsAudit = !string.IsNullOrEmpty(auditUrl);
                CurrentSession.Services = serviceCodes;
                CurrentSession.StartDate = DateTime.Now;
                CurrentSession.AuditUrl = auditUrl;
                CurrentSession.AgentUrlFormat = agentUrl;
                CurrentSession.ApiUrl = apiUrl;
                CurrentSession.CompanyCode = companyCode;
                CurrentSession.AuditEvery = auditEvery.Parse(0);

                CurrentSession.KeepAlive = keepAlive.Parse(0);
                // keepAlive is in minutes. For example, "3" gives 180000 ms, and "0" or text that
                // parses to 0 gives 300000 ms. The interval is set before SetState enables the
                // timer, so the first tick already uses it.
                KeepAliveTimer.Interval = CurrentSession.KeepAlive != 0 ? TimeSpan.FromMinutes(CurrentSession.KeepAlive).TotalMilliseconds : DEFAULT_KEEPALIVE;

                SetState(SessionStateCodes.Authenticated);
                // Posted after every field is filled, so subscribers see a complete session.
                NotifySession();
            }
            else
            {
                ShowProtocolError(errorCode);
            }
        }

        public void SpecialistInformationResponse(ErrorCodes errorCode, string sessionCode, string state, string date, string userName, string fullName, string mail)
        {
            if (errorCode == ErrorCodes.NoError)
            {
                EventAggregator.Instance.Post(new InventoryEvent
                {
                    SessionCode = sessionCode,
                    Inventory = new SpecialistInformation
                    {
                        SessionCode = sessionCode,
                        State= state.Parse(CurrentState.Offline),
                        LastConnection = DateTime.Parse(date, null, DateTimeStyles.RoundtripKind),
                        UserName= userName,
                        FullName= fullName,
                        Mail=mail
                    }
                }, sessionCode);
            }

        }

        public void StartServiceResponse(ErrorCodes errorCode, string sessionCode, string service, string serviceSessionCode)
        {
            // Posted for success and failure alike, tagged with the agent session code. The
            // console code is this session's own code.
            EventAggregator.Instance.Post(new ServiceResponseEvent
            {
                ErrorCode = errorCode,
                AgentSessionCode = sessionCode,
                ConsoleSessionCode = CurrentSession.SessionItem.Code,
                Service = service.Parse(ServiceType.None),
                ServiceSessionCode = serviceSessionCode
            }, sessionCode);

            if (errorCode != ErrorCodes.NoError)
            {
                ShowProtocolError(errorCode);
            }
        }

        public void TransferServiceResponse(ErrorCodes errorCode, string specialistCode, string agentCode, string serviceCode)
        {
            // Tagged with the specialist code. Unlike StartServiceResponse, the console code here
            // is the specialist from the reply.
            EventAggregator.Instance.Post(new ServiceResponseEvent
            {
                ErrorCode = errorCode,
                AgentSessionCode = agentCode,
                ConsoleSessionCode = specialistCode,
                Service = serviceCode.Parse(ServiceType.None)
            }, specialistCode);

            if (errorCode != ErrorCodes.NoError)
            {
                // The specialist code and service code are passed on as message parameters for the
                // view.
                ShowProtocolError(errorCode, specialistCode, serviceCode);
            }
            else
            {
                Notification.NotifyTransferAccept(specialistCode, agentCode, serviceCode.Parse(ServiceType.None));
            }
        }

        private void ShowProtocolError(ErrorCodes errorCode, params object[] parameters)
        {
            // Only the codes listed here reach the view. Any other error code is dropped without a
            // message.
            switch (errorCode)
            {
                case ErrorCodes.IPAddressInvalid:
                case ErrorCodes.IPAddressAlreadyUsed:
                    ConnectionView.ShowError(errorCode, parameters);
                    break;
                case ErrorCodes.DoubleSession:
                    ConnectionView.ShowError(errorCode, parameters);
                    // A double session also closes the connection view, with false.
                    ConnectionView.CloseView(false);
                    break;
                case ErrorCodes.UsernamePasswordInvalid:
                case ErrorCodes.EmailNotFoundInDatabase:
                case ErrorCodes.ShippingCannotAccessFavoriteUserWhitelist:
                case ErrorCodes.UserCannotAccessWhitelist:
                case ErrorCodes.UserHasNoAssociatedServices:
                case ErrorCodes.CompanyCodeNotFoundInDatabase:
                case ErrorCodes.UserNotFoundInDatabase:
                case ErrorCodes.InvitationExpired:
                case ErrorCodes.ViewerPluginNotInstalled:
                    ConnectionView.ShowWarning(errorCode, parameters);
                    break;
                default:
                    break;
            }
        }

        public void AgentChat(string sessionCode, string name, string clientCode, string message)
        {
            var e = new ChatMessageEvent
            {
                Session = new UserSessionItem
                {
                    Code = sessionCode,
                    Name = name,
                    SoftClientCode = clientCode.Parse(ClientCode.None)
                },
                Message = new MessageInfo
                {
                    MessageType = MessageTypeCode.Received,
                    Text = message,
                    Date = DateTime.Now
                }
            };

            // The action event opens the session item first, then the message is posted, tagged
            // with that session's code.
            EventAggregator.Instance.Send(new SessionItemActionEvent
            {
                Action = SessionItemActionCode.Open,
                Session = e.Session
            });
            EventAggregator.Instance.Post(e, sessionCode);
        }

        public void AgentState(string sessionCode, string name, string clientCode, string state)
        {
            var session = new UserSessionItem
            {
                Code = sessionCode,
                Name = name,
                SoftClientCode = clientCode.Parse(ClientCode.None)
            };

            var e = new SessionItemChanged
            {
                Session = session,
                State = state.Parse(CurrentState.Offline)
            };

            // The same event is posted three ways: untagged, tagged for the agents controller, and
            // tagged with the session's own code. This class subscribes to SessionItemChanged, and
            // its handler raises the online/offline notification.
            EventAggregator.Instance.Post(e);
            EventAggregator.Instance.Post(e, typeof(AgentsController).FullName);
            EventAggregator.Instance.Post(e, session.Code);
        }

        /// <summary>
        /// Same flow as AgentChat, but the sender is always marked as a Console client.
        /// </summary>
        public void ConsoleChat(string sessionCode, string name, string message)
        {
            var e = new ChatMessageEvent
            {
                Session = new UserSessionItem
                {
                    Code = sessionCode,
                    Name = name,
                    SoftClientCode = ClientCode.Console
                },
                Message = new MessageInfo
                {
                    MessageType = MessageTypeCode.Received,
                    Text = message,
                    Date = DateTime.Now
                }
            };

            EventAggregator.Instance.Send(new SessionItemActionEvent
            {
                Action = SessionItemActionCode.Open,
                Session = e.Session
            });
            EventAggregator.Instance.Post(e, sessionCode);
        }

        /// <summary>
        /// Same as AgentState, but the item is a Console client and the tagged post goes to the
        /// consoles controller.
        /// </summary>
        public void ConsoleState(string sessionCode, string name, string state)
        {
            var session = new UserSessionItem
            {
                Code = sessionCode,
                Name = name,
                SoftClientCode = ClientCode.Console
            };
            var e = new SessionItemChanged
            {
                Session = session,
                State = state.Parse(CurrentState.Offline)
            };

            EventAggregator.Instance.Post(e);
            EventAggregator.Instance.Post(e, typeof(ConsolesController).FullName);
            EventAggregator.Instance.Post(e, session.Code);
        }

        public void DoubleSession()
        {
            // Cleared before the error is shown, so any later Disconnected state does not restart
            // the reconnect timer.
            CanReconnect = false;
            ShowProtocolError(ErrorCodes.DoubleSession);
        }

        public void NotifyAgentScreenChanged(string agentId, string state)
        {
            // "0" means the screen is unblocked and any other integer means blocked. int.Parse
            // throws on non-numeric text.
            bool isAgentBlocked = int.Parse(state) != 0;
            // The view call runs on a thread-pool task, so the caller does not wait for the
            // warning.
            Task.Run(() =>
            {
                if (isAgentBlocked)
                {
                    ConnectionView.ShowWarning(agentId, ErrorCodes.AgentScreenIsBlocked);
                }
                else
                {
                    ConnectionView.CloseCurrentWarning(agentId);
                }
            }
            );

        }

        public void StartServiceRequest(string sessionCode, string name, string clientCode, string serviceCode)
        {
            var serviceType = serviceCode.Parse(ServiceType.None);
            var serviceInfo = new ServiceRequestEvent
            {
                Session = new UserSessionItem
                {
                    Code = sessionCode,
                    Name = name,
                    SoftClientCode = clientCode.Parse(ClientCode.None)
                },
                Service = serviceType
            };

            // This notification comes back to OnEventHandler(NotificationEvent), which passes the
            // session to SessionView.RequestConnection before the user is asked.
            EventAggregator.Instance.Post(new NotificationEvent
            {
                NotificationType = NotificationTypes.RequestConnection,
                Data = serviceInfo.Session
            });

            // The session view decides whether to accept. Accepting shows the session and posts
            // the request to it, and refusing sends a deny to the gateway.
            if (SessionView.AcceptServiceRequest(serviceInfo))
            {
                StartService(serviceInfo);
            }
            else
            {
                Writer.DenyStartService(CurrentConnection, sessionCode, serviceCode);
            }
        }

        public void TransferServiceRequest(string specialistCode, string userName, string agentCode, string who, string clientCode, string serviceCode)
        {
            var serviceType = serviceCode.Parse(ServiceType.None);
            var serviceInfo = new TransferRequestEvent
            {
                Specialist = new UserSessionItem
                {
                    Code = specialistCode,
                    Name = userName,
                    SoftClientCode = ClientCode.Console
                },
                Session = new UserSessionItem
                {
                    Code = agentCode,
                    Name = who,
                    SoftClientCode = clientCode.Parse(ClientCode.None)
                },
                Service = serviceType
            };

            EventAggregator.Instance.Post(new NotificationEvent
            {
                NotificationType = NotificationTypes.RequestConnection,
                Data = serviceInfo.Session
            });

            // TransferRequestEvent is passed to StartService as a ServiceRequestEvent. Acceptance
            // is written to the gateway before the session is shown.
            if (SessionView.AcceptServiceRequest(serviceInfo))
            {
                Writer.AcceptTransferService(CurrentConnection, specialistCode, agentCode, serviceCode);
                StartService(serviceInfo);
            }
            else
            {
                Writer.DenyTransferService(CurrentConnection, specialistCode, agentCode, serviceCode);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A failure while sending the sign-in is handled as a connection error, so the state moves
        /// on to Disconnected.
        /// </summary>
        public void Login()
        {
            try
            {
                SetState(SessionStateCodes.Authenticating);
                // The password manager holds the password last changed to, which the gateway now expects.
                SignIn(UserName, ConsoleFactory.Instance.PasswordManager.LastUserPassword);
            }
            catch (Exception ex)
            {
                OnConnectionError(ex);
            }
        }

        public void NotifySession()
        {
            EventAggregator.Instance.Post(CurrentSession);
        }

        public void NotifyVersion()
        {
            EventAggregator.Instance.Post(ConsoleFactory.Instance.Version);
        }

        /// <summary>
        /// Only the encrypted form is kept. Login later sends it, as the password manager holds it
        /// (the one changed to, after a change), not the plain password.
        /// </summary>
        public void SaveCredentials(string userName, string password)
        {
            UserName = userName;
            Password = DRAMEVANPassword.EncryptedPassword(password);
            ConsoleFactory.Instance.PasswordManager.SetLastPassword(Password);
        }

        /// <summary>
        /// Disconnected grows the reconnect delay. After a reset (1000 ms, step 1000), repeated
        /// disconnects give 2000, 3000, 5000, 8000 ms and so on, capped at 120000 ms. Before any
        /// reset the step starts at 0, so the first disconnect leaves the interval unchanged.
        /// </summary>
        public void SetState(SessionStateCodes state)
        {
            switch (state)
            {
                case SessionStateCodes.Disconnected:
                    if (CanReconnect)
                    {
                        var previousInterval = ReconnectTimer.Interval;
                        ReconnectTimer.Interval = Math.Min(ReconnectTimer.Interval + Increment, MAX_TIMER_DELAY);
                        Increment = Math.Min(previousInterval, MAX_TIMER_DELAY);
                    }
                    break;
                case SessionStateCodes.ReadyToLogin:
                    ResetReconnectTimer();
                    break;
                default:
                    break;
            }

            ConnectionView.UpdateState(state);
            // The form is enabled only in ReadyToLogin and Authenticated.
            ConnectionView.EnableForm(state == SessionStateCodes.ReadyToLogin || state == SessionStateCodes.Authenticated);

            // Each call switches both timers: reconnect runs only while Disconnected and
            // reconnection is allowed, and keep-alive only while Authenticated.
            ReconnectTimer.Enabled = CanReconnect && state == SessionStateCodes.Disconnected;
            KeepAliveTimer.Enabled = state == SessionStateCodes.Authenticated;
        }

        private void ResetReconnectTimer()
        {
            ReconnectTimer.Interval = MIN_TIMER_DELAY;
            Increment = MIN_TIMER_DELAY;
        }

        /// <summary>
        /// Asks for the session item to be shown, then posts the request tagged with that session's
        /// code.
        /// </summary>
        private void StartService(ServiceRequestEvent serviceInfo)
        {
            EventAggregator.Instance.Send(new SessionItemActionEvent
            {
                Session = serviceInfo.Session,
                Action = SessionItemActionCode.Show
            });

            EventAggregator.Instance.Post(serviceInfo, serviceInfo.Session.Code);
        }

        #endregion
    }
}
