using System;

using System.Security.Cryptography;

namespace Dalratra.Security.Certificates
{
	/// <summary>
	/// Provides methods for the managing X509v3 certificates.
	/// </summary>
	internal class X509CertificateCollection : Cryptography.CryptCollection, Cryptography.Pkcs.IAsn1Node 
	{
		/// <summary>
		/// Initializes a new instance of the X509CertificateCollection class.
		/// </summary>
		public X509CertificateCollection() : base( Cryptography.Pkcs.Asn1Type.Set )
		{
		}

		/// <summary>
		/// Adds a X509v3 certificate to the collection.
		/// </summary>
		/// <param name="x509Certificate">The X509v3 certificate to add to the collection.</param>
		public void Add( X509Certificate x509Certificate )
		{
			if ( x509Certificate == null )
				throw new ArgumentNullException( "x509Certificate" );

			base.Add( x509Certificate );
		}

		/// <summary>
		/// Removes all members from the collection.
		/// </summary>
		public void Clear()
		{
			base.ClearInternal();
		}

		/// <summary>
		/// Determines whether the specified X509v3 certificate is in the collection.
		/// </summary>
		/// <param name="x509Certificate">The X509v3 certificate to locate in the collection.</param>
		/// <returns>The true if the X509v3 certificate is a member of the collection, otherwise false.</returns>
		internal bool Contains( X509Certificate x509Certificate )
		{
			// Check our arguments.
			if ( x509Certificate == null )
				throw new ArgumentNullException( "x509Certificate" );

			// Membership is by equal encoded bytes, not by reference. A different object with the
			// same data counts as contained.
			byte[] certData = x509Certificate.GetRawCertData();
			for ( int i = 0; i < this.Count; i++ )
			{
				if ( Helpers.RndHelper.Compare( certData, this[i].GetRawCertData() ) )
					return true;
			}

			return false;
		}

		/// <summary>
		/// 	<para>Copies the entire X509v3 certificate collection to a compatible one-dimensional Array, starting at the specified index of the target array.</para>
		/// </summary>
		/// <param name="array">The one-dimensional Array that is the destination of the elements copied from X509CertificateCollection. The Array must have zero-based indexing.</param>
		/// <param name="index">The index in array at which copying begins.</param>
		public void CopyTo( X509Certificate[] array, int index )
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
		Cryptography.Pkcs.IAsn1Node Cryptography.Pkcs.IAsn1Node.NewNode( Cryptography.Pkcs.Asn1Type type, bool constructed, int position )
		{
			// Every child of the set is treated as a certificate whatever its type. It is added
			// before it is decoded, so End can later drop the ones that fail.
			Cryptography.Pkcs.IAsn1Node x509Cert = new X509Certificate();
			base.Add( x509Cert );
			return x509Cert;
		}

		/// <summary>
		/// Finishes adding X509v3 certificates to the collection.
		/// </summary>
		void Cryptography.Pkcs.IAsn1Node.End()
		{
		    for ( int i = 0; i < this.Count; i++ )
			{
				// A zero Handle marks an entry that did not decode into a valid certificate.
				if ( this[i].Handle == System.IntPtr.Zero )
				{
					// Was not a valid X509v3 certificate so get rid of it.
					base.RemoveAtInternal( i );
					// Step back because removal shifts the next entry into slot i. Without this,
					// the second of two adjacent invalid entries would be skipped.
					i--;
				}
			}
		}

		/// <summary>
		/// Removes a specific X509v3 certificate from the collection.
		/// </summary>
		/// <param name="x509Certificate">The X509v3 certificate to remove from the collection.</param>
		public void Remove( X509Certificate x509Certificate )
		{
			if ( x509Certificate == null )
				throw new ArgumentNullException( "x509Certificate" );

			base.Remove( x509Certificate );
		}

		/// <summary>
		/// Gets the specific X509v3 certificate at a particular index in the collection.
		/// </summary>
		/// <param name="index">The index of X509v3 certificate to retrieve from the collection.</param>
		public X509Certificate this[ int index ]
		{
			get
			{
				// The cast relies on members being certificates, and the members added in this
				// class always are.
				return ( X509Certificate )base[ index ];
			}
		}
	}
}
