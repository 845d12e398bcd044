using System;
using System.Formats.Asn1;
using System.IO;
using Dalratra.Security.Certificates;
using Dalratra.Security.Cryptography;
using Dalratra.Security.Cryptography.Pkcs;
using Xunit;

namespace Renlaza.Tests.Dalratra.Security
{
    public class X509CertificateCollectionTests
    {
        private static X509Certificate Certificate(byte[] data)
        {
            var certificate = new X509Certificate();
            Asn1Decoder.Decode(certificate, data);
            return certificate;
        }

        [Fact]
        public void SetKeepsOnlyValidCertificatesAndFindsThemByTheirBytes()
        {
            byte[] data = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dalratra", "Data", "certificate.der"));
            var writer = new AsnWriter(AsnEncodingRules.BER);
            writer.PushSetOf();
            writer.WriteEncodedValue(data);
            writer.WriteInteger(5);
            writer.PopSetOf();

            var certificates = new X509CertificateCollection();
            Asn1Decoder.Decode(certificates, writer.Encode());

            Assert.Equal(1, certificates.Count);
            Assert.Equal(CertificateKeyAlgorithm.Rsa, certificates[0].Algorithm);
            Assert.True(certificates.Contains(Certificate(data)));
            data[data.Length - 1] ^= 1;
            Assert.False(certificates.Contains(Certificate(data)));
        }
    }
}
