namespace Dalratra.Net
{
	using System;

	#region securesocketexception

	/// <summary>
	/// A TLS/SSL failure; it carries the alert to send to the remote end, unless the remote end reported it.
	/// </summary>
	internal class SecureSocketException : Exception
	{
		#region fields

		private readonly FrgAltDescription _description;

		private readonly FrgAltLevel _level;

		private readonly bool _remote;

		#endregion

		#region constructors

		public SecureSocketException(FrgAltDescription description)
			: this(FrgAltLevel.Fatal, description, string.Format("TLS/SSL error: {0}.", description), null)
		{
		}

		public SecureSocketException(FrgAltDescription description, string message)
			: this(FrgAltLevel.Fatal, description, message, null)
		{
		}

		public SecureSocketException(bool remote, string message)
			: this(FrgAltLevel.Fatal, FrgAltDescription.CloseNotify, message, null)
		{
			this._remote = remote;
		}

		public SecureSocketException(string message, Exception innerException)
			: this(FrgAltLevel.Fatal, FrgAltDescription.HandshakeFailure, message, innerException)
		{
		}

		public SecureSocketException(FrgAltLevel level, FrgAltDescription description, string message, Exception innerException)
			: base(message, innerException)
		{
			this._level = level;
			this._description = description;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the alert to send to the remote end.
		/// </summary>
		public FrgAltDescription Description
		{
			get { return this._description; }
		}

		/// <summary>
		/// Gets the level of the alert to send.
		/// </summary>
		public FrgAltLevel Level
		{
			get { return this._level; }
		}

		/// <summary>
		/// Gets whether the remote end reported the error, so that no alert is sent back.
		/// </summary>
		public bool Remote
		{
			get { return this._remote; }
		}

		#endregion
	}

	#endregion
}
