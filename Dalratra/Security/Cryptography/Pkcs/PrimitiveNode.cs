using System;
using System.Formats.Asn1;
using System.IO;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// Base of the nodes of primitive elements: it checks the type, collects the content and keeps the element's
	/// encoding, which derived classes read with AsnDecoder and Write emits.
	/// </summary>
	internal abstract class PrimitiveNode : IAsn1Node
	{
		private readonly Asn1Type _type;
		private MemoryStream _content;

		/// <summary>
		/// Initializes a node to be decoded.
		/// </summary>
		/// <param name="type">The element's type.</param>
		protected PrimitiveNode(Asn1Type type)
		{
			_type = type;
		}

		/// <summary>
		/// Initializes a node from a value.
		/// </summary>
		/// <param name="type">The element's type.</param>
		/// <param name="write">Writes the element.</param>
		protected PrimitiveNode(Asn1Type type, Action<AsnWriter> write)
		{
			_type = type;
			var writer = new AsnWriter(AsnEncodingRules.DER);
			write(writer);
			Encoded = writer.Encode();
		}

		/// <summary>
		/// Gets the element's encoding.
		/// </summary>
		protected byte[] Encoded { get; private set; }

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(_type, type, constructed);
			_content = new MemoryStream();
		}

		/// <summary>
		/// Gives the node for a child.
		/// </summary>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			return null;
		}

		/// <summary>
		/// Indicates the end of the node.
		/// </summary>
		void IAsn1Node.End()
		{
			// The content is encoded again under the universal tag; the length form is that of an OCTET STRING.
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.WriteOctetString(_content.ToArray());
			byte[] encoded = writer.Encode();
			encoded[0] = (byte)_type;
			Encoded = encoded;
			_content = null;
		}

		/// <summary>
		/// Appends content of the node.
		/// </summary>
		void IAsn1Node.AppendData(byte[] buffer, int offset, int count)
		{
			_content.Write(buffer, offset, count);
		}

		/// <summary>
		/// Writes the node to the encoder.
		/// </summary>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			output.Writer.WriteEncodedValue(Encoded);
		}

		#endregion
	}
}
