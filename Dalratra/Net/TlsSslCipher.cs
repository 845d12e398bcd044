namespace Dalratra.Net
{
	#region cipher

	/// <summary>
	/// A cipher suite as negotiated for a protocol version.
	/// </summary>
	internal class TlsSslCipher
	{
		#region fields

		private TlsSslBulkCipherAlgorithm _activeCipherAlgorithm;

		private TlsSslMacAlgorithm _activeMacAlgorithm;

		private int _blockSize;

		private bool _exportable;

		private TlsSslKeyExchangeAlgorithm _keyExchangeAlgorithm;

		private int _keyMaterialSize;

		private int _keySize;

		private readonly TlsSslProtocol _protocol;

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the TlsSslCipher class.
		/// </summary>
		/// <param name="cipherId">The suite's wire code.</param>
		/// <param name="protocol">The negotiated protocol version.</param>
		public TlsSslCipher(int cipherId, TlsSslProtocol protocol)
		{
			this._protocol = protocol;

			switch (cipherId)
			{
				case 0x0003: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Rc4, TlsSslMacAlgorithm.MD5, 5, 16, 0, true); break;
				case 0x0004: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Rc4, TlsSslMacAlgorithm.MD5, 16, 16, 0, false); break;
				case 0x0005: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Rc4, TlsSslMacAlgorithm.SHA1, 16, 16, 0, false); break;
				case 0x0006: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Rc2, TlsSslMacAlgorithm.MD5, 5, 16, 8, true); break;
				case 0x0008: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Des, TlsSslMacAlgorithm.SHA1, 5, 8, 8, true); break;
				case 0x0009: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Des, TlsSslMacAlgorithm.SHA1, 8, 8, 8, false); break;
				case 0x000A: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.TripleDes, TlsSslMacAlgorithm.SHA1, 24, 24, 8, false); break;
				case 0x0015: this.Set(TlsSslKeyExchangeAlgorithm.DheRsa, TlsSslBulkCipherAlgorithm.Des, TlsSslMacAlgorithm.SHA1, 8, 8, 8, false); break;
				case 0x0016: this.Set(TlsSslKeyExchangeAlgorithm.DheRsa, TlsSslBulkCipherAlgorithm.TripleDes, TlsSslMacAlgorithm.SHA1, 24, 24, 8, false); break;
				case 0x0018: this.Set(TlsSslKeyExchangeAlgorithm.DHanon, TlsSslBulkCipherAlgorithm.Rc4, TlsSslMacAlgorithm.MD5, 16, 16, 0, false); break;
				case 0x001B: this.Set(TlsSslKeyExchangeAlgorithm.DHanon, TlsSslBulkCipherAlgorithm.TripleDes, TlsSslMacAlgorithm.SHA1, 24, 24, 8, false); break;
				case 0x002F: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Aes, TlsSslMacAlgorithm.SHA1, 16, 16, 16, false); break;
				case 0x0033: this.Set(TlsSslKeyExchangeAlgorithm.DheRsa, TlsSslBulkCipherAlgorithm.Aes, TlsSslMacAlgorithm.SHA1, 16, 16, 16, false); break;
				case 0x0034: this.Set(TlsSslKeyExchangeAlgorithm.DHanon, TlsSslBulkCipherAlgorithm.Aes, TlsSslMacAlgorithm.SHA1, 16, 16, 16, false); break;
				case 0x0035: this.Set(TlsSslKeyExchangeAlgorithm.Rsa, TlsSslBulkCipherAlgorithm.Aes, TlsSslMacAlgorithm.SHA1, 32, 32, 16, false); break;
				case 0x0039: this.Set(TlsSslKeyExchangeAlgorithm.DheRsa, TlsSslBulkCipherAlgorithm.Aes, TlsSslMacAlgorithm.SHA1, 32, 32, 16, false); break;
				case 0x003A: this.Set(TlsSslKeyExchangeAlgorithm.DHanon, TlsSslBulkCipherAlgorithm.Aes, TlsSslMacAlgorithm.SHA1, 32, 32, 16, false); break;
				default:
					throw new SecureSocketException(FrgAltDescription.HandshakeFailure, "Unsupported cipher suite.");
			}
		}

		#endregion

		#region methods

		private void Set(
			TlsSslKeyExchangeAlgorithm keyExchange,
			TlsSslBulkCipherAlgorithm cipher,
			TlsSslMacAlgorithm mac,
			int keyMaterialSize,
			int keySize,
			int blockSize,
			bool exportable)
		{
			this._keyExchangeAlgorithm = keyExchange;
			this._activeCipherAlgorithm = cipher;
			this._activeMacAlgorithm = mac;
			this._keyMaterialSize = keyMaterialSize;
			this._keySize = keySize;
			this._blockSize = blockSize;
			this._exportable = exportable;
		}

		#endregion

		#region properties

		public TlsSslBulkCipherAlgorithm ActiveCipherAlgorithm
		{
			get { return this._activeCipherAlgorithm; }
		}

		public TlsSslMacAlgorithm ActiveMacAlgorithm
		{
			get { return this._activeMacAlgorithm; }
		}

		/// <summary>
		/// Gets the cipher's block size in bytes, 0 for a stream cipher.
		/// </summary>
		public int BlockSize
		{
			get { return this._blockSize; }
		}

		public bool Cbc
		{
			get { return this._blockSize > 0; }
		}

		public bool Exportable
		{
			get { return this._exportable; }
		}

		/// <summary>
		/// Gets the largest key exchange key, in bits, that an exportable suite may use.
		/// </summary>
		public int ExportableSize
		{
			get { return this._exportable ? 512 : 0; }
		}

		public TlsSslKeyExchangeAlgorithm KeyExchangeAlgorithm
		{
			get { return this._keyExchangeAlgorithm; }
		}

		/// <summary>
		/// Gets the size in bytes of the key material taken from the key block.
		/// </summary>
		public int KeyMaterialSize
		{
			get { return this._keyMaterialSize; }
		}

		/// <summary>
		/// Gets the size in bytes of the cipher key (the expanded key of an exportable suite).
		/// </summary>
		public int KeySize
		{
			get { return this._keySize; }
		}

		/// <summary>
		/// Gets the size in bytes of the MAC secret (the hash length).
		/// </summary>
		public int MacAlgorithmBlockSize
		{
			get { return this._activeMacAlgorithm == TlsSslMacAlgorithm.MD5 ? 16 : 20; }
		}

		public TlsSslProtocol Protocol
		{
			get { return this._protocol; }
		}

		#endregion
	}

	#endregion
}
