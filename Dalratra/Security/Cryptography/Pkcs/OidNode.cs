using System.Formats.Asn1;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An OBJECT IDENTIFIER.
	/// </summary>
	internal class OidNode : PrimitiveNode
	{
		/// <summary>
		/// Initializes a new instance of the OidNode class.
		/// </summary>
		public OidNode() : base(Asn1Type.ObjectIdentifier)
		{
		}

		/// <summary>
		/// Initializes a new instance of the OidNode class.
		/// </summary>
		/// <param name="oid">The identifier.</param>
		public OidNode(ObjectIdentifier oid) : base(Asn1Type.ObjectIdentifier, writer => writer.WriteObjectIdentifier(oid.Value))
		{
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		public ObjectIdentifier Oid
		{
			get { return new ObjectIdentifier(AsnDecoder.ReadObjectIdentifier(Encoded, AsnEncodingRules.BER, out _)); }
		}
	}
}
