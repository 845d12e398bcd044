namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An INTEGER.
	/// </summary>
	internal class IntegerNode : PrimitiveNode
	{
		/// <summary>
		/// Initializes a new instance of the IntegerNode class.
		/// </summary>
		public IntegerNode() : base(Asn1Type.Integer)
		{
		}
	}
}
