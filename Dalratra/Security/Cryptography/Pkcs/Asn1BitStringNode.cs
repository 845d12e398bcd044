using System.Formats.Asn1;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// A BIT STRING.
	/// </summary>
	internal class Asn1BitStringNode : PrimitiveNode
	{
		/// <summary>
		/// Initializes a new instance of the Asn1BitStringNode class.
		/// </summary>
		public Asn1BitStringNode() : base(Asn1Type.BitString)
		{
		}

		/// <summary>
		/// Gets the bits, without the count of unused bits.
		/// </summary>
		public byte[] Value
		{
			get { return AsnDecoder.ReadBitString(Encoded, AsnEncodingRules.BER, out _, out _); }
		}
	}
}
