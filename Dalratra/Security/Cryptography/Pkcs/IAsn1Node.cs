namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// A node of an ASN.1 tree. Asn1Decoder calls Begin on the node, then, for a constructed element, NewNode for each
	/// child (null skips the child), or, for a primitive one, AppendData with its content, and End last.
	/// Write encodes the node again.
	/// </summary>
	internal interface IAsn1Node
	{
		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		/// <param name="type">The asn type.</param>
		/// <param name="constructed">Is the node constructed or not.</param>
		/// <param name="position">The node's position in its parent.</param>
		void Begin(Asn1Type type, bool constructed, int position);

		/// <summary>
		/// Gives the node for a child; the position is the child's index, or (n + 1) &lt;&lt; 16 for a context tag [n].
		/// </summary>
		/// <param name="type">The asn type.</param>
		/// <param name="constructed">Is the child constructed or not.</param>
		/// <param name="position">The child's position.</param>
		/// <returns>The child's node, or null to skip it.</returns>
		IAsn1Node NewNode(Asn1Type type, bool constructed, int position);

		/// <summary>
		/// Indicates the end of the node.
		/// </summary>
		void End();

		/// <summary>
		/// Appends content of the node.
		/// </summary>
		/// <param name="buffer">The bytebuffer containing the data.</param>
		/// <param name="offset">The offset of the data in the bytebuffer.</param>
		/// <param name="count">Number of bytes valid.</param>
		void AppendData(byte[] buffer, int offset, int count);

		/// <summary>
		/// Writes the node to the encoder.
		/// </summary>
		/// <param name="output">The encoder.</param>
		void Write(Asn1Encoder output);
	}
}
