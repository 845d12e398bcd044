namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// The ASN.1 universal tag numbers.
	/// </summary>
	internal enum Asn1Type
	{
		/// <summary>BOOLEAN.</summary>
		Boolean = 1,

		/// <summary>INTEGER.</summary>
		Integer = 2,

		/// <summary>BIT STRING.</summary>
		BitString = 3,

		/// <summary>OCTET STRING.</summary>
		OctetString = 4,

		/// <summary>OBJECT IDENTIFIER.</summary>
		ObjectIdentifier = 6,

		/// <summary>SEQUENCE and SEQUENCE OF.</summary>
		Sequence = 16,

		/// <summary>SET and SET OF.</summary>
		Set = 17
	}
}
