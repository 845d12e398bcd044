using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Dalratra;
using Dalratra.Net;
using Mono.Security.Protocol.Ntlm;
using Xunit;

namespace Renlaza.Tests.Dalratra
{
    public class ProxyClientTests
    {
        /// <summary>
        /// A loopback server that echoes what one client sends; Closed is set at that client's end.
        /// </summary>
        private class Echo
        {
            public readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly ManualResetEvent Closed = new ManualResetEvent(false);

            public Echo()
            {
                this.Listener.Start();
                new Thread(() =>
                {
                    using (var client = this.Listener.AcceptTcpClient())
                    {
                        Pipe(client.GetStream());
                    }

                    this.Closed.Set();
                }) { IsBackground = true }.Start();
            }

            public int Port => ((IPEndPoint)this.Listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// tinyproxy on a free loopback port, with extra lines in its configuration.
        /// </summary>
        internal class Tinyproxy : IDisposable
        {
            public readonly int Port = FreePort();
            private readonly Process process;
            private readonly string config;

            public Tinyproxy(string extra)
            {
                this.config = Path.Combine(Path.GetTempPath(), "tinyproxy-" + this.Port + ".conf");
                File.WriteAllText(this.config, "Port " + this.Port + "\nListen 127.0.0.1\nTimeout 30\nMaxClients 10\nAllow 127.0.0.1\n" + extra + "\n");
                this.process = Process.Start(new ProcessStartInfo("tinyproxy", "-d -c " + this.config) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
                this.process.BeginOutputReadLine();
                this.process.BeginErrorReadLine();
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", this.Port).Close();
                        return;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(50);
                    }
                }
            }

            public void Dispose()
            {
                this.process.Kill();
                this.process.WaitForExit();
                File.Delete(this.config);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Pipe(Stream stream)
        {
            var buffer = new byte[256];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                stream.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Connects as the console does: BeginConnect, then EndConnect in ConnectCompleted; returns
        /// what EndConnect threw, or null.
        /// </summary>
        private static Exception Connect(ProxyClient client, int port)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            client.ConnectCompleted += (sender, e) =>
            {
                try
                {
                    client.EndConnect(e.AsyncResult);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                done.Set();
            };
            client.BeginConnect("127.0.0.1", port);
            Assert.True(done.WaitOne(10000));
            return error;
        }

        private static void AssertRoundTrip(ProxyClient client)
        {
            Assert.True(client.Connected);
            var sent = Encoding.ASCII.GetBytes("ping");
            var stream = client.GetStream();
            stream.Write(sent, 0, sent.Length);
            var received = new byte[sent.Length];
            for (int read = 0; read < received.Length; )
            {
                read += stream.Read(received, read, received.Length - read);
            }

            Assert.Equal(sent, received);
        }

        private static ProxyClient HttpClient(int proxyPort, ProxyHttpConnectAuthMethod method, string userName, string password)
        {
            return new ProxyClient { ProxyType = ProxyType.HTTP, ProxyHost = "127.0.0.1", ProxyPort = proxyPort, AuthenticationMethod = method, UserName = userName, Password = password };
        }

        [Fact]
        public void ConnectsDirectlyAndRoundTripsThroughStream()
        {
            Assert.Equal(string.Empty, ProxyClient.ValidateMethods());
            var echo = new Echo();
            var client = new ProxyClient();
            Assert.Null(Connect(client, echo.Port));
            AssertRoundTrip(client);
            client.Close();
            Assert.False(client.Connected);
            Assert.True(echo.Closed.WaitOne(5000));
        }

        [Fact]
        public void DisconnectWithoutStreamEndsTheConnection()
        {
            var echo = new Echo();
            var client = new ProxyClient();
            Assert.Null(Connect(client, echo.Port));
            client.Disconnect();
            Assert.True(echo.Closed.WaitOne(5000));
        }

        /// <summary>
        /// Disconnect after GetStream drops the socket with the stream, so options can be set again
        /// before the next connect.
        /// </summary>
        [Fact]
        public void ReconnectsAfterGetStreamAndDisconnect()
        {
            var client = new ProxyClient();
            client.Connect(new IPEndPoint(IPAddress.Loopback, new Echo().Port));
            client.GetStream();
            client.Disconnect();
            client.ReceiveTimeout = 5000;
            client.Connect(new IPEndPoint(IPAddress.Loopback, new Echo().Port));
            AssertRoundTrip(client);
            client.Close();
        }

        [Fact]
        public void ConnectsThroughHttpProxyAnonymously()
        {
            using (var proxy = new Tinyproxy(""))
            {
                var client = HttpClient(proxy.Port, ProxyHttpConnectAuthMethod.Anonymous, null, null);
                Assert.Null(Connect(client, new Echo().Port));
                AssertRoundTrip(client);
                client.Close();
            }
        }

        [Fact]
        public void ConnectsThroughHttpProxyWithBasicAndFailsWhenRefused()
        {
            using (var proxy = new Tinyproxy("BasicAuth user secret"))
            {
                var client = HttpClient(proxy.Port, ProxyHttpConnectAuthMethod.Basic, "user", "secret");
                Assert.Null(Connect(client, new Echo().Port));
                AssertRoundTrip(client);
                client.Close();

                var refused = HttpClient(proxy.Port, ProxyHttpConnectAuthMethod.Basic, "user", "wrong");
                Assert.IsType<ProxySocketException>(Connect(refused, new Echo().Port));
                Assert.False(refused.Connected);
            }
        }

        /// <summary>
        /// The asynchronous path takes ReceiveTimeout into the proxy handshake: a proxy that never
        /// answers ends in ProxySocketException.
        /// </summary>
        [Fact]
        public void HandshakeWithSilentProxyTimesOut()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var client = HttpClient(((IPEndPoint)silent.LocalEndpoint).Port, ProxyHttpConnectAuthMethod.Anonymous, null, null);
            client.ReceiveTimeout = 300;
            Assert.IsType<ProxySocketException>(Connect(client, 9));
            silent.Stop();
        }

        /// <summary>
        /// A loopback HTTP proxy that answers CONNECT only after an NTLM exchange whose response
        /// matches the password it knows, then echoes through the tunnel.
        /// </summary>
        [Fact]
        public void ConnectsThroughHttpProxyWithNtlm()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                using (var proxy = listener.AcceptTcpClient())
                {
                    var stream = proxy.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var type1 = new Type1Message(Authorization(reader));
                    var type2 = new Type2Message { Flags = NtlmFlags.NegotiateUnicode | NtlmFlags.NegotiateNtlm };
                    Answer(stream, "407 Proxy Authentication Required\r\nProxy-Authenticate: NTLM " + Convert.ToBase64String(type2.GetBytes()) + "\r\nContent-Length: 0");
                    var type3 = new Type3Message(Authorization(reader));
                    ChallengeResponse2.Compute(type2, NtlmAuthLevel.LM_and_NTLM, type3.Username, "secret", type3.Domain, out byte[] lm, out byte[] nt);
                    if (type1.Domain == "DOMAIN" && type3.Domain == "DOMAIN" && Convert.ToBase64String(type3.NT) == Convert.ToBase64String(nt))
                    {
                        Answer(stream, "200 Connection established");
                        Pipe(stream);
                    }
                    else
                    {
                        Answer(stream, "407 Proxy Authentication Required\r\nContent-Length: 0");
                    }
                }
            }) { IsBackground = true }.Start();

            var client = HttpClient(((IPEndPoint)listener.LocalEndpoint).Port, ProxyHttpConnectAuthMethod.Ntlm, "user", "secret");
            client.Domain = "DOMAIN";
            Assert.Null(Connect(client, 9));
            AssertRoundTrip(client);
            client.Close();
        }

        private static byte[] Authorization(StreamReader reader)
        {
            string line, token = null;
            while ((line = reader.ReadLine()) != string.Empty)
            {
                if (line.StartsWith("Proxy-Authorization: NTLM ", StringComparison.Ordinal))
                {
                    token = line.Substring(26);
                }
            }

            return Convert.FromBase64String(token);
        }

        private static void Answer(Stream stream, string status)
        {
            var bytes = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\n\r\n");
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
