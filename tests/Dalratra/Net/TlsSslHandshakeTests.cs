using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Dalratra.Net;
using Dalratra.Security.Certificates;
using Dalratra.Security.Cryptography;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;
using X509Certificate = Dalratra.Security.Certificates.X509Certificate;

namespace Renlaza.Tests.Dalratra.Net
{
    public class TlsSslHandshakeTests
    {
        /// <summary>
        /// Key and certificate are built once, on first use, and shared by every server in these
        /// tests.
        /// </summary>
        private static readonly Lazy<X509CertificateChain> ServerChain = new Lazy<X509CertificateChain>(MakeChain);

        /// <summary>
        /// A random 512-bit probable prime made once per run, used as the Diffie-Hellman modulus
        /// with generator 2.
        /// </summary>
        private static readonly byte[] DhPrime = BigInteger.ProbablePrime(512, new SecureRandom()).ToByteArrayUnsigned();

        /// <summary>
        /// One row per key exchange: RSA, RSA-signed ephemeral DH, and anonymous DH over SSL 3.0.
        /// </summary>
        [Theory]
        [InlineData((int)TlsSslProtocolVersionFlag.TLS10, (long)TlsSslCipherSuite.RsaWithAes128CbcSha, (int)TlsSslKeyExchangeAlgorithm.Rsa)]
        [InlineData((int)TlsSslProtocolVersionFlag.TLS10, (long)TlsSslCipherSuite.DheRsaWith3DesEdeCbcSha, (int)TlsSslKeyExchangeAlgorithm.DheRsa)]
        [InlineData((int)TlsSslProtocolVersionFlag.SSL30, (long)TlsSslCipherSuite.DHanonWithRc4128Md5, (int)TlsSslKeyExchangeAlgorithm.DHanon)]
        public void HandshakeReachesTheSecureStateWithTheSameKeys(int version, long suite, int keyExchange)
        {
            var (client, server) = Handshake((TlsSslProtocolVersionFlag)version, (TlsSslProtocolVersionFlag)version, (TlsSslCipherSuite)suite, null);

            // Only the SSL30 row is expected to negotiate SSL 3.0; the others negotiate TLS 1.0.
            Assert.Equal(version == (int)TlsSslProtocolVersionFlag.SSL30 ? TlsSslProtocol.SSL30 : TlsSslProtocol.TLS10, client.Cipher.Protocol);
            Assert.Equal((TlsSslKeyExchangeAlgorithm)keyExchange, server.Cipher.KeyExchangeAlgorithm);
            AssertDataFlows(client, server);
        }

        [Fact]
        public void Tls11ClientAgainstTls10ServerSettlesOnTls10()
        {
            // The client offers TLS 1.0 and 1.1, the server only 1.0, so both ends must settle on
            // 1.0.
            var (client, server) = Handshake(TlsSslProtocolVersionFlag.TLS10 | TlsSslProtocolVersionFlag.TLS11, TlsSslProtocolVersionFlag.TLS10, TlsSslCipherSuite.RsaWithAes128CbcSha, null);

            Assert.Equal(TlsSslProtocol.TLS10, client.Cipher.Protocol);
            Assert.Equal(TlsSslProtocol.TLS10, server.Cipher.Protocol);
            AssertDataFlows(client, server);
        }

        [Fact]
        public void WrongFinishedEndsInDecryptErrorAlert()
        {
            Socket clientSocket, serverSocket;
            Connect(out clientSocket, out serverSocket);
            TlsSslSecuritySettings clientSettings = Settings(TlsSslConnectionEnd.Client, TlsSslProtocolVersionFlag.TLS10, TlsSslCipherSuite.RsaWithAes128CbcSha);
            var server = new TlsSslSocket(serverSocket, Settings(TlsSslConnectionEnd.Server, TlsSslProtocolVersionFlag.TLS10, TlsSslCipherSuite.RsaWithAes128CbcSha));
            // Only the client's outgoing bytes pass through the tamperer; the server socket is
            // unchanged.
            var client = new HshkTlsSslHandshakeGen(null, new ClientHelloTamperer(new TlsSslSocket(clientSocket, clientSettings)), clientSettings);

            Task serverTask = Task.Run(() => server.Negotiate());
            var clientError = Assert.Throws<SecureSocketException>(() => client.Negotiate());
            // Task.Wait wraps the server's failure in an AggregateException.
            var serverError = Assert.Throws<AggregateException>(() => serverTask.Wait()).InnerException as SecureSocketException;

            // The server detects the altered hello only when checking Finished, and answers with a
            // DecryptError alert.
            Assert.Equal(FrgAltDescription.DecryptError, serverError.Description);
            // The client's error must come from the alert the server sent, not from a local
            // failure.
            Assert.True(clientError.Remote);
            Assert.Contains("DecryptError", clientError.Message);
        }

        [Fact]
        public void SecondConnectionResumesTheFirstSession()
        {
            var (client, server) = Handshake(TlsSslProtocolVersionFlag.TLS10, TlsSslProtocolVersionFlag.TLS10, TlsSslCipherSuite.RsaWithAes128CbcSha, null);
            string sessionId = client.SessionID;

            // Offering the first session's ID asks the server to resume that session.
            var (client2, server2) = Handshake(TlsSslProtocolVersionFlag.TLS10, TlsSslProtocolVersionFlag.TLS10, TlsSslCipherSuite.RsaWithAes128CbcSha, sessionId);

            Assert.NotNull(sessionId);
            Assert.Equal(sessionId, client2.SessionID);
            // Both ends report the offered ID, which shows the session was resumed rather than a
            // new one created.
            Assert.Equal(sessionId, server2.SessionID);
            AssertDataFlows(client2, server2);
        }

        [Fact]
        public void ShortClientHelloIsADecodeError()
        {
            // 4-byte header (type, then a 24-bit length of 34) and a 34-byte body holding only the
            // version and the 32 random bytes. The session ID length and later fields are absent,
            // so parsing must fail with DecodeErr.
            byte[] hello = new byte[38];
            hello[0] = (byte)HshkMessageType.ClientHello;
            hello[3] = 34;
            hello[4] = 3;

            Assert.Equal(FrgAltDescription.DecodeErr, Assert.Throws<SecureSocketException>(() => FrgHandshake.Parse(hello, 0, hello.Length)).Description);
        }

        private static (TlsSslSocket, TlsSslSocket) Handshake(TlsSslProtocolVersionFlag clientVersions, TlsSslProtocolVersionFlag serverVersions, TlsSslCipherSuite suite, string sessionId)
        {
            Socket clientSocket, serverSocket;
            Connect(out clientSocket, out serverSocket);
            TlsSslSecuritySettings clientSettings = Settings(TlsSslConnectionEnd.Client, clientVersions, suite);
            clientSettings.SessionId = sessionId;
            var client = new TlsSslSocket(clientSocket, clientSettings);
            var server = new TlsSslSocket(serverSocket, Settings(TlsSslConnectionEnd.Server, serverVersions, suite));

            // Each side blocks waiting for the other's messages, so the server negotiates on
            // another task.
            Task serverTask = Task.Run(() => server.Negotiate());
            client.Negotiate();
            // Rethrows any server-side handshake failure into the test.
            serverTask.Wait();
            return (client, server);
        }

        private static void AssertDataFlows(TlsSslSocket client, TlsSslSocket server)
        {
            // Each 4-byte message is expected to arrive whole in a single Receive.
            byte[] buffer = new byte[64];
            client.Send(Encoding.ASCII.GetBytes("ping"), 0, 4);
            Assert.Equal("ping", Encoding.ASCII.GetString(buffer, 0, server.Receive(buffer, 0, buffer.Length)));
            server.Send(Encoding.ASCII.GetBytes("pong"), 0, 4);
            Assert.Equal("pong", Encoding.ASCII.GetString(buffer, 0, client.Receive(buffer, 0, buffer.Length)));
        }

        private static void Connect(out Socket client, out Socket server)
        {
            // Port 0 lets the system choose a free port; the listener is stopped once the one
            // connection is accepted.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            client.Connect(listener.LocalEndpoint);
            server = listener.AcceptSocket();
            // A stalled handshake fails after 20 s instead of blocking the test run.
            client.ReceiveTimeout = server.ReceiveTimeout = 20000;
            listener.Stop();
        }

        private static TlsSslSecuritySettings Settings(TlsSslConnectionEnd end, TlsSslProtocolVersionFlag versions, TlsSslCipherSuite suites)
        {
            // CommonName matches the certificate's CN=localhost; the validator accepts any
            // non-empty chain, so the self-signed certificate passes.
            var settings = new TlsSslSecuritySettings { Entity = end, ProtocolVersion = versions, Suites = suites, CommonName = "localhost", CertificateValidator = new AcceptingValidator() };
            if (end == TlsSslConnectionEnd.Server)
            {
                settings.CertificateChain = ServerChain.Value;
                // Ephemeral DH parameters are needed by the DHE and anonymous DH suites; servers
                // in the RSA rows carry them unused.
                settings.EphemeralDiffieHellmanParameters = new DiffieHellmanAlgorithmParams { P = DhPrime, G = new byte[] { 2 } };
            }

            return settings;
        }

        private static X509CertificateChain MakeChain()
        {
            var rsa = new RSACryptoServiceProvider(1024);
            var keys = DotNetUtilities.GetRsaKeyPair(rsa);
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.One);
            generator.SetIssuerDN(new X509Name("CN=localhost"));
            generator.SetSubjectDN(new X509Name("CN=localhost"));
            // Valid from a day before to a day after now, so small clock differences cannot put
            // the certificate outside its validity.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(keys.Public);
            var store = new Pkcs12StoreBuilder().Build();
            // Issuer and subject are the same name, so the certificate is self-signed with its own
            // key.
            store.SetKeyEntry("server", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private))) });
            var pfx = new MemoryStream();
            // Saved to PKCS#12 and reloaded so that X509Certificate2 carries the private key; the
            // password only links the save to the reload.
            store.Save(pfx, "test".ToCharArray(), new SecureRandom());
            var certificate = new X509Certificate2(pfx.ToArray(), "test", X509KeyStorageFlags.Exportable);

            var chain = new X509CertificateChain();
            chain.Add(new X509Certificate(certificate));
            return chain;
        }

        private sealed class AcceptingValidator : ICertificateValidator
        {
            public TlsSslCertificateAcceptance Validate(CertificateValidatorRequestInfo info)
            {
                // An empty chain is rejected as BadCertificate; every non-empty chain is accepted
                // without further checks.
                return info.CertificateChain.Count > 0 ? TlsSslCertificateAcceptance.Accepted : TlsSslCertificateAcceptance.BadCertificate;
            }
        }

        /// <summary>Changes the ClientHello's compression method on the wire, which the server ignores but hashes.</summary>
        private sealed class ClientHelloTamperer : INetworkSocket
        {
            private readonly INetworkSocket _inner;
            private bool _tampered;

            public ClientHelloTamperer(INetworkSocket inner)
            {
                _inner = inner;
            }

            public void Close() => _inner.Close();

            public int Receive(byte[] buffer, int offset, int count) => _inner.Receive(buffer, offset, count);

            public void Send(byte[] buffer, int offset, int count)
            {
                // Only the first Send, taken to carry the ClientHello, is altered; every later
                // record passes through unchanged.
                if (!_tampered)
                {
                    _tampered = true;
                    // Flipping one bit keeps every length valid, so the hello still parses and the
                    // mismatch shows only when the Finished hashes are compared.
                    buffer[offset + count - 1] ^= 1;
                }

                _inner.Send(buffer, offset, count);
            }
        }
    }
}
