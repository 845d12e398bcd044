namespace Dalratra.Net
{
	using System;
	using System.Collections;

	#region session

	/// <summary>
	/// A negotiated session that a later connection may resume; the process-wide cache is keyed by the session ID
	/// as a string.
	/// </summary>
	internal class TlsSslSession
	{
		#region fields

		/// <summary>
		/// How long a session, or an allocated ID, stays in the cache.
		/// </summary>
		private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(10);

		private static readonly Hashtable Sessions = new Hashtable();

		private static readonly object _syncRoot = new object();

		private readonly int _cipherId;

		private readonly FrgHandshakeCert _clientCertificate;

		private readonly DateTime _created = DateTime.UtcNow;

		private readonly string _id;

		private readonly byte[] _masterSecret;

		private readonly FrgHandshakeCert _serverCertificate;

		private readonly byte[] _sessionId;

		#endregion

		#region constructors

		public TlsSslSession(string id, byte[] sessionId, byte[] masterSecret, FrgHandshakeCert serverCert, FrgHandshakeCert clientCert, int cipherId)
		{
			this._id = id;
			this._sessionId = sessionId;
			this._masterSecret = masterSecret;
			this._serverCertificate = serverCert;
			this._clientCertificate = clientCert;
			this._cipherId = cipherId;
		}

		#endregion

		#region methods

		/// <summary>
		/// Caches a session under its ID.
		/// </summary>
		public static void Add(string id, TlsSslSession session)
		{
			lock (_syncRoot)
			{
				Sessions[id] = session;
			}
		}

		/// <summary>
		/// Reserves a new session ID until its session is added.
		/// </summary>
		public static void Allocate(string id)
		{
			lock (_syncRoot)
			{
				Sessions[id] = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Tells whether the ID is taken, by a session or by a reservation.
		/// </summary>
		public static bool Exists(string id)
		{
			lock (_syncRoot)
			{
				return Sessions.ContainsKey(id);
			}
		}

		/// <summary>
		/// Returns the cached session with the ID, or null.
		/// </summary>
		public static TlsSslSession Find(string id)
		{
			lock (_syncRoot)
			{
				return Sessions[id] as TlsSslSession;
			}
		}

		/// <summary>
		/// Drops the sessions and reservations older than their lifetime.
		/// </summary>
		public static void RemoveUnused()
		{
			lock (_syncRoot)
			{
				ArrayList expired = new ArrayList();

				foreach (DictionaryEntry entry in Sessions)
				{
					TlsSslSession session = entry.Value as TlsSslSession;
					DateTime created = session != null ? session._created : (DateTime)entry.Value;

					if (DateTime.UtcNow - created > Lifetime) {
						expired.Add(entry.Key);
					}
				}

				foreach (object key in expired)
				{
					Sessions.Remove(key);
				}
			}
		}

		/// <summary>
		/// Returns the cache key of a session ID: its bytes in hexadecimal.
		/// </summary>
		public static string ToStringID(byte[] id)
		{
			return BitConverter.ToString(id).Replace("-", string.Empty);
		}

		#endregion

		#region properties

		public static object SyncRoot
		{
			get { return _syncRoot; }
		}

		public FrgHandshakeCert ClientCertificate
		{
			get { return this._clientCertificate; }
		}

		public byte[] MasterSecret
		{
			get { return this._masterSecret; }
		}

		/// <summary>
		/// Gets the cipher suite of the session, to offer first when it is resumed.
		/// </summary>
		public int PreferredCipher
		{
			get { return this._cipherId; }
		}

		public FrgHandshakeCert ServerCertificate
		{
			get { return this._serverCertificate; }
		}

		public byte[] SessionID
		{
			get { return this._sessionId; }
		}

		#endregion
	}

	#endregion
}
