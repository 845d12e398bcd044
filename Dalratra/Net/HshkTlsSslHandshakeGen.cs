/*
 * Runs both sides of a TLS/SSL handshake over a socket. On the client side, BeginHandshake sends a
 * ClientHello. On both sides, each incoming handshake record goes through OnHandshakeReceived to a
 * client or server state machine, which stores the received message in a field, queues the
 * replies, and finally installs the pending read/write states and calls SetSecureState. Three
 * MD5/SHA-1 running hashes, fed through UpdateHash, record the handshake transcript: one for our
 * own Finished, one for the peer's Finished and one for CertificateVerify. Each is cleared and
 * nulled once used. Sessions are kept in TlsSslSession's shared table under its SyncRoot lock, so
 * a stored master secret can replace the key exchange in an abbreviated handshake.
 */
using System;

using Dalratra.Helpers;
using Dalratra.Security.Certificates;
using Dalratra.Security.Cryptography;

namespace Dalratra.Net {
  /// <summary>
  /// Handshake state machine for one connection. The fields below hold the messages seen or sent so
  /// far, so later messages can be checked against earlier ones; for example, ServerHelloDone uses
  /// the stored ServerHello, Certificate and ServerKeyExchange.
  /// </summary>
  internal class HshkTlsSslHandshakeGen: FrgTlsSslGenBase {
    /// <summary>
    /// Set when a cached session is resumed: on the client when the server echoes the offered
    /// session ID, on the server when the client's ID is found in the cache. It decides which side
    /// sends its Finished first and whether the certificate and key exchange steps are skipped.
    /// </summary>
    private bool _abbreviated;

    /// <summary>
    /// Transcript hash for CertificateVerify. The server takes it out before hashing the
    /// CertificateVerify message, so it covers only the messages before it. The client discards it
    /// after signing.
    /// </summary>
    private Md5Sha1HashAlgorithm _certHash;

    private TlsSslCipher _cipher;

    /// <summary>
    /// On the client this comes from a resumed session or from the certificate provider. On the
    /// server it is set to null when the client sends an empty certificate list.
    /// </summary>
    private FrgHandshakeCert _clientCertificate;

    /// <summary>
    /// Set only after the server has checked the client's CertificateVerify signature and run the
    /// validator on the chain. A full handshake with a client certificate cannot finish without it.
    /// </summary>
    private bool _clientCertificateVerified;

    private HshkClientHello _clientHello;

    private HshkClientKeyXchange _clientKeyExchange;

    /// <summary>
    /// Server's ephemeral Diffie-Hellman key. It is created while answering ClientHello and used
    /// later to compute the shared secret from the client's public value.
    /// </summary>
    private AltDiffieHellmanAlgorithm _dh;

    /// <summary>
    /// Hash of the transcript used for this side's own Finished message.
    /// </summary>
    private Md5Sha1HashAlgorithm _localHash;

    private readonly TlsSslSocket _owner;

    /// <summary>
    /// Hash of the transcript used to check the peer's Finished message.
    /// </summary>
    private Md5Sha1HashAlgorithm _remoteHash;

    /// <summary>
    /// Server's temporary RSA key, used only for exportable RSA suites whose certificate key is
    /// larger than the export limit.
    /// </summary>
    private AltRsa _rsa;

    /// <summary>
    /// Cipher, connection end, both randoms and the master secret. From these it produces the keys,
    /// read/write states and verify data.
    /// </summary>
    private HshkSecuritySettings _securityParameters;

    private FrgHandshakeCert _serverCertificate;

    private HshkCertRequest _serverCertificateRequest;

    private FrgServerHello _serverHello;
    private FrgServerHelloDone _serverHelloDone;

    private FrgServerKeyXchange _serverKeyExchange;

    /// <summary>
    /// Cached session being resumed, if any. Looked up by ID on either side.
    /// </summary>
    private TlsSslSession _session;

    /// <summary>
    /// Calls TlsSslSession.RemoveUnused each time a handshake object is built, before this
    /// handshake looks anything up in the session table.
    /// </summary>
    public HshkTlsSslHandshakeGen ( TlsSslSocket owner, INetworkSocket socket, TlsSslSecuritySettings parameters): base ( owner, socket, parameters) {
      _owner = owner;

      TlsSslSession.RemoveUnused ( );
    }

    /// <summary>
    /// Does nothing unless StartNegotiating returns true. Fresh transcript hashes are created on
    /// every call, including the renegotiation started by a HelloRequest. Only the client queues a
    /// message here; the server waits for a ClientHello, so its SendQueue has nothing of ours to
    /// send.
    /// </summary>
    protected override void BeginHandshake ( ) {
      if ( StartNegotiating ( )) {

        _localHash = new Md5Sha1HashAlgorithm ( );
        _remoteHash = new Md5Sha1HashAlgorithm ( );

        _certHash = new Md5Sha1HashAlgorithm ( );

        if ( Parameters.Entity == TlsSslConnectionEnd.Client ) {
          byte[] id = null;
          int cipher = -1;

          // Resumption is attempted only when a session ID is configured and NoCache is not set.
          // If the session is not found, id stays null and cipher stays -1, so the ClientHello
          // offers no resumption.
          if ( Parameters.SessionId != null && ( Parameters.ConnectionSettings & TlsSslConnectionSettings.NoCache) == 0) {
            _session = TlsSslSession.Find ( Parameters.SessionId);

            if ( _session != null) {
              id = _session.SessionID;
              cipher = _session.PreferredCipher;

              _clientCertificate = _session.ClientCertificate;
            }
          }

          // Offers the highest enabled version. For example, flags TLS10|SSL30 give a TLS10
          // ClientHello. When neither TLS flag is set, SSL30 is offered.
          TlsSslProtocolVersionFlag protocol = Parameters.ProtocolVersion;

          if (( protocol & TlsSslProtocolVersionFlag.TLS11)!= 0) _clientHello = new HshkClientHello ( TlsSslProtocol.TLS11, Parameters.Suites, id, cipher);
          else if (( protocol & TlsSslProtocolVersionFlag.TLS10)!= 0) _clientHello = new HshkClientHello ( TlsSslProtocol.TLS10, Parameters.Suites, id, cipher);
          else _clientHello = new HshkClientHello ( TlsSslProtocol.SSL30, Parameters.Suites, id, cipher);

          Enqueue ( _clientHello);
        }
        SendQueue ( );
      }
    }
    /// <summary>
    /// Serializes the fragment once and feeds handshake-type fragments into the transcript hashes
    /// before queuing, so sent messages enter the hashes in wire order. ChangeCipherSpec and alerts
    /// are queued but not hashed.
    /// </summary>
    private void Enqueue ( Fragment fragment) {
      byte[] buffer = fragment.ToArray ( );
      if ( fragment.ContentType == CommContType.Handshake) UpdateHash ( buffer, 0, buffer.Length);
      Enqueue ( fragment.ContentType, buffer, 0, buffer.Length);
    }
    /// <summary>
    /// Reads the level from the byte at offset and the description from offset+1. A fatal alert
    /// throws. A close_notify is answered with a warning close_notify. Other warnings are ignored.
    /// </summary>
    protected override void OnAlertReceived ( byte[] buffer, int offset, int count) {
      FrgAlt alert = new FrgAlt ( buffer [ offset], buffer [ offset + 1]);

      if ( alert.Level == FrgAltLevel.Fatal) throw new SecureSocketException ( true, string.Format ( "The remote connection end has reported a fatal error: {0}.", alert.Description));

      if ( alert.Description == FrgAltDescription.CloseNotify) Alert ( FrgAltLevel.Warning, alert.Description, false);
    }
    protected override void OnHandshakeReceived ( byte[] buffer, int offset, int count) {
      // Parse returns null for a message type it does not know, which is reported as an unexpected
      // message.
      FrgHandshake h = FrgHandshake.Parse ( buffer, offset, count);

      if ( h == null) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received unknown handshake message.");

      if ( Parameters.Entity == TlsSslConnectionEnd.Client) OnHandshakeReceivedClient ( buffer, offset, count, h);
      else OnHandshakeReceivedServer ( buffer, offset, count, h);
    }
    /// <summary>
    /// Client-side handling, in the expected order: ServerHello, optional Certificate,
    /// ServerKeyExchange and CertificateRequest, then ServerHelloDone, which triggers our whole
    /// reply flight, and finally the server's Finished.
    /// </summary>
    private void OnHandshakeReceivedClient ( byte[] buffer, int offset, int count, FrgHandshake h) {
      byte[] verifyData;

      // HelloRequest is not part of the transcript. Finished must be checked against the hash of
      // the messages before it, so it is added later, and only where our own Finished follows it.
      switch ( h.Type) {
        case HshkMessageType.HelloRequest:
        case HshkMessageType.Finished:
          break;
        default:
          UpdateHash ( buffer, offset, count);
          break;
      }

      switch ( h.Type) {
        case HshkMessageType.HelloRequest:
          BeginHandshake ( );
          break;

        case HshkMessageType.ClientHello:
          throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, string.Format ( "Received {0} from a server.", "ClientHello"));

        case HshkMessageType.ServerHello:
          _serverHello = (FrgServerHello)h;

          // A different version from the server is accepted only if the matching flag is enabled.
          // For example, if the client offered TLS11 with TLS10 also enabled and the server
          // answers TLS10, the handshake continues; with only TLS11 enabled it fails with a
          // ProtocolVersion alert.
          if ( (int)_serverHello.ProtocolVersion != _clientHello.ProtocolVersion) {
            switch ( _serverHello.ProtocolVersion) {
              case TlsSslProtocol.SSL30:
                if (( Parameters.ProtocolVersion & TlsSslProtocolVersionFlag.SSL30)== 0) throw new SecureSocketException ( FrgAltLevel.Fatal, FrgAltDescription.ProtocolVersion, "Disallowed TLS/SSL protocol version.", null);
                break;

              case TlsSslProtocol.TLS10:
                if (( Parameters.ProtocolVersion & TlsSslProtocolVersionFlag.TLS10)== 0) throw new SecureSocketException ( FrgAltLevel.Fatal, FrgAltDescription.ProtocolVersion, "Disallowed TLS/SSL protocol version.", null);
                break;

              case TlsSslProtocol.TLS11:
                if (( Parameters.ProtocolVersion & TlsSslProtocolVersionFlag.TLS11)== 0) throw new SecureSocketException ( FrgAltLevel.Fatal, FrgAltDescription.ProtocolVersion, "Disallowed TLS/SSL protocol version.", null);
                break;

              default:
                throw new SecureSocketException ( FrgAltLevel.Fatal, FrgAltDescription.ProtocolVersion, "Unsupported TLS/SSL protocol version.", null);
            }
          }

          // Resumption is recognized when a non-empty offered ID is echoed back. The offered ID
          // came from _session, so _session is set here. Keys are regenerated from the cached
          // master secret and the new randoms, and the pending states are installed at once for
          // the server's ChangeCipherSpec. No certificate or key exchange messages follow.
          if ( _clientHello.SessionId.Length > 0 && RndHelper.Compare ( _clientHello.SessionId, _serverHello.SessionId)) {
            _serverCertificate = _session.ServerCertificate;
            _securityParameters = new HshkSecuritySettings ( _serverHello.Cipher, TlsSslConnectionEnd.Client, _clientHello.Random, _serverHello.Random);
            _securityParameters.MasterSecret = _session.MasterSecret;
            _securityParameters.GenerateKeys ( );

            PendingReadState = _securityParameters.ReadState;
            PendingWriteState = _securityParameters.WriteState;

            _abbreviated = true;
          }
          break;

        case HshkMessageType.Certificate:
          _serverCertificate = (FrgHandshakeCert)h;

          // An anonymous Diffie-Hellman suite must not come with a server certificate.
          if ( _serverHello.Cipher.KeyExchangeAlgorithm == TlsSslKeyExchangeAlgorithm.DHanon) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received unexpected Certificate while negotiating anonymous cipher.");
          break;

        case HshkMessageType.ServerKeyExchange:
          _serverKeyExchange = (FrgServerKeyXchange)h;
          break;

        case HshkMessageType.CertificateRequest:
          _serverCertificateRequest = (HshkCertRequest)h;
          break;

        // Every server message has now arrived. This branch checks what was received, chooses the
        // key exchange and sends the client's whole flight, ending with Finished.
        case HshkMessageType.ServerHelloDone:
          _serverHelloDone = (FrgServerHelloDone)h;

          TlsSslKeyExchangeAlgorithm kxAlgorithm = _serverHello.Cipher.KeyExchangeAlgorithm;

          //  Process the handshake packet

          if ( PendingReadState != null || PendingWriteState != null) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received ServerHelloDoneHandshake, but another handshake is already pending.");

          X509Certificate cert;
          bool needServerKXMessage;

          // Only DH_anon may go without a server certificate, and it always needs a
          // ServerKeyExchange for its parameters.
          if ( _serverCertificate == null) {
            if ( kxAlgorithm != TlsSslKeyExchangeAlgorithm.DHanon) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received ServerHelloDoneHandshake, but the certificate was not received from the server.");

            cert = null;
            needServerKXMessage = true;
          } else {
            VerifyCertificate ( Parameters.CommonName, _serverCertificate.Certificates);

            cert = _serverCertificate.Certificates [ 0];
            // A ServerKeyExchange is required for every non-RSA exchange, and for an exportable
            // RSA suite whose certificate key exceeds the export size. For example, with an export
            // size of 512 and a 1024-bit certificate key, a temporary key message is expected.
            needServerKXMessage = _serverHello.Cipher.KeyExchangeAlgorithm != TlsSslKeyExchangeAlgorithm.Rsa || _serverHello.Cipher.Exportable && cert.KeySize > _serverHello.Cipher.ExportableSize;
          }

          AltRsa rsa = null;
          byte[] secret = null;
          byte[] yc = null;

          // With no ServerKeyExchange, the exchange is plain RSA with the certificate's own key.
          // Here cert is non-null, because a missing certificate forces needServerKXMessage.
          if ( _serverKeyExchange == null) { //  Doesn't contain anything
            if ( needServerKXMessage) throw new SecureSocketException ( FrgAltDescription.HandshakeFailure, "ServerKeyExchangeHandshake message was not sent by the server.");

            //  Make sure it's a RSA cert if present

            if ( cert.Algorithm != CertificateKeyAlgorithm.Rsa) throw new SecureSocketException ( FrgAltDescription.BadCertificate);

            //  Copy key parameters from the certificate

            rsa = new AltRsa ( );

            System.Security.Cryptography.RSAParameters parameters = cert.GetRsaParameters ( );

            rsa.ImportParameters ( parameters);
          } else {
            // Signed parameters are checked against the certificate together with both hello
            // randoms. DH_anon has no certificate, so nothing is verified.
            if ( !needServerKXMessage) throw new SecureSocketException ( FrgAltDescription.HandshakeFailure, "Received unexpected {0}.");

            //  Verify the signature, if we have a certificate

            if ( cert != null && !_serverKeyExchange.VerifySignature ( cert, _clientHello.Random, _serverHello.Random)) throw new SecureSocketException ( FrgAltDescription.DecryptError, "Unable to verify ServerKeyExchange signature.");

            if ( kxAlgorithm == TlsSslKeyExchangeAlgorithm.Rsa) {
              rsa = new AltRsa ( );

              System.Security.Cryptography.RSAParameters parameters = _serverKeyExchange.GetRSAParameters ( );

              //  Make sure it matches the server settings

              if ( _serverHello.Cipher.Exportable && RndHelper.GetSize ( parameters.Modulus) * 8 > _serverHello.Cipher.ExportableSize) throw new SecureSocketException ( FrgAltDescription.ExportRestriction, "Invalid key length for exportable cipher.");
              rsa.ImportParameters ( parameters);
            } else { //  It's SSL30_DHE_* or SSL30_DH_anon cipher suite
              // Makes the client's own key from the server's p and g. yc is the public value to
              // send; the shared secret comes from the server's Ys, with leading zero bytes
              // stripped before it is used as the premaster secret.
              AltDiffieHellmanAlgorithm diffieHellman = new AltDiffieHellmanAlgorithm ( );

              DiffieHellmanAlgorithmParams parameters = _serverKeyExchange.GetDHParameters ( );

              byte[] ys = parameters.Y;
              diffieHellman.ImportParameters ( parameters);

              yc = diffieHellman.GetPublicKey ( );
              secret = diffieHellman.GetSharedSecretKey ( ys);
              RndHelper.StripLeadingZeros ( ref secret);
            }
          }

          // Answers a CertificateRequest. A certificate from a resumed session is reused.
          // Otherwise the provider is asked with the requested issuer names, its exceptions are
          // wrapped, and a null or empty result becomes an empty chain.
          if ( _serverCertificateRequest != null) {
            if ( _clientCertificate == null) {
              X509CertificateChain chain;
              try {
                CertificateChainProviderRequestInfo info = new CertificateChainProviderRequestInfo ( _owner, _serverCertificateRequest.DistinguishedNames);

                chain = Parameters.CertificateProvider.GetChain ( info);
              } catch ( Exception x) {
                throw new SecureSocketException ( "An exception occurred in certificate request handler.", x);
              }

              if ( chain == null || chain.Count == 0) _clientCertificate = new FrgHandshakeCert ( new X509CertificateChain ( )); else _clientCertificate = new FrgHandshakeCert ( chain);
            }

            // A Certificate message, even an empty one, is sent when we have a certificate or the
            // version is TLS 1.0 or later. SSL 3.0 with no certificate sends a no_certificate
            // warning alert instead, which is not hashed because it is not a handshake fragment.
            if ( _clientCertificate.Certificates.Count > 0 || _serverHello.ProtocolVersion >= TlsSslProtocol.TLS10) {
              Enqueue ( _clientCertificate);
            } else {
              FrgAlt alert = new FrgAlt ( FrgAltLevel.Warning, FrgAltDescription.NoCertificate);

              Enqueue ( alert);
            }
            SendQueue ( );
          }

          // RSA: the ClientKeyExchange is built with the version offered in ClientHello (the
          // server compares the premaster's first two bytes against it) and encrypted under the
          // server's key for the negotiated version. DH: it carries yc and the computed secret.
          if ( rsa != null) {
            _clientKeyExchange = new HshkClientKeyXchange ( _clientHello.ProtocolVersion);
            _clientKeyExchange.Encrypt ( (int)_serverHello.ProtocolVersion, rsa);
          } else _clientKeyExchange = new HshkClientKeyXchange ( (int)_serverHello.ProtocolVersion, yc, secret);

          Enqueue ( _clientKeyExchange);

          _securityParameters = new HshkSecuritySettings ( _serverHello.Cipher, TlsSslConnectionEnd.Client, _clientHello.Random, _serverHello.Random);
          // The master secret comes from the premaster bytes held by the ClientKeyExchange, and
          // the connection keys come from the master secret.
          _securityParameters.DeriveMasterSecret ( _clientKeyExchange.Random);
          _securityParameters.GenerateKeys ( );

          // CertificateVerify is sent only for a non-empty client chain. _certHash at this point
          // covers every handshake message through the just-queued ClientKeyExchange. The hash is
          // signed with the certificate's key and then discarded.
          if ( _clientCertificate != null && _clientCertificate.Certificates.Count > 0) {
            byte[] hash = _securityParameters.CalculateCertificateVerifyData ( _certHash);
            byte[] signature = _clientCertificate.Certificates [ 0].ComputeSignature ( hash, HashAlgorithmType.MD5SHA1, false);

            _certHash.Clear ( );
            _certHash = null;

            HshkCertVerify v = new HshkCertVerify ( signature);

            Enqueue ( v);
          }

          // Pending states are installed before ChangeCipherSpec is queued, so that message has
          // states to switch to.
          PendingReadState = _securityParameters.ReadState;
          PendingWriteState = _securityParameters.WriteState;

          FragChgCipherSpec changeSpec = new FragChgCipherSpec ( );

          Enqueue ( changeSpec);

          // Client Finished covers the whole transcript so far. Enqueue then hashes this Finished
          // into _remoteHash, which is still live, so the server's Finished is checked over it
          // too.
          verifyData = _securityParameters.CalculateVerifyData ( _localHash, TlsSslConnectionEnd.Client);

          _localHash.Clear ( );
          _localHash = null;

          HshkFinished finished = new HshkFinished ( verifyData);

          Enqueue ( finished);
          SendQueue ( );
          break;

        case HshkMessageType.CertificateVerify:
          throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, string.Format ( "Received {0} from a server.", "CertificateVerify"));

        case HshkMessageType.ClientKeyExchange:
          throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, string.Format ( "Received {0} from a server.", "ClientKeyExchange"));

        // Server Finished. On a full handshake it ends the handshake; on an abbreviated one we
        // reply with our own ChangeCipherSpec and Finished.
        case HshkMessageType.Finished:
          HshkFinished f = (HshkFinished)h;

          // ChangeCipherSpec must already have moved the pending read state into ReadState: the
          // pending state is gone and ReadState is no longer Null.
          if ( PendingReadState != null || ReadState == SecureConnState.Null) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received Finished, but the preceeding ChangeCipherSpec was missing.");

          verifyData = _securityParameters.CalculateVerifyData ( _remoteHash, TlsSslConnectionEnd.Server);
          _remoteHash.Clear ( );
          _remoteHash = null;

          if (!RndHelper.Compare ( verifyData, f.VerifyData)) throw new SecureSocketException ( FrgAltDescription.DecryptError, "Invalid Finished verify data.");

          // Resumed session: the server's Finished came first. It is added to our local hash
          // before our own ChangeCipherSpec and Finished are computed and sent.
          if ( _abbreviated) {
            UpdateHash ( buffer, offset, count);

            FragChgCipherSpec spec = new FragChgCipherSpec ( );

            Enqueue ( spec);
            SendQueue ( );

            verifyData = _securityParameters.CalculateVerifyData ( _localHash, TlsSslConnectionEnd.Client);

            _localHash.Clear ( );
            _localHash = null;

            f = new HshkFinished ( verifyData);

            Enqueue ( f);
            SendQueue ( );
          }

          _cipher = _securityParameters.Cipher;
          // Empty records are enabled only for CBC ciphers at TLS 1.0 or below, unless
          // DontSendEmptyRecord is set. For example, a CBC suite at TLS11 gives false.
          _insertEmptyFragments =  ( Parameters.ConnectionSettings & TlsSslConnectionSettings.DontSendEmptyRecord)== 0 && _securityParameters.Cipher.Cbc && _serverHello.ProtocolVersion <= TlsSslProtocol.TLS10;
          SetSecureState ( );
          break;
      }
    }
    /// <summary>
    /// Server-side handling. ClientHello triggers our whole first flight. Certificate,
    /// ClientKeyExchange and CertificateVerify are stored or checked. The client's Finished
    /// completes the handshake and, on a full handshake, caches the session.
    /// </summary>
    private void OnHandshakeReceivedServer ( byte[] buffer, int offset, int count, FrgHandshake h) {
      byte[] verifyData;
      Md5Sha1HashAlgorithm certHash = null;

      // The CertificateVerify hash is taken out before this message is hashed, and _certHash is
      // nulled so later messages do not feed it. The local copy is used in the CertificateVerify
      // case below.
      switch ( h.Type) {
        case HshkMessageType.CertificateVerify:
          certHash = _certHash;
          _certHash = null;
          UpdateHash ( buffer, offset, count);
          break;
        case HshkMessageType.HelloRequest:
        case HshkMessageType.Finished:
          break;
        default:
          UpdateHash ( buffer, offset, count);
          break;
      }

      switch ( h.Type) {
        case HshkMessageType.HelloRequest:
          break;
        case HshkMessageType.ClientHello:
          _clientHello = (HshkClientHello)h;
          _clientCertificateVerified = false;

          byte[] id = null;
          int cipher = -1;

          // The client's ID is looked up by its string form. If it is found, the session is
          // resumed with the cached ID and cipher.
          if ( _clientHello.SessionId.Length > 0) {
            string sessionId = TlsSslSession.ToStringID ( _clientHello.SessionId);
            _session = TlsSslSession.Find ( sessionId);

            if ( _session != null) {
              _abbreviated = true;
              id = _session.SessionID;
              cipher = _session.PreferredCipher;
            }
          }

          // A new 32-byte random ID is retried until unused. It is reserved with Allocate under
          // the same lock as the check, so two handshakes cannot claim the same ID.
          if ( id == null) {
            id = new byte[32];
            while ( true) { //  Make sure the session ID doesn't already exist
              RndHelper.RandomFill ( id, 0, 32);

              string n = TlsSslSession.ToStringID ( id);
              lock ( TlsSslSession.SyncRoot) {
                if (!TlsSslSession.Exists ( n)) {
                  TlsSslSession.Allocate ( n);
                  break;
                }
              }
            }
          }

          _serverHello = new FrgServerHello ( Parameters, _clientHello, cipher, id);

          Enqueue ( _serverHello);
          SendQueue ( );

          // Resumption: keys come from the cached master secret and certificates, and
          // ChangeCipherSpec and Finished are sent right after ServerHello. The client's
          // ChangeCipherSpec and Finished are then awaited.
          if ( _abbreviated) {
            _serverCertificate = _session.ServerCertificate;
            _clientCertificate = _session.ClientCertificate;
            _securityParameters = new HshkSecuritySettings ( _serverHello.Cipher, TlsSslConnectionEnd.Server, _clientHello.Random, _serverHello.Random);
            _securityParameters.MasterSecret = _session.MasterSecret;
            _securityParameters.GenerateKeys ( );

            PendingReadState = _securityParameters.ReadState;
            PendingWriteState = _securityParameters.WriteState;

            FragChgCipherSpec spec = new FragChgCipherSpec ( );
            Enqueue ( spec);
            SendQueue ( );

            verifyData = _securityParameters.CalculateVerifyData ( _localHash, TlsSslConnectionEnd.Server);

            _localHash.Clear ( );
            _localHash = null;

            HshkFinished finished = new HshkFinished ( verifyData);

            Enqueue ( finished);
            SendQueue ( );
            break;
          }

          // Every suite except DH_anon sends the configured certificate chain.
          if ( _serverHello.Cipher.KeyExchangeAlgorithm != TlsSslKeyExchangeAlgorithm.DHanon) {
            _serverCertificate = new FrgHandshakeCert ( Parameters.CertificateChain);

            Enqueue ( _serverCertificate);

            SendQueue ( );
          }

          _rsa = null;
          _dh = null;

          // Plain RSA sends a ServerKeyExchange only when the suite is exportable and the
          // certificate key exceeds the export limit. In that case the public part of a temporary
          // RSA key is signed with the certificate and both randoms.
          if ( _serverHello.Cipher.KeyExchangeAlgorithm == TlsSslKeyExchangeAlgorithm.Rsa) {
            if ( _serverHello.Cipher.Exportable && Parameters.CertificateChain [ 0].KeySize > _serverHello.Cipher.ExportableSize) {
              _rsa = new AltRsa ( );
              _rsa.ImportParameters ( Parameters.TemporaryRsaParameters);

              System.Security.Cryptography.RSAParameters kp = _rsa.ExportParameters ( false);

              _serverKeyExchange = new FrgServerKeyXchange ( Parameters.CertificateChain [ 0], kp, _clientHello.Random, _serverHello.Random);
            }
          } else {
            // DHE or DH_anon: a new key is made on copies of the configured P and G, and its
            // public value is sent as Y. It is signed with the certificate unless the suite is
            // anonymous.
            _dh = new AltDiffieHellmanAlgorithm ( );

            DiffieHellmanAlgorithmParams dhp = new DiffieHellmanAlgorithmParams ( );

            dhp.P = ( byte[])Parameters.EphemeralDiffieHellmanParameters.P.Clone ( );
            dhp.G = ( byte[])Parameters.EphemeralDiffieHellmanParameters.G.Clone ( );

            _dh.ImportParameters ( dhp);

            dhp.Y = _dh.GetPublicKey ( );

            if ( _serverHello.Cipher.KeyExchangeAlgorithm != TlsSslKeyExchangeAlgorithm.DHanon) {
              _serverKeyExchange = new FrgServerKeyXchange ( Parameters.CertificateChain [ 0], dhp, _clientHello.Random, _serverHello.Random);
            } else _serverKeyExchange = new FrgServerKeyXchange ( dhp);
          }

          if ( _serverKeyExchange != null) {
            Enqueue ( _serverKeyExchange);
            SendQueue ( );
          }

          // A CertificateRequest listing the configured authorities is sent unless the policy is
          // NoClientCertificate.
          if ( Parameters.CertificatePolicy != TlsSslCertificatePolicy.NoClientCertificate) {
            HshkCertRequest cr = new HshkCertRequest ( Parameters.Authorities);

            Enqueue ( cr);
            SendQueue ( );
          }

          _serverHelloDone = new FrgServerHelloDone ( );

          Enqueue ( _serverHelloDone);
          SendQueue ( );
          break;
        case HshkMessageType.ServerHello:
          throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, string.Format ( "Received {0} from a client.", "ServerHelloHandshake"));

        // A client certificate is refused outright when the policy forbids one. An empty list is
        // stored as null, so the later checks treat it as no certificate.
        case HshkMessageType.Certificate:
          _clientCertificate = (FrgHandshakeCert)h;
          _clientCertificateVerified = false;
          if ( Parameters.CertificatePolicy == TlsSslCertificatePolicy.NoClientCertificate) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage);

          if ( _clientCertificate.Certificates.Count == 0) _clientCertificate = null;
          break;

        // Works out the premaster secret. A DH failure, an RSA decryption failure, a wrong length
        // or a version mismatch all lead to the same result: 48 random bytes are used instead. The
        // error then shows only as a Finished mismatch, not here.
        case HshkMessageType.ClientKeyExchange:
          _clientKeyExchange = (HshkClientKeyXchange)h;

          if ( Parameters.CertificatePolicy == TlsSslCertificatePolicy.RequireClientCertificate && _clientCertificate == null) throw new SecureSocketException ( FrgAltDescription.CertificateUnknown);

          byte[] preMasterSecret;

          if ( _serverHello.Cipher.KeyExchangeAlgorithm != TlsSslKeyExchangeAlgorithm.Rsa) {
            try {
              byte[] yc = _clientKeyExchange.GetYc ( );

              preMasterSecret = _dh.GetSharedSecretKey ( yc);

              RndHelper.StripLeadingZeros ( ref preMasterSecret);
            } catch {
              preMasterSecret = null;
            }
          } else {
            try {
              if ( _serverKeyExchange == null) {
                _clientKeyExchange.Decrypt ( (int)_serverHello.ProtocolVersion, _serverCertificate.Certificates [ 0]);
              } else {
                _clientKeyExchange.Decrypt ( (int)_serverHello.ProtocolVersion, _rsa);

                _rsa.Clear ( );
              }

              preMasterSecret = _clientKeyExchange.Random;
            } catch {
              preMasterSecret = null;
            }

            if ( preMasterSecret != null) {
              if ( preMasterSecret.Length != 48) {
                Array.Clear ( preMasterSecret, 0, preMasterSecret.Length);

                preMasterSecret = null;
              } else if ( ( Parameters.ConnectionSettings & TlsSslConnectionSettings.IgnoreClientVersion)== 0) {
                // The first two premaster bytes are read big-endian. For example, bytes 3 and 1
                // give (3<<8)+1 = 769, which must equal the version offered in ClientHello unless
                // IgnoreClientVersion is set.
                int clientVersion = ( preMasterSecret [ 0] << 8) + preMasterSecret [ 1];

                if ( clientVersion != _clientHello.ProtocolVersion) {
                  Array.Clear ( preMasterSecret, 0, preMasterSecret.Length);
                  preMasterSecret = null;
                }
              }
            }
          }

          if ( preMasterSecret == null) {
            preMasterSecret = new byte[48];

            RndHelper.RandomFill ( preMasterSecret, 0, 48);
          }

          _securityParameters = new HshkSecuritySettings ( _serverHello.Cipher, TlsSslConnectionEnd.Server, _clientHello.Random, _serverHello.Random);
          _securityParameters.DeriveMasterSecret ( preMasterSecret);
          _securityParameters.GenerateKeys ( );

          PendingReadState = _securityParameters.ReadState;
          PendingWriteState = _securityParameters.WriteState;
          break;

        // The signature is checked over the verify data from the hash taken before this message.
        // The client chain is then passed to the validator with no common name.
        case HshkMessageType.CertificateVerify:
          HshkCertVerify v = (HshkCertVerify)h;

          if ( _clientCertificate == null) throw new SecureSocketException ( FrgAltDescription.BadCertificate);

          verifyData = _securityParameters.CalculateCertificateVerifyData ( certHash);
          if (!_clientCertificate.Certificates [ 0].VerifySignature ( verifyData, HashAlgorithmType.MD5SHA1, v.Signature)) throw new SecureSocketException ( FrgAltDescription.BadCertificate);

          VerifyCertificate ( null, _clientCertificate.Certificates);
          _clientCertificateVerified = true;
          break;

        case HshkMessageType.Finished:
          HshkFinished f = (HshkFinished)h;

          // The client's ChangeCipherSpec must already have activated the pending read state.
          if ( PendingReadState != null || ReadState == SecureConnState.Null) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received Finished, but the preceeding ChangeCipherSpec was missing.");

          if (!_abbreviated && _clientCertificate != null && !_clientCertificateVerified) throw new SecureSocketException ( FrgAltDescription.UnexpectedMessage, "Received Finished, but the CertificateVerify for the client certificate was missing.");

          // Verified against the transcript up to, but not including, this Finished, labeled as
          // the client's.
          verifyData = _securityParameters.CalculateVerifyData ( _remoteHash, TlsSslConnectionEnd.Client);
          _remoteHash.Clear ( );
          _remoteHash = null;

          if (!RndHelper.Compare ( verifyData, f.VerifyData)) throw new SecureSocketException ( FrgAltDescription.DecryptError, "Invalid Finished verify data.");

          // Full handshake: the server answers last. The client's Finished is hashed in after
          // ChangeCipherSpec is queued, and the server's Finished covers the transcript including
          // it.
          if (!_abbreviated) {
            FragChgCipherSpec spec = new FragChgCipherSpec ( );

            Enqueue ( spec);
            SendQueue ( );

            UpdateHash ( buffer, offset, count);

            verifyData = _securityParameters.CalculateVerifyData ( _localHash, TlsSslConnectionEnd.Server);
            _localHash.Clear ( );
            _localHash = null;

            f = new HshkFinished ( verifyData);

            Enqueue ( f);
            SendQueue ( );
          }

          _cipher = _securityParameters.Cipher;
          _insertEmptyFragments =  ( Parameters.ConnectionSettings & TlsSslConnectionSettings.DontSendEmptyRecord)== 0 && _securityParameters.Cipher.Cbc && _serverHello.ProtocolVersion <= TlsSslProtocol.TLS10;

          // Only a full handshake adds a session. A resumed session is already in the table.
          if (!_abbreviated && ( Parameters.ConnectionSettings & TlsSslConnectionSettings.NoCache)== 0) {
            lock ( TlsSslSession.SyncRoot) {
              string sessionId = TlsSslSession.ToStringID ( _serverHello.SessionId);
              TlsSslSession.Add (
                sessionId,
                new TlsSslSession (
                  sessionId,
                  _serverHello.SessionId, _securityParameters.MasterSecret, _serverCertificate, _clientCertificate, _serverHello.CipherID
                )
              );
            }
          }

          SetSecureState ( );
          break;
      }
    }
    /// <summary>
    /// Feeds the message into every transcript hash that is still live. Hashes already used were
    /// set to null, so they are skipped. Output goes back into the same buffer region, so the bytes
    /// are not changed.
    /// </summary>
    private void UpdateHash ( byte[] buffer, int offset, int count) {
      if ( _localHash != null) _localHash.TransformBlock ( buffer, offset, count, buffer, offset);
      if ( _remoteHash != null) _remoteHash.TransformBlock ( buffer, offset, count, buffer, offset);
      if ( _certHash != null) _certHash.TransformBlock ( buffer, offset, count, buffer, offset);
    }
    /// <summary>
    /// Asks the configured validator about the chain, wrapping any exception it throws. Any result
    /// other than Accepted is turned into an alert description and message and thrown.
    /// </summary>
    private void VerifyCertificate ( string commonName, X509CertificateChain chain) {
      TlsSslCertificateAcceptance verification;
      try {
        CertificateValidatorRequestInfo info = new CertificateValidatorRequestInfo ( _owner, commonName, chain);

        verification = Parameters.CertificateValidator.Validate ( info);
      } catch ( Exception x) {
        throw new SecureSocketException ( "An exception occurred in certificate verifier.", x);
      }

      if ( verification != TlsSslCertificateAcceptance.Accepted) {
        string message;
        FrgAltDescription description;

        switch ( verification) {
          case TlsSslCertificateAcceptance.BadCertificate:
            message = "Server's certificate was rejected by the verifier because it is bad.";
            description = FrgAltDescription.BadCertificate;
            break;
          case TlsSslCertificateAcceptance.UnsupportedCertificate:
            message = "Server's certificate was rejected by the verifier because it is unsuported.";
            description = FrgAltDescription.UnsupportedCertificate;
            break;
          case TlsSslCertificateAcceptance.Revoked:
            message = "Server's certificate was rejected by the verifier because it is revoked.";
            description = FrgAltDescription.CertificateRevoked;
            break;
          case TlsSslCertificateAcceptance.Expired:
            message = "Server's certificate was rejected by the verifier because it has expired.";
            description = FrgAltDescription.CertificateExpired;
            break;
          case TlsSslCertificateAcceptance.CertificateUnknown:
            message = "Server's certificate was rejected by the verifier because of an unknown certificate authority.";
            description = FrgAltDescription.UnknownCA;
            // CertificateUnknown maps to UnknownCA, except under SSL 3.0 where CertificateUnknown
            // is sent.
            if ( _serverHello.ProtocolVersion == TlsSslProtocol.SSL30) description = FrgAltDescription.CertificateUnknown;
            break;
          case TlsSslCertificateAcceptance.CommonNameMismatch:
            string name = null;

            // Takes the name from the first certificate, or "(n/a)" when the chain is empty or the
            // certificate has no common name.
            if ( chain.Count > 0) name = chain [ 0].CommonName;

            if ( name == null) name = "(n/a)";

            message = string.Format ( "Server's certificate was rejected by the verifier because the certificate's common name '{0}' does not match the hostname '{1}'.", name, commonName);
            description = FrgAltDescription.CertificateUnknown;
            break;
          default:
            message = "Server's certificate was rejected by the verifier because of other problem.";
            description = FrgAltDescription.CertificateUnknown;
            break;
        }

        throw new SecureSocketException ( description, message);
      }
    }

    /// <summary>
    /// Null until a Finished message has been verified.
    /// </summary>
    public TlsSslCipher Cipher {
      get {
        return _cipher;
      }
    }

    /// <summary>
    /// Null when no client certificate was received or chosen.
    /// </summary>
    public X509CertificateChain ClientCertificate {
      get {
        FrgHandshakeCert c = _clientCertificate;

        if ( c == null) return null;

        return c.Certificates;
      }
    }

    public X509CertificateChain ServerCertificate {
      get {
        FrgHandshakeCert c = _serverCertificate;

        if ( c == null) return null;

        return c.Certificates;
      }
    }

    /// <summary>
    /// Returns null when caching is off, the handshake is not finished, or the ID is empty.
    /// Otherwise it makes sure the session is in the table and returns its string ID. On the client
    /// side this getter is the only place in this class that adds a session.
    /// </summary>
    public string SessionID {
      get {
        if (( Parameters.ConnectionSettings & TlsSslConnectionSettings.NoCache)!= 0) return null;

        if ( _cipher == null) return null;
        if ( _serverHello == null) return null;
        if ( _serverHello.SessionId.Length == 0) return null;

        string sessionId = TlsSslSession.ToStringID ( _serverHello.SessionId);
        lock ( TlsSslSession.SyncRoot) {
          if (!TlsSslSession.Exists ( sessionId))  {
            TlsSslSession.Add (
              sessionId,
              new TlsSslSession ( sessionId, _serverHello.SessionId, _securityParameters.MasterSecret, _serverCertificate, _clientCertificate, _serverHello.CipherID)
            );
          }
        }

        return sessionId;
      }
    }
  }
  /// <summary>
  /// Passes the owning socket and the issuer names from the server's CertificateRequest to the
  /// certificate provider.
  /// </summary>
  internal class CertificateChainProviderRequestInfo {
    private readonly TlsSslSocket _secureSocket;
    private readonly DistinguishedName[] _issuers;

    internal CertificateChainProviderRequestInfo ( TlsSslSocket secureSocket, DistinguishedName[] issuers) {
      _secureSocket = secureSocket;
      _issuers = issuers;
    }
    /// <summary>
    /// Returns the stored array itself, so changes made by the caller are visible to later callers.
    /// </summary>
    public DistinguishedName[] GetIssuers ( ) {
      return _issuers;
    }

    public TlsSslSocket SecureSocket {
      get {
        return _secureSocket;
      }
    }
  }

  /// <summary>
  /// Passes the owning socket, the expected common name and the peer's chain to the certificate
  /// validator. The name is null when a server validates a client chain.
  /// </summary>
  internal class CertificateValidatorRequestInfo {
    private readonly TlsSslSocket _secureSocket;
    private readonly string _serverName;
    private readonly X509CertificateChain _certificateChain;

    internal CertificateValidatorRequestInfo ( TlsSslSocket secureSocket, string serverName, X509CertificateChain certificateChain) {
      _secureSocket = secureSocket;
      _serverName = serverName;
      _certificateChain = certificateChain;
    }

    public TlsSslSocket SecureSocket {
      get {
        return _secureSocket;
      }
    }

    public string ServerCommonName {
      get {
        return _serverName;
      }
    }

    public X509CertificateChain CertificateChain {
      get {
        return _certificateChain;
      }
    }
  }
}
