using System;
using System.Security.Cryptography;

using Dalratra.Security.Cryptography;
using Dalratra.Security.Cryptography.Pkcs;

namespace Dalratra.Security.Certificates
{
	/// <summary>
	/// Contains a collection of X509v3 certificate extensions.
	/// </summary>
	internal class X509CertificateExtensionCollection : Cryptography.CryptCollection, Cryptography.Pkcs.IAsn1Node
	{
		/// <summary>
		/// Initializes a new instance of the X509CertificateExtensionCollection class.
		/// </summary>
		internal X509CertificateExtensionCollection() : base( Asn1Type.Sequence )
		{
		}

		/// <summary>
		/// Adds a X509 extension to the collection.
		/// </summary>
		/// <param name="extension">The X509 extension to add to the collection.</param>
		public void	Add( X509CertificateExtension extension )
		{
			// A null member is refused here so lookups by identifier can read ObjectId on every
			// entry.
			if ( extension == null )
				throw new ArgumentNullException( "extension" );

			base.Add( extension );
		}

		/// <summary>
		/// Copies a X509 extension collection into a compatible one-dimensional array, beginning at the specified index.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination of the elements copied from the collection.</param>
		/// <param name="index">The index in array where copying begins.</param>
		public void CopyTo( X509CertificateExtension[] array, int index )
		{
			base.CopyTo( array, index );
		}

		/// <summary>
		/// Defines how the contained nodes are constructed.
		/// </summary>
		/// <param name="type">The type of node to add.</param>
		/// <param name="constructed">Is the node constructed or not.</param>
		/// <param name="position">The nodes position in the sequence.</param>
		/// <returns>The new node.</returns>
		Cryptography.Pkcs.IAsn1Node Cryptography.Pkcs.IAsn1Node.NewNode( Asn1Type type, bool constructed, int position )
		{
			// Every element is taken as an extension and added before its contents are decoded.
			IAsn1Node node = new X509CertificateExtension();
			base.Add( node );
			return node;
		}

		/// <summary>
		/// Removes a specific X509v3 certificate extension from the collection.
		/// </summary>
		/// <param name="extension">The extension to remove from the collection.</param>
		public void Remove( X509CertificateExtension extension )
		{
			if ( extension == null )
				throw new ArgumentNullException( "extension" );

			base.Remove( extension );
		}

		/// <summary>
		/// Gets a specific X509 extension in the collection that matches the specific object identifier.
		/// </summary>
		public X509CertificateExtension this[ string oid ]
		{
			get
			{
				if ( oid == null )
					throw new ArgumentNullException( "oid" );

				// The argument is parsed into an ObjectIdentifier, and its Value is compared with
				// each extension's ObjectId.
				ObjectIdentifier	ident = new ObjectIdentifier( oid );
				foreach ( X509CertificateExtension iter in this )
				{
					// The first match wins if an identifier appears more than once. Null is
					// returned when none matches.
					if ( iter.ObjectId == ident.Value )
						return iter;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets or sets a X509v3 certificate extension located at a particular index in the collection.
		/// </summary>
		public X509CertificateExtension this[ int index ]
		{
			get
			{
				return ( X509CertificateExtension )base[ index ];
			}
			set
			{
				// Nulls are refused so the typed getter never hands back null from a set.
				if ( value == null ) 
					throw new ArgumentNullException( "value" );

				base[ index ] = value;
			}
		}
	}
}
