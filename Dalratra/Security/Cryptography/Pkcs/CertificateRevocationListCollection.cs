/*
 * Holds the certificate revocation lists of a PKCS structure as an ASN.1 SET collection. During
 * parsing, each NewNode callback appends a fresh CertificateRevocationList for the parser to fill,
 * and End then marks every gathered list read-only.
 */
using Dalratra.Security.Cryptography.Pkcs;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// CertificateRevocationListCollection
	/// </summary>
	internal class CertificateRevocationListCollection : CryptCollection, IAsn1Node
	{
		/// <summary>
		/// CertificateRevocationListCollection
		/// </summary>
		internal CertificateRevocationListCollection()
			: base(Asn1Type.Set)
		{
		}

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>CertificateRevocationListCollection</returns>
		internal CertificateRevocationListCollection Clone()
		{
			// Elements are added in index order, so the clone keeps the original ordering.
			var result = new CertificateRevocationListCollection();
			for (var i = 0; i < Count; i++)
			{
				result.Add(this[i]);
			}
			return result;
		}

		/// <summary>
		/// NewNode
		/// </summary>
		/// <param name="type">The type</param>
		/// <param name="constructed">bool</param>
		/// <param name="position">position</param>
		/// <returns>NewNode</returns>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			// The type, constructed and position arguments are ignored, so every child node of the
			// set is treated as a CertificateRevocationList.
			IAsn1Node node = new CertificateRevocationList();
			Add(node);
			return node;
		}

		/// <summary>
		/// End
		/// </summary>
		void IAsn1Node.End()
		{
			for (var i = 0; i < Count; i++)
			{
				this[i].SetReadOnly();
			}
		}

		public CertificateRevocationList this[int index]
		{
			// The cast throws InvalidCastException if the underlying collection holds an item of
			// any other type.
			get { return (CertificateRevocationList)base[index]; }
		}
	}
}
