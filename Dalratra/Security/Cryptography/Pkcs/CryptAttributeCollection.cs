namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// SET OF Attribute (PKCS#9), each attribute kept as encoded.
	/// </summary>
	internal class CryptAttributeCollection : CryptCollection, IAsn1Node
	{
		/// <summary>
		/// Initializes a new instance of the CryptAttributeCollection class.
		/// </summary>
		public CryptAttributeCollection() : base(Asn1Type.Set)
		{
		}

		/// <summary>
		/// Gives the node for a child.
		/// </summary>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			IAsn1Node node = new RawNode();
			Add(node);
			return node;
		}
	}
}
