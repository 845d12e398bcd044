/*
 * Opens the gateway connection, optionally through an authenticated HTTP proxy and optionally over
 * TLS, and hands the result to the registered events. AsyncConnect stores the configuration, sets
 * up the proxy and starts connecting. OnProxyConnectCompleted then either starts the TLS
 * handshake, which finishes in OnAuthenticateAsClient, or uses the plain stream. RaiseConnectEvent
 * starts reading on the new Connection and calls OnConnectionConnect. Any failure along this path
 * closes the connection and raises OnConnectionError. The single ProxyClient built in the
 * constructor is reused by every connect.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Text;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Interfaces.Business;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;
using Dalratra;
using Dalratra.Net;

namespace Renlaza.DRAMEVAN.Console.Communication
{
    internal class Connector : IConnector
    {
        #region Members

        private readonly AsyncCallback OnAuthenticateAsClientCallback;
        private bool checkCertificateRevocation;
        private ProxyClient Client;
        private bool clientCertificateRequired;
        private IConfigurationManager Configuration { get; set; }
        private IConnectorEvents Events { get; set; }
        private SslProtocols SslProtocols { get; set; }

        #endregion

        #region Constructors

        public Connector(IConnectorEvents events)
        {
            Events = events;
            Client = new ProxyClient();
            // Created once so every handshake reuses the same delegate.
            OnAuthenticateAsClientCallback = new AsyncCallback(OnAuthenticateAsClient);
            Client.ConnectCompleted += OnProxyConnectCompleted;
        }

        #endregion

        #region Interface implementations

        /// <summary>Connect async method to gateway.</summary>
        public void AsyncConnect(IConfigurationManager configuration)
        {
            try
            {
                // The configuration and TLS settings must be stored before BeginConnect, because
                // the completion handlers read them.
                Configuration = configuration;
                ConfigureClient();
                checkCertificateRevocation = false;
                clientCertificateRequired = false;
                // The handshake may negotiate only TLS 1.1 or TLS 1.2.
                SslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
                Client.BeginConnect(Configuration.Gateway.Host, Configuration.Gateway.Port);
            }
            catch (Exception ex)
            {
                // Errors thrown while starting go to the exception handler, not to
                // Events.OnConnectionError.
                ExceptionHandler.HandleException(ex, PolicyType.Communication, true);
            }
        }

        #endregion

        #region Private methods

        private static bool IgnoreCertificateErrorsCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Logs the policy errors and returns true only when there are none, so any certificate
            // problem fails the handshake.
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                Log.Information("IgnoreCertificateErrorsCallback", "IgnoreCertificateErrorsCallback: {0}", sslPolicyErrors);
                if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
                {
                    StringBuilder statusError = new StringBuilder();
                    // For chain errors, each chain status is logged on its own line.
                    foreach (var chainStatus in chain.ChainStatus)
                    {
                        statusError.AppendLine(chainStatus.Status.ToString());
                    }
                    Log.Information("IgnoreCertificateErrorsCallback", "StatusError: {0}", statusError.ToString());
                }
            }
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private void OnAuthenticateAsClient(IAsyncResult result)
        {
            Connection connection = null;
            try
            {
                // EndAuthenticateAsClient throws if the handshake failed, including when the
                // certificate callback rejected the certificate.
                connection = result.AsyncState as Connection;
                ((SslStream)connection.Stream).EndAuthenticateAsClient(result);
                RaiseConnectEvent(connection);
            }
            catch (Exception exc)
            {
                OnException(connection, exc);
            }
        }

        private void OnException(Connection connection, Exception ex)
        {
            if (connection != null)
            {
                // Closing also notifies the reader of the disconnect before the error event is
                // raised.
                connection.Close();
            }

            RaiseConnectEvent(null, ex);
        }

        private void OnProxyConnectCompleted(object sender, AsyncMethodCompletedEventArgs e)
        {
            Connection connection = null;
            SslStream sslStream = null;

            try
            {
                // EndConnect rethrows a failed connect, which the catch turns into an error event.
                Client.EndConnect(e.AsyncResult);

                if (Client.Connected)
                {
                    if (Configuration.Gateway.EnableSSL)
                    {
                        // Passing true leaves the client's inner stream open when the SslStream is
                        // disposed, so that stream is closed through the client instead.
                        sslStream = new SslStream(Client.GetStream(), true, IgnoreCertificateErrorsCallback);
                        connection = new Connection(Client, sslStream);

                        // The gateway host is the target name checked against the server
                        // certificate; no client certificates are offered.
                        sslStream.BeginAuthenticateAsClient(
                            Configuration.Gateway.Host,
                            null,
                            SslProtocols,
                            checkCertificateRevocation,
                            OnAuthenticateAsClientCallback,
                            connection);
                    }
                    else
                    {
                        connection = new Connection(Client, Client.GetStream());
                        RaiseConnectEvent(connection);
                    }
                }
            }
            catch (Exception exc)
            {
                if (sslStream != null)
                {
                    // Only the SslStream wrapper is released here; OnException closes the
                    // connection if one was created.
                    sslStream.Dispose();
                }
                OnException(connection, exc);
            }
        }

        private void RaiseConnectEvent(Connection connection, Exception ex = null)
        {
            if (connection != null)
            {
                // Reading starts before OnConnectionConnect is called, and it also starts when no
                // Events are registered.
                connection.Initialize(Configuration.DefaultBufferSize);
            }

            if (Events != null)
            {
                if (connection != null)
                {
                    Events.OnConnectionConnect(connection);
                }
                else
                {
                    // ex is null only when a caller passes neither a connection nor an exception.
                    Events.OnConnectionError(ex);
                }
            }
        }

        private void ConfigureClient()
        {
            // Proxy credentials are set only when the proxy is enabled.
            Client.ProxyType = Configuration.Proxy.Enabled ? ProxyType.HTTP : ProxyType.None;
            if (Configuration.Proxy.Enabled)
            {
                Client.ProxyHost = Configuration.Proxy.Host;
                Client.ProxyPort = Configuration.Proxy.Port;
                Client.Password = Configuration.Proxy.Password;
                var credential = new string[2] { null, null };
                if (Configuration.Proxy.User.Contains(@"\"))
                {
                    credential = Configuration.Proxy.User.Split('\\');
                    Client.Domain = credential[0];
                    Client.UserName = credential[1];
                }
                else if (Configuration.Proxy.User.Contains(@"@"))
                {
                    credential = Configuration.Proxy.User.Split('@');
                    Client.Domain = credential[1];
                    Client.UserName = credential[0];
                }
                else
                {
                    Client.UserName = Configuration.Proxy.User;
                    Client.Domain = string.Empty;
                }
                Client.AuthenticationMethod = Client.Domain == string.Empty ? ProxyHttpConnectAuthMethod.Anonymous : ProxyHttpConnectAuthMethod.Ntlm;
            }
        }

        #endregion
    }
}
