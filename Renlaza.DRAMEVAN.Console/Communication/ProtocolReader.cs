using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;
using Renlaza.DRAMEVAN.Console.UI.Controllers;

namespace Renlaza.DRAMEVAN.Console.Communication
{
    /// <summary>
    /// Reads the gateway's messages, one XML element a UTF-8 line, from the chunks a connection receives, and hands
    /// each to the session controller's response methods.
    /// </summary>
    internal class ProtocolReader : IProtocolReader
    {
        #region Members

        /// <summary>
        /// Per connection: the bytes of a message not yet complete, and whether its end was handled.
        /// </summary>
        private readonly ConditionalWeakTable<IConnection, ConnectionState> States = new ConditionalWeakTable<IConnection, ConnectionState>();

        #endregion

        #region Properties

        private SessionController Session { get; set; }

        #endregion

        #region Constructors

        public ProtocolReader(SessionController session)
        {
            Session = session;
        }

        #endregion

        #region Interface implementations

        /// <summary>
        /// A chunk may end inside a message or hold several: each complete line is dispatched, and the rest waits
        /// for the next chunk of the same connection.
        /// </summary>
        public void ProcessMessage(IConnection connection, byte[] buffer, int count)
        {
            // The state is keyed to the connection without keeping it alive, so it goes away with
            // the connection.
            var pending = States.GetOrCreateValue(connection).Pending;
            int start = 0;
            for (int i = 0; i < count; i++)
            {
                // Splits on the LF byte. UTF-8 never uses 0x0A inside a multi-byte character, so a
                // split cannot cut a character in two.
                if (buffer[i] == (byte)'\n')
                {
                    pending.Write(buffer, start, i - start);
                    // GetBuffer can return an array longer than the data, so Length bounds the
                    // read. Trim removes a CR before the LF. For example, "<a/>\r\n<b" dispatches
                    // <a/> and keeps the 2 bytes "<b".
                    var line = Encoding.UTF8.GetString(pending.GetBuffer(), 0, (int)pending.Length).Trim();
                    // Cleared and advanced before dispatch. If Parse or a handler throws, the rest
                    // of this chunk is not processed, and OnReadData then closes the connection.
                    pending.SetLength(0);
                    start = i + 1;
                    // Blank or whitespace-only lines are skipped.
                    if (line.Length > 0)
                    {
                        Dispatch(XElement.Parse(line));
                    }
                }
            }

            // Keeps the bytes after the last LF; this may be zero bytes.
            pending.Write(buffer, start, count - start);
        }

        /// <summary>
        /// Closes the connection and tells the controller once: the Close made here, or the connection's own, calls
        /// this again for the same connection.
        /// </summary>
        public void OnSessionDisconnected(IConnection connection)
        {
            var state = States.GetOrCreateValue(connection);
            // The lock lets only the first caller through when a read failure and a Close race.
            // Closed is never reset, so a connection object is disconnected only once.
            lock (state)
            {
                if (state.Closed)
                {
                    return;
                }

                state.Closed = true;
            }

            // This Close calls back here through DisposeClient, and that call returns at the
            // Closed check, so Session.Disconnected runs once.
            connection.Close();
            Session.Disconnected();
        }

        #endregion

        #region Private methods

        private void Dispatch(XElement message)
        {
            // Returns null for an absent attribute, so every handler receives null for a field the
            // gateway left out.
            Func<string, string> field = name => (string)message.Attribute(name);
            // Parsed for every message, with GeneralError as the fallback passed to Parse, even
            // for messages whose handler takes no error.
            var error = field("error").Parse(ErrorCodes.GeneralError);
            switch (message.Name.LocalName)
            {
                case "version":
                    Session.GatewayVersionResponse(field("protocol"), field("version"), field("url"));
                    break;
                case "signin":
                    // Service ids follow the order of the service child elements; one without an
                    // id adds null.
                    Session.SignInResponse(error, field("sessionid"), field("company"), field("fullname"), field("keepalive"), field("auditurl"), field("agenturl"), field("apiurl"), field("userid"), field("auditevery"),
                        message.Elements("service").Select(s => (string)s.Attribute("id")).ToList());
                    break;
                case "agents":
                    Session.AgentsListResponse(field("searchid"), field("pages"), field("page"), Sessions(message), field("count"), field("total"));
                    break;
                case "consoles":
                    Session.ConsoleListResponse(field("searchid"), field("pages"), field("page"), Sessions(message), field("count"), field("total"));
                    break;
                case "agentstate":
                    Session.AgentState(field("sessionid"), field("who"), field("client"), field("state"));
                    break;
                case "consolestate":
                    Session.ConsoleState(field("sessionid"), field("who"), field("state"));
                    break;
                case "agentchat":
                    Session.AgentChat(field("sessionid"), field("who"), field("client"), field("text"));
                    break;
                case "consolechat":
                    Session.ConsoleChat(field("sessionid"), field("who"), field("text"));
                    break;
                case "chatresult":
                    Session.SendChatResponse(error, field("sessionid"));
                    break;
                case "inventory":
                    Session.InventoryResponse(error, field("sessionid"), new AgentInventory
                    {
                        Domain = field("domain"),
                        Frequency = field("frequency"),
                        Language = field("language"),
                        Memory = field("memory"),
                        OS = field("os"),
                        OSType = field("ostype"),
                        OSVersion = field("osversion"),
                        Path = field("path"),
                        PCName = field("pcname"),
                        Processor = field("processor")
                    });
                    break;
                case "specialist":
                    Session.SpecialistInformationResponse(error, field("sessionid"), field("state"), field("date"), field("user"), field("fullname"), field("mail"));
                    break;
                case "startservice":
                    Session.StartServiceResponse(error, field("sessionid"), field("service"), field("servicesessionid"));
                    break;
                case "servicerequest":
                    Session.StartServiceRequest(field("sessionid"), field("who"), field("client"), field("service"));
                    break;
                case "transfer":
                    Session.TransferServiceResponse(error, field("specialist"), field("agent"), field("service"));
                    break;
                case "transferrequest":
                    Session.TransferServiceRequest(field("specialist"), field("user"), field("agent"), field("who"), field("client"), field("service"));
                    break;
                case "screen":
                    Session.NotifyAgentScreenChanged(field("agent"), field("state"));
                    break;
                case "doublesession":
                    Session.DoubleSession();
                    break;
                default:
                    // The console has no handler for anything else the gateway may send.
                    break;
            }
        }

        private static List<UserSessionItem> Sessions(XElement message)
        {
            // One item per session child element, in document order, with ClientCode.None passed
            // as the fallback for the client attribute.
            return message.Elements("session").Select(s => new UserSessionItem
            {
                Code = (string)s.Attribute("sessionid"),
                Name = (string)s.Attribute("who"),
                SoftClientCode = ((string)s.Attribute("client")).Parse(ClientCode.None)
            }).ToList();
        }

        #endregion

        #region Nested types

        private class ConnectionState
        {
            public bool Closed;

            public readonly MemoryStream Pending = new MemoryStream();
        }

        #endregion
    }
}
