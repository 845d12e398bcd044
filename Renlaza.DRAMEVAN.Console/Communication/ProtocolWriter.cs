using System;
using System.Text;
using System.Xml.Linq;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;

namespace Renlaza.DRAMEVAN.Console.Communication
{
    /// <summary>
    /// Writes the console's requests to the gateway. Each message is one XML element on one UTF-8 line: the element
    /// is the request and its attributes are the fields; a new line inside a field travels as a character reference.
    /// </summary>
    internal class ProtocolWriter : IProtocolWriter
    {
        #region Interface implementations

        public void AcceptTransferService(IConnection connection, string specialistCode, string agentCode, string serviceCode)
        {
            Write(connection, "accepttransfer", "specialist", specialistCode, "agent", agentCode, "service", serviceCode);
        }

        public void DenyStartService(IConnection connection, string sessionCode, string serviceCode)
        {
            Write(connection, "denyservice", "sessionid", sessionCode, "service", serviceCode);
        }

        public void DenyTransferService(IConnection connection, string specialistCode, string agentCode, string serviceCode)
        {
            Write(connection, "denytransfer", "specialist", specialistCode, "agent", agentCode, "service", serviceCode);
        }

        public void RequestAgentList(IConnection connection, string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize)
        {
            // direction goes as its SortDirection member name, and startIndex and pageSize as
            // "start" and "size".
            Write(connection, "agents", "searchid", searchId, "filter", filter, "column", column, "direction", direction, "start", startIndex, "size", pageSize);
        }

        public void RequestConsoleList(IConnection connection, string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize)
        {
            Write(connection, "consoles", "searchid", searchId, "filter", filter, "column", column, "direction", direction, "start", startIndex, "size", pageSize);
        }

        public void RequestGatewayVersion(IConnection connection, string version)
        {
            Write(connection, "version", "v", version);
        }

        public void RequestInventory(IConnection connection, string sessionCode)
        {
            Write(connection, "inventory", "sessionid", sessionCode);
        }

        public void RequestSignIn(IConnection connection, string userName, string password, string applicationCode)
        {
            Write(connection, "signin", "user", userName, "password", password, "app", applicationCode);
        }

        public void RequestSpecialistInformation(IConnection connection, string sessionCode)
        {
            Write(connection, "specialist", "sessionid", sessionCode);
        }

        public void RequestStartService(IConnection connection, string sessionCode, string serviceId, string serviceSessionId, string password)
        {
            Write(connection, "startservice", "sessionid", sessionCode, "service", serviceId, "servicesessionid", serviceSessionId, "password", password);
        }

        public void RequestTransferService(IConnection connection, string consoleCode, string agentCode, string serviceId)
        {
            Write(connection, "transfer", "console", consoleCode, "agent", agentCode, "service", serviceId);
        }

        public void SendAgentChat(IConnection connection, string sessionCode, string message)
        {
            Write(connection, "agentchat", "sessionid", sessionCode, "text", message);
        }

        public void SendKeepAlive(IConnection connection)
        {
            Write(connection, "keepalive");
        }

        public void SendSpecialistChat(IConnection connection, string sessionCode, string message)
        {
            Write(connection, "consolechat", "sessionid", sessionCode, "text", message);
        }

        public void SetRemoteInputState(IConnection connection, string sessionCode, bool enable)
        {
            // Sent as 1 or 0, because a bool attribute would be written as "true" or "false".
            Write(connection, "input", "sessionid", sessionCode, "enable", enable ? 1 : 0);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds the message whole and writes it in one call, because the UI, the timers and the reader's thread
        /// share the connection's stream. A failed write is handled as the connection's own failures are.
        /// </summary>
        /// <param name="fields">Pairs of field name and value; a null value is sent empty.</param>
        private static void Write(IConnection connection, string name, params object[] fields)
        {
            var message = new XElement(name);
            // fields holds name and value pairs, so its length must be even; an odd count makes
            // fields[i + 1] throw IndexOutOfRangeException.
            for (int i = 0; i < fields.Length; i += 2)
            {
                // A null value would remove the attribute, so it is sent empty instead. A repeated
                // name keeps only its last value. Enums go as their member names and ints as
                // digits.
                message.SetAttributeValue((string)fields[i], fields[i + 1] ?? string.Empty);
            }

            // DisableFormatting keeps the element on one line, and "\n" ends the message. For
            // example, "input" with sessionid "s1" and enable 1 becomes <input sessionid="s1"
            // enable="1" /> and a new line.
            var bytes = Encoding.UTF8.GetBytes(message.ToString(SaveOptions.DisableFormatting) + "\n");
            try
            {
                connection.Stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                // A partly written message is not retried.
                connection.OnException(ex);
                // Returning here skips the flush of a stream that just failed.
                return;
            }

            connection.Flush();
        }

        #endregion
    }
}
