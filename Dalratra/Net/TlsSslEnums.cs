namespace Dalratra.Net
{
	using System;

	#region enums

	/// <summary>
	/// TLS/SSL protocol versions, by their wire values.
	/// </summary>
	internal enum TlsSslProtocol
	{
		SSL30 = 0x0300,
		TLS10 = 0x0301,
		TLS11 = 0x0302
	}

	/// <summary>
	/// The protocol versions allowed on a connection.
	/// </summary>
	[Flags]
	internal enum TlsSslProtocolVersionFlag
	{
		SSL30 = 1,
		TLS10 = 2,
		TLS11 = 4
	}

	/// <summary>
	/// The cipher suites allowed on a connection; FrgHshkHello.Suites maps each to its wire code.
	/// </summary>
	[Flags]
	internal enum TlsSslCipherSuite : long
	{
		RsaWithAes128CbcSha = 1 << 0,
		RsaWithAes256CbcSha = 1 << 1,
		RsaWith3DesEdeCbcSha = 1 << 2,
		RsaWithRc4128Sha = 1 << 3,
		RsaWithRc4128Md5 = 1 << 4,
		RsaWithDesCbcSha = 1 << 5,
		DheRsaWithAes128CbcSha = 1 << 6,
		DheRsaWithAes256CbcSha = 1 << 7,
		DheRsaWith3DesEdeCbcSha = 1 << 8,
		DheRsaWithDesCbcSha = 1 << 9,
		DHanonWithAes128CbcSha = 1 << 10,
		DHanonWithAes256CbcSha = 1 << 11,
		DHanonWith3DesEdeCbcSha = 1 << 12,
		DHanonWithRc4128Md5 = 1 << 13,
		RsaExportWithRc440Md5 = 1 << 14,
		RsaExportWithRc2Cbc40Md5 = 1 << 15,
		RsaExportWithDes40CbcSha = 1 << 16
	}

	/// <summary>
	/// Options of a connection.
	/// </summary>
	[Flags]
	internal enum TlsSslConnectionSettings
	{
		None = 0,
		NoCache = 1,
		DontSendEmptyRecord = 2,
		IgnoreClientVersion = 4
	}

	/// <summary>
	/// The side of a connection.
	/// </summary>
	internal enum TlsSslConnectionEnd
	{
		Server,
		Client
	}

	/// <summary>
	/// Bulk ciphers.
	/// </summary>
	internal enum TlsSslBulkCipherAlgorithm
	{
		Rc4,
		Rc2,
		Des,
		TripleDes,
		Aes
	}

	/// <summary>
	/// Record MAC algorithms; the names are hash names.
	/// </summary>
	internal enum TlsSslMacAlgorithm
	{
		MD5,
		SHA1
	}

	/// <summary>
	/// Key exchange algorithms.
	/// </summary>
	internal enum TlsSslKeyExchangeAlgorithm
	{
		Rsa,
		DheRsa,
		DHanon
	}

	/// <summary>
	/// What a server asks of the client's certificate.
	/// </summary>
	internal enum TlsSslCertificatePolicy
	{
		NoClientCertificate,
		RequestClientCertificate,
		RequireClientCertificate
	}

	/// <summary>
	/// A certificate validator's verdict.
	/// </summary>
	internal enum TlsSslCertificateAcceptance
	{
		Accepted,
		BadCertificate,
		UnsupportedCertificate,
		Revoked,
		Expired,
		CertificateUnknown,
		CommonNameMismatch
	}

	/// <summary>
	/// Record content types.
	/// </summary>
	internal enum CommContType : byte
	{
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23
	}

	/// <summary>
	/// Handshake message types.
	/// </summary>
	internal enum HshkMessageType : byte
	{
		HelloRequest = 0,
		ClientHello = 1,
		ServerHello = 2,
		Certificate = 11,
		ServerKeyExchange = 12,
		CertificateRequest = 13,
		ServerHelloDone = 14,
		CertificateVerify = 15,
		ClientKeyExchange = 16,
		Finished = 20
	}

	/// <summary>
	/// Alert levels.
	/// </summary>
	internal enum FrgAltLevel : byte
	{
		Warning = 1,
		Fatal = 2
	}

	/// <summary>
	/// Alert descriptions.
	/// </summary>
	internal enum FrgAltDescription : byte
	{
		CloseNotify = 0,
		UnexpectedMessage = 10,
		BadRecordMac = 20,
		HandshakeFailure = 40,
		NoCertificate = 41,
		BadCertificate = 42,
		UnsupportedCertificate = 43,
		CertificateRevoked = 44,
		CertificateExpired = 45,
		CertificateUnknown = 46,
		UnknownCA = 48,
		DecodeErr = 50,
		DecryptError = 51,
		ExportRestriction = 60,
		ProtocolVersion = 70
	}

	#endregion
}
