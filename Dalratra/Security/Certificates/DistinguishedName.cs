using System.Security.Cryptography.X509Certificates;

namespace Dalratra.Security.Certificates
{
	/// <summary>
	/// An X.500 distinguished name.
	/// </summary>
	internal class DistinguishedName
	{
		private readonly X500DistinguishedName _name;

		/// <summary>
		/// Initializes a new instance of the DistinguishedName class.
		/// </summary>
		/// <param name="encoded">The DER encoded Name.</param>
		internal DistinguishedName(byte[] encoded)
		{
			_name = new X500DistinguishedName(encoded);
		}

		/// <summary>
		/// Gets the DER encoded Name.
		/// </summary>
		public byte[] RawData
		{
			get { return _name.RawData; }
		}

		/// <summary>
		/// Returns the name as a string ("CN=..., O=..."); equal names give equal strings.
		/// </summary>
		/// <returns>The name.</returns>
		public override string ToString()
		{
			return _name.Name;
		}
	}
}
