using System.Formats.Asn1;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An OCTET STRING.
	/// </summary>
	internal class OctetStringNode : PrimitiveNode
	{
		/// <summary>
		/// Initializes a new instance of the OctetStringNode class.
		/// </summary>
		public OctetStringNode() : base(Asn1Type.OctetString)
		{
		}

		/// <summary>
		/// Initializes a new instance of the OctetStringNode class.
		/// </summary>
		/// <param name="value">The value.</param>
		public OctetStringNode(byte[] value) : base(Asn1Type.OctetString, writer => writer.WriteOctetString(value))
		{
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		public byte[] Value
		{
			get { return AsnDecoder.ReadOctetString(Encoded, AsnEncodingRules.BER, out _); }
		}
	}
}
