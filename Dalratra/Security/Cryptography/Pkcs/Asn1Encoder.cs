using System.Formats.Asn1;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// Encodes a tree of IAsn1Node as DER.
	/// </summary>
	internal class Asn1Encoder
	{
		private readonly AsnWriter _writer = new AsnWriter(AsnEncodingRules.DER);

		/// <summary>
		/// Gets the writer the nodes write to.
		/// </summary>
		internal AsnWriter Writer
		{
			get { return _writer; }
		}

		/// <summary>
		/// Writes a SEQUENCE of the nodes; null nodes are left out.
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		public void WriteSequence(params IAsn1Node[] nodes)
		{
			_writer.PushSequence();
			foreach (IAsn1Node node in nodes)
			{
				if (node != null)
				{
					node.Write(this);
				}
			}

			_writer.PopSequence();
		}

		/// <summary>
		/// Returns the encoding written so far.
		/// </summary>
		/// <returns>The DER bytes.</returns>
		public byte[] ToArray()
		{
			return _writer.Encode();
		}
	}
}
