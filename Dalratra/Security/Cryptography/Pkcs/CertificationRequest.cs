/*
 * Parses a PKCS #10 certification request given either as DER bytes or as a base64 text block
 * between BEGIN and END NEW CERTIFICATE REQUEST markers. Asn1Decoder calls back into this node to
 * capture the three elements of the outer SEQUENCE, and End then decodes the inner request info a
 * second time into a CertificationRequestInfo. The request info is kept as raw bytes because the
 * signature covers them: Validate hashes them with the digest named by the signature algorithm,
 * verifies with the RSA or DSA key found in the request, then compares subject names. Validate,
 * Write and the properties rely on the constructor having finished decoding.
 */
using System;
using System.Security.Cryptography;
using System.Text;

using Dalratra.Security.Certificates;

using CryptographicException = System.Security.Cryptography.CryptographicException;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// CertificationRequest
	/// </summary>
	internal class CertificationRequest : IAsn1Node
	{
		/// <summary>
		/// CertificationRequest
		/// </summary>
		/// <param name="request">byte[] request</param>
		public CertificationRequest(byte[] request)
		{
			if (request == null)
			{
				throw new ArgumentNullException(nameof(request));
			}

			if (request.Length == 0)
			{
				throw new ArgumentException("No data.", nameof(request));
			}

			// 0x30 is the DER tag of a constructed SEQUENCE, which every request begins with, so
			// any other first byte is treated as text.
			if (request[0] != 0x30)
			{
				// Probably base64 encoded
				request = DecodeBase64(request);
			}

			// Decoding drives Begin, NewNode, AppendData and End on this object, and End throws if
			// any of the three elements is missing.
			Asn1Decoder.Decode(this, request);
		}

		/// <summary>
		/// DecodeBase64
		/// </summary>
		/// <param name="data">data</param>
		/// <returns>byte[]</returns>
		private static byte[] DecodeBase64(byte[] data)
		{
			// Verify data is ASCII only
			for (var i = 0; i < data.Length; i++)
			{
				// Any byte of 127 or more rejects the whole input, so only 7-bit text reaches the
				// ASCII decoder.
				if (data[i] >= 127)
				{
					throw new CryptographicException("Invalid certification request format.");
				}
			}

			// Convert to string and trim leading and trailing whitespace
			var s = Encoding.ASCII.GetString(data, 0, data.Length).Trim();

			// Verify begin header
			if (!s.StartsWith("-----BEGIN NEW CERTIFICATE REQUEST-----"))
			{
				throw new CryptographicException("Invalid certification request format.");
			}

			// Verify end header
			if (!s.EndsWith("-----END NEW CERTIFICATE REQUEST-----"))
			{
				throw new CryptographicException("Invalid certification request format.");
			}

			// Strip off headers
			s = s.Substring(39, s.Length - 39 - 37);

			// Decode BASE64
			byte[] d;
			// The strip step removes 39 and 37 characters, the exact lengths of the begin and end
			// markers, and FromBase64String ignores the line breaks left between them.
			try
			{
				d = Convert.FromBase64String(s);
			}
			catch (FormatException e)
			{
				// Wrapping the FormatException means callers see a CryptographicException for
				// every kind of bad text input.
				throw new CryptographicException("Invalid Base-64 encoding of a certification request.", e);
			}

			// Return
			return d;
		}

		/// <summary>
		/// Begin
		/// </summary>
		/// <param name="type">the type</param>
		/// <param name="constructed">the constructed</param>
		/// <param name="position">position</param>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			// Only a constructed SEQUENCE is accepted as the outer element.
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
			// Position is the element's index within the outer sequence: 0 is the request info, 1
			// the signature algorithm and 2 the signature bit string; any later index yields null.
			switch (position)
			{
				case 0:
					// RawNode keeps the info's encoding unparsed, so Validate hashes exactly the
					// bytes that were signed.
					_certificationRequestInfo = new RawNode();
					return _certificationRequestInfo;

				case 1:
					_signatureAlgorithm = new AlgorithmId();
					return _signatureAlgorithm;

				case 2:
					_signature = new Asn1BitStringNode();
					return _signature;

				default:
					return null;
			}
		}

		/// <summary>
		/// End
		/// </summary>
		void IAsn1Node.End()
		{
			if (_certificationRequestInfo == null)
			{
				throw new CryptographicException("Certificate request info not found in certification request.");
			}

			if (_signatureAlgorithm == null)
			{
				throw new CryptographicException("Signature algorithm not found in certification request.");
			}

			if (_signature == null)
			{
				throw new CryptographicException("Signature not found in certification request.");
			}

			// Decode inner request info separately
			_certificationRequestInfoParsed = new CertificationRequestInfo();
			// This second decode fills Subject, PublicKeyInfo and Attributes, so errors inside the
			// info surface while the constructor is still running.
			Asn1Decoder.Decode(_certificationRequestInfoParsed, _certificationRequestInfo.Value);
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
		/// <param name="output">the output</param>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			// The captured info bytes are written back unchanged, so the existing signature still
			// matches them.
			output.WriteSequence(_certificationRequestInfo, _signatureAlgorithm, _signature);
		}

		/// <summary>
		/// Validate
		/// </summary>
		/// <param name="subject">the subject</param>
		/// <returns>bool</returns>
		public bool Validate(DistinguishedName subject)
		{
			// Argument checking
			if (subject == null)
			{
				throw new ArgumentNullException(nameof(subject));
			}

			// Determine message digest
			HashAlgorithm md;
			// One algorithm identifier gives both the digest chosen here and the key type used
			// below, and any digest outside these five throws.
			switch (_signatureAlgorithm.ToDigestAlgorithm())
			{
				case HashAlgorithmType.MD5:
					md = MD5.Create();
					break;

				case HashAlgorithmType.SHA1:
					md = SHA1.Create();
					break;

				case HashAlgorithmType.SHA256:
					md = (HashAlgorithm)CryptoHelper.CreateAlgorithm("SHA256", true);
					break;

				case HashAlgorithmType.SHA384:
					md = (HashAlgorithm)CryptoHelper.CreateAlgorithm("SHA384", true);
					break;

				case HashAlgorithmType.SHA512:
					md = (HashAlgorithm)CryptoHelper.CreateAlgorithm("SHA512", true);
					break;

				default:
					throw new CryptographicException("Unsupported hash algorithm.");
			}

			// Verify the signature
			switch (_signatureAlgorithm.ToKeyAlgorithm())
			{
				case CertificateKeyAlgorithm.Rsa:
					// The key comes from the request itself, so a passing check shows only that
					// the holder of this key signed the request info.
					var rsaParameters = _certificationRequestInfoParsed.PublicKeyInfo.RsaParameters;

					// Load public key
					if (SecuritySettings.FipsAlgorithmsOnly)
					{
						// Use RSACryptoServiceProvider when only FIPS algorithms are allowed
						var rsa = new RSACryptoServiceProvider();
						rsa.ImportParameters(rsaParameters);

						// Verify signature
						if (!rsa.VerifyData(_certificationRequestInfo.Value, md, _signature.Value))
						{
							// The key is cleared on the failure path too, before returning false.
							rsa.Clear();
							return false;
						}

						// Release the key
						rsa.Clear();
					}
					else
					{
						// Use AltRsa otherwise
						var rsa = new AltRsa();
						rsa.ImportParameters(rsaParameters);

						// Verify signature
						if (!rsa.VerifyData(_certificationRequestInfo.Value, md, _signature.Value))
						{
							rsa.Clear();
							return false;
						}

						// Release the key
						rsa.Clear();
					}

					break;

				case CertificateKeyAlgorithm.Dsa:
					var dsaParameters = _certificationRequestInfoParsed.PublicKeyInfo.DsaParameters;

					// Load public key
					if (SecuritySettings.FipsAlgorithmsOnly)
					{
						// Use DSACryptoServiceProvider when only FIPS algorithms are allowed
						var dsa = new DSACryptoServiceProvider();
						dsa.ImportParameters(dsaParameters);

						// Verify signature
						var rs = AltDsa.FromDer(_signature.Value, dsaParameters.Q.Length);
						// Because VerifySignature takes a hash, md is applied to the raw info
						// bytes here rather than inside the verify call.
						if (rs == null || !dsa.VerifySignature(md.ComputeHash(_certificationRequestInfo.Value), rs))
						{
							dsa.Clear();
							return false;
						}

						// Release the key
						dsa.Clear();
					}
					else
					{
						// Use AltDsa otherwise
						var dsa = new AltDsa();
						dsa.ImportParameters(dsaParameters);

						// Verify signature
						if (!dsa.VerifyData(_certificationRequestInfo.Value, md, _signature.Value))
						{
							dsa.Clear();
							return false;
						}

						// Release the key
						dsa.Clear();
					}

					break;

				default:
					// Unknown key types throw; once a signature verifies, the result rests only on
					// the subject names matching in their string form.
					throw new CryptographicException("Unsupported signature algorithm.");
			}

			// Check supplied subject name against encoded subject name
			return _certificationRequestInfoParsed.Subject.ToString() == subject.ToString();
		}

		/// <summary>
		/// These read the parsed info, which exists only after the constructor's decode has
		/// completed.
		/// </summary>
		public CryptAttributeCollection Attributes { get { return _certificationRequestInfoParsed.Attributes; } }

		public SubjectRsaDsaPublicKeyInfo PublicKeyInfo { get { return _certificationRequestInfoParsed.PublicKeyInfo; } }

		public DistinguishedName Subject { get { return _certificationRequestInfoParsed.Subject; } }

		/// <summary>
		/// Encoded request info exactly as received, used both to check the signature and by Write.
		/// </summary>
		private RawNode _certificationRequestInfo;

		private CertificationRequestInfo _certificationRequestInfoParsed;

		private Asn1BitStringNode _signature;

		private AlgorithmId _signatureAlgorithm;
	}
}
