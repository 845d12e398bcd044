namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// [tag] IMPLICIT type: decoding passes through to the inner node under the inner type; encoding writes the
	/// inner node under the context tag.
	/// </summary>
	internal class ImplicitNode : IAsn1Node
	{
		private readonly IAsn1Node _inner;
		private readonly int _tag;
		private readonly Asn1Type _type;

		/// <summary>
		/// Initializes a new instance of the ImplicitNode class.
		/// </summary>
		/// <param name="inner">The tagged node.</param>
		/// <param name="tag">The context tag number (below 31).</param>
		/// <param name="type">The type the tag replaces.</param>
		public ImplicitNode(IAsn1Node inner, int tag, Asn1Type type)
		{
			_inner = inner;
			_tag = tag;
			_type = type;
		}

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			_inner.Begin(_type, constructed, position);
		}

		/// <summary>
		/// Gives the node for a child.
		/// </summary>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			return _inner.NewNode(type, constructed, position);
		}

		/// <summary>
		/// Indicates the end of the node.
		/// </summary>
		void IAsn1Node.End()
		{
			_inner.End();
		}

		/// <summary>
		/// Appends content of the node.
		/// </summary>
		void IAsn1Node.AppendData(byte[] buffer, int offset, int count)
		{
			_inner.AppendData(buffer, offset, count);
		}

		/// <summary>
		/// Writes the node to the encoder.
		/// </summary>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			var inner = new Asn1Encoder();
			_inner.Write(inner);
			byte[] encoded = inner.ToArray();

			// Context class, the inner constructed bit, the tag number.
			encoded[0] = (byte)(0x80 | (encoded[0] & 0x20) | _tag);
			output.Writer.WriteEncodedValue(encoded);
		}

		#endregion
	}
}
