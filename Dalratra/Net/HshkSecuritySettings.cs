/*
 * Holds the negotiated cipher, this end's role and both hello randoms, and turns them into the
 * master secret and the record read/write states. DeriveMasterSecret, or the MasterSecret setter,
 * must run before GenerateKeys and before either verify-data method, because all of them read the
 * master secret. GenerateKeys expands the master secret into MAC secrets, keys and IVs with the
 * SSL 3.0 or the TLS 1.0/1.1 derivation. GenerateStates then pairs those values into ReadState and
 * WriteState according to the connection end. Any other protocol version raises
 * NotSupportedException.
 */
namespace Dalratra.Net
{
	using System;
	using System.Security.Cryptography;

	using Dalratra.Security.Cryptography;

	#region securitysettings

	/// <content>
	/// Handshake security settings
	/// </content>
	internal class HshkSecuritySettings
	{
		#region fields

		private readonly TlsSslCipher _cipher;

		/// <summary>
		/// Client random followed by server random, 64 bytes; this seeds the master secret and the
		/// export key and IV steps.
		/// </summary>
		private readonly byte[] _clientServer;

		private readonly TlsSslConnectionEnd _entity;

		/// <summary>
		/// Stays null until DeriveMasterSecret or the setter runs.
		/// </summary>
		private byte[] _masterSecret;

		private readonly TlsSslProtocol _protocolVersion;

		private SecureConnState _readState;

		/// <summary>
		/// Server random followed by client random; this seeds the key expansion.
		/// </summary>
		private readonly byte[] _serverClient;

		private SecureConnState _writeState;

		#endregion

		#region constructors

		public HshkSecuritySettings(
			TlsSslCipher cipher,
			TlsSslConnectionEnd connectionEnd,
			byte[] clientRandom,
			byte[] serverRandom)
		{
			this._cipher = cipher;
			this._protocolVersion = this._cipher.Protocol;
			this._entity = connectionEnd;

			// Only the first 32 bytes of each random are used.
			this._clientServer = new byte[64];
			Array.Copy(clientRandom, 0, this._clientServer, 0, 32);
			Array.Copy(serverRandom, 0, this._clientServer, 32, 32);

			this._serverClient = new byte[64];
			Array.Copy(serverRandom, 0, this._serverClient, 0, 32);
			Array.Copy(clientRandom, 0, this._serverClient, 32, 32);
		}

		#endregion

		#region methods

		/// <summary>
		/// For SSL 3.0, the result is a 16-byte MD5 MAC and a 20-byte SHA1 MAC of the running
		/// hashes, keyed with the master secret, 36 bytes in all. For TLS 1.0 and 1.1, the finished
		/// combined hash is returned unchanged.
		/// </summary>
		public byte[] CalculateCertificateVerifyData(Md5Sha1HashAlgorithm hash)
		{
			switch (this._protocolVersion)
			{
				case TlsSslProtocol.SSL30:
					byte[] result = new byte[36];

					using (Ssl3Mac md5 = new Ssl3Mac("MD5", this._masterSecret, Ssl3MacType.Handshake)) {
						Array.Copy(md5.CalculateHash(hash.MD5), 0, result, 0, 16);
					}

					using (Ssl3Mac sha1 = new Ssl3Mac("SHA1", this._masterSecret, Ssl3MacType.Handshake)) {
						Array.Copy(sha1.CalculateHash(hash.SHA1), 0, result, 16, 20);
					}

					return result;
				case TlsSslProtocol.TLS10:
				case TlsSslProtocol.TLS11:
					hash.TransformFinalBlock(new byte[0], 0, 0);
					return hash.Hash;
				default:
					throw new NotSupportedException("Unsupported TLS/SSL protocol version.");
			}
		}

		/// <summary>
		/// connectionEnd names the sender of the Finished message; any value other than Client is
		/// treated as the server.
		/// </summary>
		public byte[] CalculateVerifyData(Md5Sha1HashAlgorithm hash, TlsSslConnectionEnd connectionEnd)
		{
			switch (this._protocolVersion)
			{
				case TlsSslProtocol.SSL30:
					byte[] result = new byte[36];

					byte[] sender;
					if (connectionEnd != TlsSslConnectionEnd.Client) {
						sender = new byte[] { 0x53, 0x52, 0x56, 0x52 };
					}
					else
					{
						sender = new byte[] { 0x43, 0x4C, 0x4E, 0x54 };
					}
					// A four-byte sender constant is fed into the running hash before both MACs
					// are computed, so each end gets a different result.
					hash.TransformBlock(sender, 0, sender.Length, sender, 0);

					using (Ssl3Mac md5 = new Ssl3Mac("MD5", this._masterSecret, Ssl3MacType.Handshake)) {
						Array.Copy(md5.CalculateHash(hash.MD5), 0, result, 0, 16);
					}

					using (Ssl3Mac sha1 = new Ssl3Mac("SHA1", this._masterSecret, Ssl3MacType.Handshake)) {
						Array.Copy(sha1.CalculateHash(hash.SHA1), 0, result, 16, 20);
					}

					return result;

				case TlsSslProtocol.TLS10:
				case TlsSslProtocol.TLS11:
					string label;
					if (connectionEnd != TlsSslConnectionEnd.Client) {
						label = "server finished";
					}
					else
					{
						label = "client finished";
					}

					// The finished hash seeds the PRF, which is keyed with the master secret under
					// the label, and 12 bytes are returned.
					hash.TransformFinalBlock(new byte[0], 0, 0);
					DeriveBytes rnd = new PseudoRandomDeriveBytes(this._masterSecret, label, hash.Hash);
					return rnd.GetBytes(12);
				default:
					throw new NotSupportedException("Unsupported TLS/SSL protocol version.");
			}
		}

		public void DeriveMasterSecret(byte[] preMasterSecret)
		{
			DeriveBytes rand;

			switch (this._protocolVersion)
			{
				case TlsSslProtocol.SSL30:
					rand = new Ssl3DeriveBytes(preMasterSecret, this._clientServer);
					break;
				case TlsSslProtocol.TLS10:
				case TlsSslProtocol.TLS11:
					rand = new PseudoRandomDeriveBytes(preMasterSecret, "master secret", this._clientServer);
					break;
				default:
					throw new NotSupportedException("Unsupported TLS/SSL protocol version.");
			}

			// The master secret is 48 bytes for either version. The caller's pre-master array is
			// then zeroed, so it cannot be used again.
			this._masterSecret = rand.GetBytes(48);
			Array.Clear(preMasterSecret, 0, preMasterSecret.Length);
			rand.Reset();
		}

		/// <summary>
		/// Requires the master secret and fills ReadState and WriteState.
		/// </summary>
		public void GenerateKeys()
		{
			switch (this._protocolVersion)
			{
				case TlsSslProtocol.SSL30:
					this.PrepareSsl3State();
					break;
				case TlsSslProtocol.TLS10:
				case TlsSslProtocol.TLS11:
					this.PrepareTls1State();
					break;
				default:
					throw new NotSupportedException("Unsupported TLS/SSL protocol version.");
			}
		}

		private void GenerateStates(
			KeyedHashAlgorithm clientMac,
			KeyedHashAlgorithm serverMac,
			byte[] clientWriteKey,
			byte[] serverWriteKey,
			byte[] clientIV,
			byte[] serverIV)
		{
			SymmetricAlgorithm algo;

			switch (this._cipher.ActiveCipherAlgorithm)
			{
				case TlsSslBulkCipherAlgorithm.Rc4:
					algo = new AltArcFourAlgorithm();
					break;
				case TlsSslBulkCipherAlgorithm.Rc2:
					algo = new RC2CryptoServiceProvider();
					break;
				case TlsSslBulkCipherAlgorithm.Des:
					algo = new DESCryptoServiceProvider();
					break;
				case TlsSslBulkCipherAlgorithm.TripleDes:
					algo = new TripleDESCryptoServiceProvider();
					break;
				case TlsSslBulkCipherAlgorithm.Aes:
					algo = (SymmetricAlgorithm)CryptoHelper.CreateAlgorithm("AES", true);
					break;
				default:
					throw new NotSupportedException("Unsupported cipher suite.");
			}

			if (this._cipher.Cbc)
			{
				// BlockSize is in bytes while the property is in bits, so 8 bytes gives 64 and 16
				// gives 128. The transform is set to no padding.
				algo.BlockSize = this._cipher.BlockSize * 8;
				algo.Mode = CipherMode.CBC;
				algo.Padding = PaddingMode.None;
			}

			// Each end writes with its own MAC, key and IV and reads with the peer's.
			switch (this._entity)
			{
				case TlsSslConnectionEnd.Server:
					this._writeState = new TlsSslConnStateWrite(
						serverMac,
						algo.CreateEncryptor(serverWriteKey, serverIV),
						this._cipher.Cbc,
						this._protocolVersion);
					this._readState = new TlsSslConnStateRead(
						clientMac,
						algo.CreateDecryptor(clientWriteKey, clientIV),
						this._cipher.Cbc,
						this._protocolVersion);
					break;
				case TlsSslConnectionEnd.Client:
					this._writeState = new TlsSslConnStateWrite(
						clientMac,
						algo.CreateEncryptor(clientWriteKey, clientIV),
						this._cipher.Cbc,
						this._protocolVersion);
					this._readState = new TlsSslConnStateRead(
						serverMac,
						algo.CreateDecryptor(serverWriteKey, serverIV),
						this._cipher.Cbc,
						this._protocolVersion);
					break;
				default:
					throw new NotSupportedException("Unsupported entity.");
			}

			// Clear runs only after the encryptor and decryptor have been created from the
			// algorithm.
			algo.Clear();
		}

		private void PrepareSsl3State()
		{
			// Bytes are drawn from one stream in a fixed order: client MAC, server MAC, client
			// key, server key, then the IVs. Changing that order would change every value drawn.
			Ssl3DeriveBytes rnd = new Ssl3DeriveBytes(this._masterSecret, this._serverClient);
			byte[] clWriteMac = rnd.GetBytes(this._cipher.MacAlgorithmBlockSize);
			byte[] svWriteMac = rnd.GetBytes(this._cipher.MacAlgorithmBlockSize);
			byte[] clWriteKey = rnd.GetBytes(this._cipher.KeyMaterialSize);
			byte[] svWriteKey = rnd.GetBytes(this._cipher.KeyMaterialSize);
			byte[] clWriteIV = null;
			byte[] svWriteIV = null;

			// Non-export CBC ciphers take their IVs from the same stream; stream ciphers get null
			// IVs.
			if (!this._cipher.Exportable)
			{
				if (this._cipher.Cbc)
				{
					clWriteIV = rnd.GetBytes(this._cipher.BlockSize);
					svWriteIV = rnd.GetBytes(this._cipher.BlockSize);
				}
			}
			else
			{
				#region export

				// Each export key is the first KeySize bytes of MD5 over the expanded key plus the
				// randoms, client-then-server for the client and server-then-client for the
				// server; for example, a KeySize of 5 keeps 5 of the 16 digest bytes. The IVs hash
				// the randoms alone, in the same orders.
				MD5 md5 = MD5.Create();

				md5.Initialize();
				md5.TransformBlock(clWriteKey, 0, clWriteKey.Length, clWriteKey, 0);
				md5.TransformFinalBlock(this._clientServer, 0, this._clientServer.Length);
				clWriteKey = new byte[this._cipher.KeySize];
				Array.Copy(md5.Hash, 0, clWriteKey, 0, this._cipher.KeySize);

				md5.Initialize();
				md5.TransformBlock(svWriteKey, 0, svWriteKey.Length, svWriteKey, 0);
				md5.TransformFinalBlock(this._serverClient, 0, this._serverClient.Length);
				svWriteKey = new byte[this._cipher.KeySize];
				Array.Copy(md5.Hash, 0, svWriteKey, 0, this._cipher.KeySize);

				if (this._cipher.Cbc)
				{
					md5.Initialize();
					md5.TransformFinalBlock(this._clientServer, 0, this._clientServer.Length);
					clWriteIV = new byte[this._cipher.BlockSize];
					Array.Copy(md5.Hash, 0, clWriteIV, 0, this._cipher.BlockSize);

					md5.Initialize();
					md5.TransformFinalBlock(this._serverClient, 0, this._serverClient.Length);
					svWriteIV = new byte[this._cipher.BlockSize];
					Array.Copy(md5.Hash, 0, svWriteIV, 0, this._cipher.BlockSize);
				}

				#endregion
			}

			// The name of ActiveMacAlgorithm is passed to Ssl3Mac to choose its hash.
			KeyedHashAlgorithm clWriteHash = new Ssl3Mac(
				this._cipher.ActiveMacAlgorithm.ToString(),
				clWriteMac,
				Ssl3MacType.Record);
			KeyedHashAlgorithm svWriteHash = new Ssl3Mac(
				this._cipher.ActiveMacAlgorithm.ToString(),
				svWriteMac,
				Ssl3MacType.Record);

			this.GenerateStates(clWriteHash, svWriteHash, clWriteKey, svWriteKey, clWriteIV, svWriteIV);
		}

		private void PrepareTls1State()
		{
			Type macType;

			// Uses the same draw order as the SSL 3.0 path, but here the bytes come from the PRF
			// with the "key expansion" label over the server-then-client randoms.
			PseudoRandomDeriveBytes rnd = new PseudoRandomDeriveBytes(this._masterSecret, "key expansion", this._serverClient);
			byte[] clWriteMac = rnd.GetBytes(this._cipher.MacAlgorithmBlockSize);
			byte[] svWriteMac = rnd.GetBytes(this._cipher.MacAlgorithmBlockSize);
			byte[] clWriteKey = rnd.GetBytes(this._cipher.KeyMaterialSize);
			byte[] svWriteKey = rnd.GetBytes(this._cipher.KeyMaterialSize);
			byte[] clWriteIV = null;
			byte[] svWriteIV = null;

			if (!this._cipher.Exportable)
			{
				if (this._cipher.Cbc)
				{
					clWriteIV = rnd.GetBytes(this._cipher.BlockSize);
					svWriteIV = rnd.GetBytes(this._cipher.BlockSize);
				}
			}
			else
			{
				#region export

				// Export keys are derived again by the PRF from the expanded key, under its own
				// label, with the client-then-server randoms.
				PseudoRandomDeriveBytes clRandom = new PseudoRandomDeriveBytes(clWriteKey, "client write key", this._clientServer);
				clWriteKey = clRandom.GetBytes(this._cipher.KeySize);
				clRandom.Reset();

				PseudoRandomDeriveBytes svRandom = new PseudoRandomDeriveBytes(svWriteKey, "server write key", this._clientServer);
				svWriteKey = svRandom.GetBytes(this._cipher.KeySize);
				svRandom.Reset();

				if (this._cipher.Cbc)
				{
					// Both IVs come from a single empty-secret PRF stream, with the client IV
					// drawn first.
					PseudoRandomDeriveBytes ivRandom = new PseudoRandomDeriveBytes(new byte[0], "IV block", this._clientServer);
					clWriteIV = ivRandom.GetBytes(this._cipher.BlockSize);
					svWriteIV = ivRandom.GetBytes(this._cipher.BlockSize);
					ivRandom.Reset();
				}

				#endregion
			}

			rnd.Reset();

			switch (this._cipher.ActiveMacAlgorithm)
			{
				case TlsSslMacAlgorithm.MD5:
					macType = typeof(MD5CryptoServiceProvider);
					break;
				case TlsSslMacAlgorithm.SHA1:
					macType = typeof(SHA1CryptoServiceProvider);
					break;
				default:
					throw new NotSupportedException("Unsupported MAC algorithm.");
			}

			// Both MACs are HMACs over MD5 or SHA1, keyed with the expanded MAC secrets.
			KeyedHashAlgorithm clWriteHash = new HmacHashAlgorithm(macType, clWriteMac);
			KeyedHashAlgorithm svWriteHash = new HmacHashAlgorithm(macType, svWriteMac);

			this.GenerateStates(clWriteHash, svWriteHash, clWriteKey, svWriteKey, clWriteIV, svWriteIV);
		}

		#endregion

		#region properties

		public TlsSslCipher Cipher
		{
			get { return this._cipher; }
		}

		public byte[] MasterSecret
		{
			get { return this._masterSecret; }
			// Lets a caller supply the master secret directly instead of deriving it.
			set { this._masterSecret = value; }
		}

		public SecureConnState ReadState
		{
			get { return this._readState; }
		}

		public SecureConnState WriteState
		{
			get { return this._writeState; }
		}

		#endregion
	}

	#endregion
}
