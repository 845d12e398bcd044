/*
 * Decodes the inner CertificationRequestInfo SEQUENCE into its version, subject name, public key
 * info and an optional attribute set. NewNode hands the decoder a child node for each element, and
 * End then checks that the three required parts arrived and calls SetReadOnly on the key info.
 * Write re-emits the same elements, always including the attributes.
 */
using System.Security.Cryptography;

using Dalratra.Security.Certificates;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// CertificationRequestInfo
	/// </summary>
	internal class CertificationRequestInfo : IAsn1Node
	{
		/// <summary>
		/// Attributes
		/// </summary>
		private readonly CryptAttributeCollection _attributes = new CryptAttributeCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificationRequestInfo"/> class
		/// CertificationRequestInfo
		/// </summary>
		public CertificationRequestInfo() {}

		/// <summary>
		/// Begin
		/// </summary>
		/// <param name="type">the type</param>
		/// <param name="constructed">the constructed</param>
		/// <param name="position">position</param>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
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
			// Position is the element's index within the SEQUENCE; an unrecognised position yields
			// null.
			switch (position)
			{
				case 0:
					_version = new IntegerNode();
					return _version;

				case 1:
					_subject = new Asn1DistinguishedNameNode();
					return _subject;

				case 2:
					_spki = new SubjectRsaDsaPublicKeyInfo();
					return _spki;

				// The attributes are matched at position 1 << 16 (65536), not 3, and are read
				// through an ImplicitNode with tag 0 and SET type into the collection created with
				// this object.
				case 1 << 16:
					// Attributes
					return new ImplicitNode(_attributes, 0, Asn1Type.Set);

				default:
					return null;
			}
		}

		/// <summary>
		/// End
		/// </summary>
		void IAsn1Node.End()
		{
			// Perform checks
			if (_version == null)
			{
				// Version, subject and key info are required; attributes are not, so a request
				// without them leaves the collection empty.
				throw new CryptographicException("Version not found in public key and challenge.");
			}

			if (_subject == null)
			{
				throw new CryptographicException("Subject not found in public key and challenge.");
			}

			if (_spki == null)
			{
				throw new CryptographicException("Public key info not found in public key and challenge.");
			}

			// Lock down our objects
			_spki.SetReadOnly();
		}

		/// <summary>
		/// AppendData
		/// </summary>
		/// <param name="buffer">buffer</param>
		/// <param name="offset">offset</param>
		/// <param name="count">count</param>
		void IAsn1Node.AppendData(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Write
		/// </summary>
		/// <param name="output">The output</param>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			// The attributes are always written as an implicit [0] SET, even when the collection
			// is empty.
			output.WriteSequence(_version, _subject, _spki, new ImplicitNode(_attributes, 0, Asn1Type.Set));
		}

		public CryptAttributeCollection Attributes { get { return _attributes; } }

		public SubjectRsaDsaPublicKeyInfo PublicKeyInfo { get { return _spki; } }

		/// <summary>
		/// Subject dereferences _subject, which is set only once the decoder reaches position 1;
		/// End guarantees this after a full decode.
		/// </summary>
		public DistinguishedName Subject { get { return _subject.Value; } }

		/// <summary>
		/// SubjectRsaDsaPublicKeyInfo
		/// </summary>
		private SubjectRsaDsaPublicKeyInfo _spki;

		/// <summary>
		/// Asn1DistinguishedNameNode
		/// </summary>
		private Asn1DistinguishedNameNode _subject;

		/// <summary>
		/// IntegerNode
		/// </summary>
		private IntegerNode _version;
	}
}
