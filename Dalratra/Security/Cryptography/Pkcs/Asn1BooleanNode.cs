using System.Formats.Asn1;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// A BOOLEAN.
	/// </summary>
	internal class Asn1BooleanNode : PrimitiveNode
	{
		/// <summary>
		/// Initializes a new instance of the Asn1BooleanNode class.
		/// </summary>
		public Asn1BooleanNode() : base(Asn1Type.Boolean)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Asn1BooleanNode class.
		/// </summary>
		/// <param name="value">The value.</param>
		public Asn1BooleanNode(bool value) : base(Asn1Type.Boolean, writer => writer.WriteBoolean(value))
		{
		}

		/// <summary>
		/// Returns the value.
		/// </summary>
		/// <returns>The value.</returns>
		public bool ToBoolean()
		{
			return AsnDecoder.ReadBoolean(Encoded, AsnEncodingRules.BER, out _);
		}
	}
}
