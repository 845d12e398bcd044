using System.Security.Cryptography;
using Dalratra.Security.Cryptography;
using Dalratra.Security.Cryptography.Pkcs;
using Xunit;

namespace Renlaza.Tests.Dalratra.Security
{
    public class CertificateSignerTests
    {
        [Fact]
        public void RsaSignatureVerifiesWithTheExportedPublicKey()
        {
            var signer = new CertificateSigner(HashAlgorithmType.SHA256, CertificateKeyAlgorithm.Rsa, 1024);
            byte[] data = { 1, 2, 3, 4, 5 };
            byte[] signature = signer.Sign(data);
            Assert.Equal("1.2.840.113549.1.1.11", signer.SignatureAlgorithm.Value);

            var output = new Asn1Encoder();
            ((IAsn1Node)signer.ToPublicKeyInfo()).Write(output);
            var publicKey = new SubjectRsaDsaPublicKeyInfo();
            Asn1Decoder.Decode(publicKey, output.ToArray());

            var rsa = new AltRsa();
            rsa.ImportParameters(publicKey.RsaParameters);
            Assert.True(rsa.VerifyData(data, SHA256.Create(), signature));
            data[0] ^= 1;
            Assert.False(rsa.VerifyData(data, SHA256.Create(), signature));
        }
    
        [Fact]
        public void DsaSignatureIsInX509FormAndVerifiesWithTheExportedPublicKey()
        {
            var signer = new CertificateSigner(HashAlgorithmType.SHA1, CertificateKeyAlgorithm.Dsa, 1024);
            byte[] data = { 1, 2, 3, 4, 5 };
            byte[] signature = signer.Sign(data);
            Assert.Equal(0x30, signature[0]);

            var dsa = new AltDsa();
            dsa.ImportParameters(signer.ToPublicKeyInfo().DsaParameters);
            Assert.True(dsa.VerifyData(data, SHA1.Create(), signature));
            data[0] ^= 1;
            Assert.False(dsa.VerifyData(data, SHA1.Create(), signature));
        }
    }
}
