using System.IO;
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// Keeps an element's whole encoding (tag, length and content); Asn1Decoder hands it the element undecoded and
	/// Write emits it unchanged.
	/// </summary>
	internal class RawNode : IAsn1Node
	{
		private MemoryStream _buffer;
		private bool _readOnly;

		/// <summary>
		/// Initializes a new instance of the RawNode class.
		/// </summary>
		public RawNode()
		{
		}

		/// <summary>
		/// Initializes a new instance of the RawNode class with an encoding.
		/// </summary>
		/// <param name="value">The element's encoding.</param>
		protected RawNode(byte[] value)
		{
			Value = value;
		}

		/// <summary>
		/// Gets the element's encoding.
		/// </summary>
		public byte[] Value { get; private set; }

		/// <summary>
		/// Refuses any later decoding into the node.
		/// </summary>
		public void SetReadOnly()
		{
			_readOnly = true;
		}

		/// <summary>
		/// Called when an element was decoded into Value.
		/// </summary>
		protected virtual void OnDecoded()
		{
		}

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			if (_readOnly)
			{
				throw new CryptographicException("The object is read-only.");
			}

			_buffer = new MemoryStream();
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
			Value = _buffer.ToArray();
			_buffer = null;
			OnDecoded();
		}

		/// <summary>
		/// Appends content of the node.
		/// </summary>
		void IAsn1Node.AppendData(byte[] buffer, int offset, int count)
		{
			_buffer.Write(buffer, offset, count);
		}

		/// <summary>
		/// Writes the node to the encoder.
		/// </summary>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			output.Writer.WriteEncodedValue(Value);
		}

		#endregion
	}
}
