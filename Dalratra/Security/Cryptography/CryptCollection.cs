using System;
using System.Collections;

using Dalratra.Security.Cryptography.Pkcs;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// An untyped list of ASN.1 nodes that is itself a SEQUENCE OF or SET OF node.
	/// </summary>
	internal class CryptCollection : IAsn1Node
	{
		private readonly ArrayList _list = new ArrayList();
		private readonly Asn1Type _type;

		/// <summary>
		/// Initializes a new instance of the CryptCollection class.
		/// </summary>
		/// <param name="type">Asn1Type.Sequence or Asn1Type.Set.</param>
		protected CryptCollection(Asn1Type type)
		{
			_type = type;
		}

		/// <summary>
		/// Gets the number of members.
		/// </summary>
		public int Count
		{
			get { return _list.Count; }
		}

		/// <summary>
		/// Gets or sets the member at an index.
		/// </summary>
		protected object this[int index]
		{
			get { return _list[index]; }
			set { _list[index] = value; }
		}

		/// <summary>
		/// Adds a member.
		/// </summary>
		/// <param name="value">The member.</param>
		public void Add(object value)
		{
			_list.Add(value);
		}

		/// <summary>
		/// Removes a member.
		/// </summary>
		/// <param name="value">The member.</param>
		public void Remove(object value)
		{
			_list.Remove(value);
		}

		/// <summary>
		/// Copies the members to an array.
		/// </summary>
		/// <param name="array">The destination.</param>
		/// <param name="index">The index in array where copying begins.</param>
		public void CopyTo(Array array, int index)
		{
			_list.CopyTo(array, index);
		}

		/// <summary>
		/// Returns an enumerator over the members.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// Removes all members.
		/// </summary>
		internal void ClearInternal()
		{
			_list.Clear();
		}

		/// <summary>
		/// Removes the member at an index.
		/// </summary>
		/// <param name="index">The index.</param>
		internal void RemoveAtInternal(int index)
		{
			_list.RemoveAt(index);
		}

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(_type, type, constructed);
		}

		/// <summary>
		/// Gives the node for a child.
		/// </summary>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			// An untyped collection keeps no members of its own.
			return null;
		}

		/// <summary>
		/// Indicates the end of the node.
		/// </summary>
		void IAsn1Node.End()
		{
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
			if (_type == Asn1Type.Set)
			{
				output.Writer.PushSetOf();
			}
			else
			{
				output.Writer.PushSequence();
			}

			foreach (IAsn1Node node in _list)
			{
				node.Write(output);
			}

			if (_type == Asn1Type.Set)
			{
				output.Writer.PopSetOf();
			}
			else
			{
				output.Writer.PopSequence();
			}
		}

		#endregion
	}
}
