using System;

using Dalratra.Security.Cryptography;
using Dalratra.Security.Cryptography.Pkcs;

namespace Dalratra.Security.Certificates
{
	/// <summary>
	/// Encapsulates a X509v3 certificate extension.
	/// </summary>
	internal class X509CertificateExtension : Cryptography.Pkcs.IAsn1Node
	{
		private Asn1BooleanNode	_critical;
		private OidNode			_oid;
		private OctetStringNode _value;
		private byte[]			_valueClone;

		/// <summary>
		/// Initializes a new instance of the X509CertificateExtension class.
		/// </summary>
		internal X509CertificateExtension()
		{
		}

		/// <summary>
		/// Initializes a new instance of the X509CertificateExtension class. Intended for internal use only.
		/// </summary>
		/// <param name="oid">The extension's object identifier.</param>
		/// <param name="critical">Flag value indicating whether or not the extension is critical.</param>
		/// <param name="data">The data for the extension's value.</param>
		internal X509CertificateExtension( ObjectIdentifier oid, bool critical, byte[] data )
		{
			// The critical flag is kept only when true. Write then leaves it out, and Critical
			// reports false for it.
			_oid = new OidNode( oid );
			if ( critical )
				_critical = new Asn1BooleanNode( critical );
			_value = new OctetStringNode(data);
		}

		/// <summary>
		/// Initializes a new instance of the X509CertificateExtension class.
		/// </summary>
		/// <param name="oid">The unique string identfier for the type of extension.</param>
		/// <param name="critical">Flag value indicating whether or not the extension is critical.</param>
		/// <param name="data">The data for the extension's value.</param>
		public X509CertificateExtension( string oid, bool critical, byte[] data ) : this ( new ObjectIdentifier( oid ), critical, data )
		{
		}

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node if asn flags indicate the node is constructed. Is called first if node is constructed.
		/// </summary>
		/// <param name="type">The asn type.</param>
		/// <param name="constructed">Is the node constructed or not.</param>
		/// <param name="position">The nodes position in the sequence.</param>
		void IAsn1Node.Begin( Asn1Type type, bool constructed, int position )
		{
			Asn1Decoder.CheckType( Asn1Type.Sequence, type, constructed );
		}

		/// <summary>
		/// Defines what kind of asn node belongs at the current position if the node is constructed. Is called only if the above is called first.
		/// </summary>
		/// <param name="type">The asn type.</param>
		/// <param name="constructed">Is the node constructed or not.</param>
		/// <param name="position">The nodes position in the sequence.</param>
		/// <returns>The new node.</returns>
		Cryptography.Pkcs.IAsn1Node Cryptography.Pkcs.IAsn1Node.NewNode( Asn1Type type, bool constructed, int position )
		{
			// Expected layout: position 0 is the identifier, then an optional Boolean critical
			// flag, then the value. Any other position gets no node.
			switch ( position )
			{
				case 0:
					_oid = new OidNode();
					return _oid;
				// Position 1 holds the value when the critical flag was left out, so the type
				// decides which field to create.
				case 1:
					// We assume first it is our critical field if not then it is our value field.
					if ( type == Asn1Type.Boolean )
					{
						_critical = new Asn1BooleanNode();
						return _critical;
					}
					else
					{
						_value = new OctetStringNode();
						return _value;
					}
				case 2:
					// If the value was already taken at position 1, there is no field left for
					// position 2.
					if ( _value == null )
					{
						_value = new OctetStringNode();
						return _value;
					}
					else
						return null;					
				default:
					return null;
			}
		}

		/// <summary>
		/// Indicates the end of the node stream.
		/// </summary>
		void IAsn1Node.End()
		{
		}

		/// <summary>
		/// Appends data of the node. This is called repeatedly until all the data is passed in the nodes lifetime.
		/// </summary>
		/// <param name="buffer">The bytebuffer containing the data.</param>
		/// <param name="offset">The offset of the data in the bytebuffer.</param>
		/// <param name="count">Number of bytes valid.</param>
		void IAsn1Node.AppendData( byte[] buffer, int offset, int count )
		{
			// There is no top level data field this is constructed.
		}

		/// <summary>
		/// Write the asn node to the encoder.
		/// </summary>
		/// <param name="output">The encoder.</param>
		void IAsn1Node.Write( Asn1Encoder output )
		{
			// The field order must match the positions NewNode expects when decoding: identifier,
			// optional flag, value.
			if ( _critical != null )
				output.WriteSequence( new IAsn1Node[] { _oid, _critical, _value } );
			else
				output.WriteSequence( new IAsn1Node[] { _oid, _value } );
		}

		#endregion

		/// <summary>
		/// Gets a value indicating whether or not the extension is critical.
		/// </summary>
		public bool Critical
		{
			get
			{
				// An absent flag, either decoded or from construction with false, means not
				// critical.
				if ( _critical == null )
					return false;

				return _critical.ToBoolean();
			}
		}

		/// <summary>
		/// Gets a string indicating the extension's unique object identifier.
		/// </summary>
		public string ObjectId
		{
			get { return _oid.Oid.Value; }
		}

		/// <summary>
		/// Gets a copy of the value of a specific type and instance of a X509v3 certificate extension.
		/// </summary>
		/// <returns>The extension's value.</returns>
		public byte[] GetValue()
		{
			// The copy is made once and cached. Every later call returns that same array, so a
			// caller's changes to it are seen by later callers but not by _value.
			if ( _valueClone == null )
				_valueClone = ( byte[] )_value.Value.Clone();
			return _valueClone;
		}
	}
}
