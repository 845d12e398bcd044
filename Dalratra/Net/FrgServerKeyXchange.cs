namespace Dalratra.Net
{
	using System.Collections;
	using System.IO;
	using System.Security.Cryptography;

	using Dalratra.Security.Certificates;
	using Dalratra.Security.Cryptography;

	#region serverkeyexchange

	/// <summary>
	/// Handshake ServerKeyExchange message: a temporary RSA key (modulus, exponent) or DH parameters (p, g, Ys),
	/// then, unless anonymous, the signature of client random + server random + parameters.
	/// </summary>
	internal class FrgServerKeyXchange : FrgHandshake
	{
		#region fields

		/// <summary>
		/// Vectors in wire order: RSA modulus and exponent, or DH p, g and Ys. When the message is
		/// signed, the signature is appended last.
		/// </summary>
		private readonly ArrayList _vectors = new ArrayList();

		#endregion

		#region constructors

		public FrgServerKeyXchange(X509Certificate cert, RSAParameters tempKey, byte[] clientRandom, byte[] serverRandom)
			: this(tempKey.Modulus, tempKey.Exponent)
		{
			// this(...) has already filled the parameter vectors, so Sign hashes exactly them.
			this.Sign(cert, clientRandom, serverRandom);
		}

		public FrgServerKeyXchange(X509Certificate cert, DiffieHellmanAlgorithmParams dh, byte[] clientRandom, byte[] serverRandom)
			: this(dh)
		{
			this.Sign(cert, clientRandom, serverRandom);
		}

		public FrgServerKeyXchange(DiffieHellmanAlgorithmParams dh)
			: this(dh.P, dh.G, dh.Y)
		{
		}

		public FrgServerKeyXchange(byte[] buffer, int offset, int length)
			: base(HshkMessageType.ServerKeyExchange)
		{
			int end = offset + length;

			offset += 4;
			// The key type is not encoded. Every vector up to end is read, and the caller picks
			// GetRSAParameters or GetDHParameters.
			while (offset < end)
			{
				this._vectors.Add(ReadVector(buffer, ref offset, end, 2));
			}
		}

		private FrgServerKeyXchange(params byte[][] parameters)
			: base(HshkMessageType.ServerKeyExchange)
		{
			this._vectors.AddRange(parameters);
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);

			index += 4;
			foreach (byte[] vector in this._vectors)
			{
				index = WriteVector(array, index, vector, 2);
			}
		}

		public DiffieHellmanAlgorithmParams GetDHParameters()
		{
			this.CheckCount(3);

			DiffieHellmanAlgorithmParams parameters = new DiffieHellmanAlgorithmParams();
			parameters.P = (byte[])this._vectors[0];
			parameters.G = (byte[])this._vectors[1];
			parameters.Y = (byte[])this._vectors[2];
			return parameters;
		}

		public RSAParameters GetRSAParameters()
		{
			this.CheckCount(2);

			RSAParameters parameters = new RSAParameters();
			parameters.Modulus = (byte[])this._vectors[0];
			parameters.Exponent = (byte[])this._vectors[1];
			return parameters;
		}

		/// <summary>
		/// Verifies the signature, the last vector of the message, with the server's certificate.
		/// </summary>
		public bool VerifySignature(X509Certificate cert, byte[] clientRandom, byte[] serverRandom)
		{
			// At least one parameter pair plus the signature.
			this.CheckCount(3);

			byte[] signature = (byte[])this._vectors[this._vectors.Count - 1];
			// The hash covers every vector before the signature.
			byte[] hash = this.Hash(clientRandom, serverRandom, this._vectors.Count - 1);
			return cert.VerifySignature(hash, HashAlgorithmType.MD5SHA1, signature);
		}

		private void CheckCount(int count)
		{
			if (this._vectors.Count < count) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ServerKeyExchange"));
			}
		}

		private byte[] Hash(byte[] clientRandom, byte[] serverRandom, int count)
		{
			// Hashes client random, server random, then each vector with its 2-byte big-endian
			// length. This matches the wire encoding, so signing and verifying hash identical
			// bytes.
			MemoryStream data = new MemoryStream();
			data.Write(clientRandom, 0, clientRandom.Length);
			data.Write(serverRandom, 0, serverRandom.Length);

			for (int i = 0; i < count; i++)
			{
				byte[] vector = (byte[])this._vectors[i];
				data.WriteByte((byte)(vector.Length >> 8));
				data.WriteByte((byte)vector.Length);
				data.Write(vector, 0, vector.Length);
			}

			using (Md5Sha1HashAlgorithm hash = new Md5Sha1HashAlgorithm())
			{
				return hash.ComputeHash(data.ToArray());
			}
		}

		private void Sign(X509Certificate cert, byte[] clientRandom, byte[] serverRandom)
		{
			byte[] hash = this.Hash(clientRandom, serverRandom, this._vectors.Count);
			this._vectors.Add(cert.ComputeSignature(hash, HashAlgorithmType.MD5SHA1, false));
		}

		#endregion

		#region properties

		public override int Length
		{
			get
			{
				// 4 header bytes plus a 2-byte length per vector.
				int length = 4;

				foreach (byte[] vector in this._vectors)
				{
					length += 2 + vector.Length;
				}

				return length;
			}
		}

		#endregion
	}

	#endregion
}
