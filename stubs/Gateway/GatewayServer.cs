// Stand-in for the DRAMEVAN gateway server, which is not rebuilt here (a server that commands other machines):
// it speaks the console's protocol (one XML element per line, UTF-8) and computes its answers from a small data
// file of users, consoles and agents and from what the consoles send. What an agent does by itself is given to
// Command, one command a line. Its HTTP side stands in for the REST API (the password change) and the audit
// service (it keeps the captures it receives).
namespace Renlaza.DRAMEVAN.Gateway
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Runtime.Serialization.Json;
    using System.Security.Authentication;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Xml.Linq;
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// Gateway stand-in: listens on a loopback port, plain or TLS, and serves the consoles that connect.
    /// </summary>
    public class GatewayServer : IDisposable
    {
        #region Members

        private readonly X509Certificate2 certificate;
        private readonly List<Client> clients = new List<Client>();
        private readonly XElement data;
        private readonly object sync = new object();
        private HttpListener http;
        private TcpListener listener;
        private int serviceSessions;

        #endregion

        #region Constructors

        /// <param name="data">The data file's root.</param>
        /// <param name="certificate">The TLS certificate, or null to serve plain TCP.</param>
        public GatewayServer(XElement data, X509Certificate2 certificate)
        {
            this.data = data;
            this.certificate = certificate;
        }

        #endregion

        #region Events and properties

        /// <summary>
        /// Raised with each line received, after the sender's console code.
        /// </summary>
        public event Action<string> Received;

        public int Port { get; private set; }

        public int HttpPort { get; private set; }

        /// <summary>
        /// The audit captures received: the service id and the image, in order.
        /// </summary>
        public List<KeyValuePair<string, byte[]>> Captures { get; } = new List<KeyValuePair<string, byte[]>>();

        #endregion

        #region Public methods

        /// <summary>
        /// Starts listening on the loopback port, and its HTTP side on the loopback HTTP port (0 takes a free one).
        /// </summary>
        public void Start(int port, int httpPort = 0)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.listener.Start();
            this.Port = ((IPEndPoint)this.listener.LocalEndpoint).Port;
            new Thread(this.Accept) { IsBackground = true }.Start();
            if (httpPort == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                httpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            this.http = new HttpListener();
            this.http.Prefixes.Add(string.Format("http://{0}:{1}/", IPAddress.Loopback, httpPort));
            this.http.Start();
            this.HttpPort = httpPort;
            new Thread(this.AcceptHttp) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs an agent's action or drops a console: "chat AGENT CONSOLE text", "request AGENT CONSOLE SERVICE",
        /// "lock AGENT CONSOLE", "unlock AGENT CONSOLE", "come AGENT", "go AGENT", "drop CONSOLE".
        /// </summary>
        public void Command(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2)
            {
                return;
            }

            lock (this.sync)
            {
                var agent = this.Agent(words[1]);
                var console = words.Length > 2 ? this.SignedIn(words[2]) : null;
                if (agent == null && words[0] != "drop")
                {
                    return;
                }

                switch (words[0])
                {
                    case "chat":
                        console?.Send(this.FromAgent("agentchat", agent, new XAttribute("text", words[3])));
                        break;
                    case "request":
                        console?.Send(this.FromAgent("servicerequest", agent, new XAttribute("service", words[3])));
                        break;
                    case "lock":
                    case "unlock":
                        console?.Send(new XElement("screen", new XAttribute("agent", words[1]), new XAttribute("state", words[0] == "lock" ? 1 : 0)));
                        break;
                    case "come":
                    case "go":
                        agent.SetAttributeValue("online", words[0] == "come" ? 1 : 0);
                        this.Broadcast(null, this.FromAgent("agentstate", agent, new XAttribute("state", (int)(words[0] == "come" ? CurrentState.Online : CurrentState.Offline))));
                        break;
                    case "drop":
                        this.SignedIn(words[1])?.Close();
                        break;
                }
            }
        }

        public void Dispose()
        {
            this.listener.Stop();
            this.http?.Close();
            lock (this.sync)
            {
                foreach (var client in this.clients.ToList())
                {
                    client.Close();
                }
            }
        }

        #endregion

        #region Private methods

        private void Accept()
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                new Thread(() => this.Serve(tcp)) { IsBackground = true }.Start();
            }
        }

        private void AcceptHttp()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.http.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                new Thread(() => this.ServeHttp(context)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Answers PATCH {apiurl}/users/{id}/password (JSON CurrentPassword and NewPassword, in DRAMEVANPassword's form)
        /// and POST {auditurl}?serviceId=ID with an image; any other request gets 404.
        /// </summary>
        private void ServeHttp(HttpListenerContext context)
        {
            var request = context.Request;
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            int status = 404;
            string answer = "Not found.";
            lock (this.sync)
            {
                var password = Regex.Match(request.Url.AbsolutePath, "^" + Regex.Escape(this.HttpPath("apiurl")) + "/users/([^/]+)/password$");
                if (request.HttpMethod == "PATCH" && password.Success)
                {
                    body.Position = 0;
                    var change = (UsersPasswordRequest)new DataContractJsonSerializer(typeof(UsersPasswordRequest)).ReadObject(body);
                    var user = this.data.Elements("user").FirstOrDefault(u => (string)u.Attribute("id") == password.Groups[1].Value);
                    if (user != null && (string)user.Attribute("password") == change.CurrentPassword)
                    {
                        user.SetAttributeValue("password", change.NewPassword);
                        status = 200;
                        answer = string.Empty;
                    }
                    else
                    {
                        status = user == null ? 404 : 400;
                        answer = user == null ? "No such user." : "The current password is not valid.";
                    }
                }
                else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == this.HttpPath("auditurl") && !string.IsNullOrEmpty(request.QueryString["serviceId"]) && body.Length > 0)
                {
                    this.Captures.Add(new KeyValuePair<string, byte[]>(request.QueryString["serviceId"], body.ToArray()));
                    status = 200;
                    answer = string.Empty;
                }
            }

            this.Received?.Invoke(string.Format("HTTP {0} {1} {2} {3}", request.HttpMethod, request.Url.PathAndQuery, body.Length, status));
            var bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The data file's URL of the HTTP side ("{0}" the HTTP port), whole.
        /// </summary>
        private string HttpUrl(string name)
        {
            return string.Format((string)this.data.Attribute(name), this.HttpPort);
        }

        private string HttpPath(string name)
        {
            return new Uri(this.HttpUrl(name)).AbsolutePath.TrimEnd('/');
        }

        private void Serve(TcpClient tcp)
        {
            var client = new Client { Tcp = tcp };
            try
            {
                client.Stream = tcp.GetStream();
                if (this.certificate != null)
                {
                    var ssl = new SslStream(client.Stream);
                    ssl.AuthenticateAsServer(this.certificate, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                    client.Stream = ssl;
                }

                lock (this.sync)
                {
                    this.clients.Add(client);
                }

                var reader = new StreamReader(client.Stream, new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    this.Received?.Invoke(client.Code + " " + line);
                    lock (this.sync)
                    {
                        this.Handle(client, XElement.Parse(line));
                    }
                }
            }
            catch (Exception)
            {
                // A dropped or broken connection ends this console's session.
            }

            lock (this.sync)
            {
                client.Close();
                this.clients.Remove(client);
                if (client.User != null)
                {
                    this.Broadcast(client, this.ConsoleState(client, CurrentState.Offline));
                }
            }
        }

        private void Handle(Client client, XElement message)
        {
            Func<string, string> field = name => (string)message.Attribute(name) ?? string.Empty;
            XElement agent;
            Client other;
            switch (message.Name.LocalName)
            {
                case "version":
                    client.Send(new XElement("version", this.Copy("protocol", "version", "url")));
                    break;
                case "signin":
                    this.SignIn(client, field("user"), field("password"));
                    break;
                case "agents":
                case "consoles":
                    this.List(client, message);
                    break;
                case "agentchat":
                    agent = this.Agent(field("sessionid"));
                    if (agent == null || (string)agent.Attribute("online") != "1")
                    {
                        client.Send(new XElement("chatresult", Error(ErrorCodes.InvalidSessionCode), new XAttribute("sessionid", field("sessionid"))));
                        break;
                    }

                    client.Send(this.FromAgent("agentchat", agent, new XAttribute("text", (string)agent.Attribute("name") + " read: " + field("text"))));
                    break;
                case "consolechat":
                    other = this.SignedIn(field("sessionid"));
                    if (other == null)
                    {
                        client.Send(new XElement("chatresult", Error(ErrorCodes.InvalidSessionCode), new XAttribute("sessionid", field("sessionid"))));
                        break;
                    }

                    other.Send(new XElement("consolechat", new XAttribute("sessionid", client.Code), new XAttribute("who", client.Name), new XAttribute("text", field("text"))));
                    break;
                case "inventory":
                    agent = this.Agent(field("sessionid"));
                    client.Send(new XElement("inventory", Error(agent != null ? ErrorCodes.NoError : ErrorCodes.InvalidSessionCode), new XAttribute("sessionid", field("sessionid")),
                        agent?.Attributes().Where(a => !new[] { "code", "name", "client", "online" }.Contains(a.Name.LocalName))));
                    break;
                case "specialist":
                    var user = this.data.Elements("user").FirstOrDefault(u => (string)u.Attribute("console") == field("sessionid"));
                    other = this.SignedIn(field("sessionid"));
                    client.Send(new XElement("specialist", Error(user != null ? ErrorCodes.NoError : ErrorCodes.InvalidSessionCode), new XAttribute("sessionid", field("sessionid")),
                        new XAttribute("state", (int)(other != null ? CurrentState.Online : CurrentState.Offline)),
                        new XAttribute("date", (other != null ? other.Since : DateTime.MinValue).ToString("o")),
                        new XAttribute("user", (string)user?.Attribute("name") ?? string.Empty), new XAttribute("fullname", (string)user?.Attribute("fullname") ?? string.Empty),
                        new XAttribute("mail", (string)user?.Attribute("mail") ?? string.Empty)));
                    break;
                case "startservice":
                    agent = this.Agent(field("sessionid"));
                    var granted = agent != null && (string)agent.Attribute("online") == "1" && client.Services.Contains(field("service"));
                    client.Send(new XElement("startservice", Error(granted ? ErrorCodes.NoError : ErrorCodes.Refused), new XAttribute("sessionid", field("sessionid")), new XAttribute("service", field("service")),
                        new XAttribute("servicesessionid", !granted ? string.Empty : field("servicesessionid") != string.Empty ? field("servicesessionid") : "S" + ++this.serviceSessions)));
                    break;
                case "transfer":
                    other = this.SignedIn(field("console"));
                    agent = this.Agent(field("agent"));
                    if (other == null || agent == null)
                    {
                        client.Send(new XElement("transfer", Error(ErrorCodes.InvalidSessionCode), new XAttribute("specialist", field("console")), new XAttribute("agent", field("agent")), new XAttribute("service", field("service"))));
                        break;
                    }

                    other.Send(new XElement("transferrequest", new XAttribute("specialist", client.Code), new XAttribute("user", client.Name), new XAttribute("agent", field("agent")),
                        new XAttribute("who", (string)agent.Attribute("name")), new XAttribute("client", (string)agent.Attribute("client")), new XAttribute("service", field("service"))));
                    break;
                case "accepttransfer":
                case "denytransfer":
                    this.SignedIn(field("specialist"))?.Send(new XElement("transfer", Error(message.Name == "accepttransfer" ? ErrorCodes.NoError : ErrorCodes.Refused),
                        new XAttribute("specialist", client.Code), new XAttribute("agent", field("agent")), new XAttribute("service", field("service"))));
                    break;
            }
        }

        private void SignIn(Client client, string name, string password)
        {
            var user = this.data.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == name);
            var error = user == null ? ErrorCodes.UserNotFoundInDatabase : (string)user.Attribute("password") != password ? ErrorCodes.UsernamePasswordInvalid : ErrorCodes.NoError;
            if (error != ErrorCodes.NoError)
            {
                // The console reconnects after a refusal, which readies its sign-in form again.
                client.Send(new XElement("signin", Error(error)));
                client.Close();
                return;
            }

            var first = this.SignedIn((string)user.Attribute("console"));
            if (first != null)
            {
                first.Send(new XElement("doublesession"));
                first.User = null;
                first.Close();
            }

            client.User = user;
            client.Since = DateTime.UtcNow;
            client.Send(new XElement("signin", Error(ErrorCodes.NoError), new XAttribute("sessionid", client.Code), new XAttribute("fullname", (string)user.Attribute("fullname")),
                new XAttribute("userid", (string)user.Attribute("id")), this.Copy("company", "keepalive", "agenturl", "auditevery"),
                new XAttribute("auditurl", this.HttpUrl("auditurl")), new XAttribute("apiurl", this.HttpUrl("apiurl")),
                client.Services.Select(s => new XElement("service", new XAttribute("id", s)))));
            if (first == null)
            {
                this.Broadcast(client, this.ConsoleState(client, CurrentState.Online));
            }
        }

        /// <summary>
        /// Answers a list request with the page of the sessions that hold the filter text, in the column's order.
        /// </summary>
        private void List(Client client, XElement request)
        {
            var all = request.Name == "agents"
                ? this.data.Elements("agent").Where(a => (string)a.Attribute("online") == "1").Select(a => this.FromAgent("session", a)).ToList()
                : this.clients.Where(c => c.User != null && c != client).Select(c => new XElement("session", new XAttribute("sessionid", c.Code), new XAttribute("who", c.Name), new XAttribute("client", (int)ClientCode.Console))).ToList();
            var filter = ((string)request.Attribute("filter") ?? string.Empty).ToLowerInvariant();
            var column = (string)request.Attribute("column") == "who" ? "who" : "sessionid";
            var found = all.Where(s => ((string)s.Attribute("sessionid") + " " + (string)s.Attribute("who")).ToLowerInvariant().Contains(filter)).OrderBy(s => (string)s.Attribute(column), StringComparer.OrdinalIgnoreCase).ToList();
            if ((string)request.Attribute("direction") == SortDirection.Descending.ToString())
            {
                found.Reverse();
            }

            int start = (int)request.Attribute("start"), size = Math.Max(1, (int)request.Attribute("size"));
            client.Send(new XElement(request.Name, new XAttribute("searchid", (string)request.Attribute("searchid")), new XAttribute("pages", (found.Count + size - 1) / size),
                new XAttribute("page", start / size), new XAttribute("count", found.Count), new XAttribute("total", all.Count), found.Skip(start).Take(size)));
        }

        private XElement Agent(string code)
        {
            return this.data.Elements("agent").FirstOrDefault(a => (string)a.Attribute("code") == code);
        }

        private void Broadcast(Client except, XElement message)
        {
            foreach (var client in this.clients.Where(c => c.User != null && c != except))
            {
                client.Send(message);
            }
        }

        private XElement ConsoleState(Client client, CurrentState state)
        {
            return new XElement("consolestate", new XAttribute("sessionid", client.Code), new XAttribute("who", client.Name), new XAttribute("state", (int)state));
        }

        private IEnumerable<XAttribute> Copy(params string[] names)
        {
            return names.Select(n => new XAttribute(n, (string)this.data.Attribute(n) ?? string.Empty));
        }

        private static XAttribute Error(ErrorCodes code)
        {
            return new XAttribute("error", (int)code);
        }

        private XElement FromAgent(string name, XElement agent, params object[] content)
        {
            return new XElement(name, new XAttribute("sessionid", (string)agent.Attribute("code")), new XAttribute("who", (string)agent.Attribute("name")),
                new XAttribute("client", (string)agent.Attribute("client")), content);
        }

        private Client SignedIn(string code)
        {
            return this.clients.FirstOrDefault(c => c.User != null && c.Code == code);
        }

        #endregion

        #region Nested types

        /// <summary>
        /// A console's connection, and its user once signed in.
        /// </summary>
        private class Client
        {
            public DateTime Since;
            public Stream Stream;
            public TcpClient Tcp;
            public XElement User;

            public string Code
            {
                get { return (string)this.User?.Attribute("console"); }
            }

            public string Name
            {
                get { return (string)this.User?.Attribute("name"); }
            }

            public string[] Services
            {
                get { return ((string)this.User?.Attribute("services") ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }
            }

            /// <summary>
            /// Writes one message line; a connection that fails to take it is closed.
            /// </summary>
            public void Send(XElement message)
            {
                var bytes = Encoding.UTF8.GetBytes(message.ToString(SaveOptions.DisableFormatting) + "\n");
                try
                {
                    lock (this)
                    {
                        this.Stream.Write(bytes, 0, bytes.Length);
                        this.Stream.Flush();
                    }
                }
                catch (Exception)
                {
                    this.Close();
                }
            }

            public void Close()
            {
                this.Tcp.Close();
            }
        }

        #endregion
    }
}
