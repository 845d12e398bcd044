using Dalratra.Security.Certificates;
using Dalratra.Security.Cryptography.Pkcs;
using Xunit;

namespace Renlaza.Tests.Dalratra.Security
{
    public class X509CertificateExtensionTests
    {
        [Fact]
        public void ExtensionsKeepOidCriticalAndValueThroughEncodingAndAreFoundByOid()
        {
            var extensions = new X509CertificateExtensionCollection();
            extensions.Add(new X509CertificateExtension("2.5.29.19", true, new byte[] { 0x30, 0x03, 0x01, 0x01, 0xFF }));
            extensions.Add(new X509CertificateExtension("2.5.29.15", false, new byte[] { 0x03, 0x02, 0x05, 0xA0 }));
            var output = new Asn1Encoder();
            ((IAsn1Node)extensions).Write(output);

            var decoded = new X509CertificateExtensionCollection();
            Asn1Decoder.Decode(decoded, output.ToArray());

            Assert.Equal(2, decoded.Count);
            X509CertificateExtension basic = decoded["2.5.29.19"];
            Assert.Equal("2.5.29.19", basic.ObjectId);
            Assert.True(basic.Critical);
            Assert.Equal(new byte[] { 0x30, 0x03, 0x01, 0x01, 0xFF }, basic.GetValue());
            Assert.False(decoded["2.5.29.15"].Critical);
            Assert.Equal(new byte[] { 0x03, 0x02, 0x05, 0xA0 }, decoded["2.5.29.15"].GetValue());
            Assert.Null(decoded["2.5.29.17"]);
        }
    }
}
