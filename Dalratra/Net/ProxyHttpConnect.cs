using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Mono.Security.Protocol.Ntlm;

namespace Dalratra.Net
{
    /// <summary>
    /// Opens a tunnel through an HTTP 1.1 proxy with CONNECT, authenticating as the owner's
    /// AuthenticationMethod says: no credentials, Basic, or NTLM (the managed NTLM messages of
    /// Mono.Security).
    /// </summary>
    internal class ProxyHttpConnect : InternalProxyBase
    {
        public void Connect(IPEndPoint endPoint)
        {
            Open(endPoint.ToString());
        }

        public void Connect(string serverName, int serverPort)
        {
            Open(serverName + ":" + serverPort.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reaches the proxy through a relay-mode ProxyNone, then asks it for a tunnel to target.
        /// </summary>
        private void Open(string target)
        {
            var relay = new ProxyNone(true);
            relay._owner = _owner;
            relay._proxyHost = _proxyHost;
            relay._proxyPort = _proxyPort;
            relay.Connect(_proxyHost, _proxyPort);
            SetSocket(relay.Socket, false);

            try
            {
                if (_owner.Timeout > 0)
                {
                    Socket.ReceiveTimeout = _owner.Timeout;
                }

                Handshake(target);
            }
            catch (SocketException e)
            {
                Socket.Close();
                throw new ProxySocketException(e);
            }
            catch
            {
                Socket.Close();
                throw;
            }
        }

        private void Handshake(string target)
        {
            string response;
            switch (_owner.AuthenticationMethod)
            {
                case ProxyHttpConnectAuthMethod.Basic:
                    var credentials = Encoding.UTF8.GetBytes(_owner.UserName + ":" + _owner.Password);
                    response = Request(target, "Basic " + Convert.ToBase64String(credentials));
                    break;
                case ProxyHttpConnectAuthMethod.Ntlm:
                    var type1 = new Type1Message();
                    type1.Domain = _owner.Domain;
                    response = Request(target, "NTLM " + Convert.ToBase64String(type1.GetBytes()));
                    var challenge = Header(response, "Proxy-Authenticate: NTLM ");
                    if (challenge != null)
                    {
                        var type3 = new Type3Message(new Type2Message(Convert.FromBase64String(challenge)));
                        type3.Domain = _owner.Domain;
                        type3.Username = _owner.UserName;
                        type3.Password = _owner.Password;
                        response = Request(target, "NTLM " + Convert.ToBase64String(type3.GetBytes()));
                    }
                    break;
                default:
                    response = Request(target, null);
                    break;
            }

            // The status line reads "HTTP/1.x 200 reason".
            var status = response.Split(' ');
            if (status.Length < 2 || status[1] != "200")
            {
                throw new ProxySocketException("The proxy refused the connection: " + response.Split('\r')[0], ProxySocketExceptionStatus.ConnectionFailed);
            }
        }

        /// <summary>
        /// Sends CONNECT with the given Proxy-Authorization value, if any, and returns the head of
        /// the answer; its body is read and dropped so the connection can carry the next request.
        /// </summary>
        private string Request(string target, string authorization)
        {
            var request = new StringBuilder();
            request.Append("CONNECT ").Append(target).Append(" HTTP/1.1\r\nHost: ").Append(target).Append("\r\n");
            if (authorization != null)
            {
                request.Append("Proxy-Authorization: ").Append(authorization).Append("\r\n");
            }

            request.Append("\r\n");
            Socket.Send(Encoding.ASCII.GetBytes(request.ToString()));

            // Byte by byte, so nothing past the head (tunnel data) is taken from the socket.
            var head = new StringBuilder();
            var one = new byte[1];
            while (!head.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                if (Socket.Receive(one) == 0)
                {
                    throw new ProxySocketException("The proxy closed the connection.", ProxySocketExceptionStatus.ConnectionFailed);
                }

                head.Append((char)one[0]);
            }

            var response = head.ToString();
            var length = Header(response, "Content-Length: ");
            if (length != null)
            {
                var body = new byte[int.Parse(length, CultureInfo.InvariantCulture)];
                int read = 0, count;
                while (read < body.Length && (count = Socket.Receive(body, read, body.Length - read, SocketFlags.None)) > 0)
                {
                    read += count;
                }
            }

            return response;
        }

        /// <summary>
        /// Returns the rest of the first header line that starts with prefix, or null.
        /// </summary>
        private static string Header(string response, string prefix)
        {
            foreach (var line in response.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                if (line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(prefix.Length).Trim();
                }
            }

            return null;
        }
    }
}
