using System.Collections;

using Dalratra.Security.Certificates;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An X.501 Name, SEQUENCE OF RelativeDistinguishedName.
	/// </summary>
	internal class Asn1DistinguishedNameNode : IAsn1Node
	{
		private readonly ArrayList _names = new ArrayList();
		private DistinguishedName _value;

		/// <summary>
		/// Initializes a new instance of the Asn1DistinguishedNameNode class.
		/// </summary>
		public Asn1DistinguishedNameNode()
		{
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public DistinguishedName Value
		{
			get { return _value; }
		}

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
			_names.Clear();
		}

		/// <summary>
		/// Gives the node for a child.
		/// </summary>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			var node = new RawNode();
			_names.Add(node);
			return node;
		}

		/// <summary>
		/// Indicates the end of the node.
		/// </summary>
		void IAsn1Node.End()
		{
			var output = new Asn1Encoder();
			((IAsn1Node)this).Write(output);
			_value = new DistinguishedName(output.ToArray());
		}

		/// <summary>
		/// Appends content of the node.
		/// </summary>
		void IAsn1Node.AppendData(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Writes the node to the encoder.
		/// </summary>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			output.WriteSequence((IAsn1Node[])_names.ToArray(typeof(IAsn1Node)));
		}

		#endregion
	}
}
