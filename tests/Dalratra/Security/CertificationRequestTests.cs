using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Dalratra.Security.Certificates;
using Dalratra.Security.Cryptography.Pkcs;
using Xunit;

namespace Renlaza.Tests.Dalratra.Security
{
    public class CertificationRequestTests
    {
        private const string SubjectName = "O=Renlaza, CN=Dalratra Test";

        private static byte[] Read(string file)
        {
            return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dalratra", "Data", file));
        }

        private static DistinguishedName Name(string name)
        {
            var node = new Asn1DistinguishedNameNode();
            Asn1Decoder.Decode(node, new X500DistinguishedName(name).RawData);
            return node.Value;
        }

        [Fact]
        public void OpensslRequestDecodesFromDerAndPemAndValidatesOnlyItsSubjectAndSignature()
        {
            byte[] der = Read("request.der");
            foreach (byte[] data in new[] { der, Read("request.pem") })
            {
                var request = new CertificationRequest(data);
                Assert.Equal(SubjectName, request.Subject.ToString());
                Assert.Equal(new byte[] { 1, 0, 1 }, request.PublicKeyInfo.RsaParameters.Exponent);
                Assert.Equal("C4-C3-C4-7E", BitConverter.ToString(request.PublicKeyInfo.RsaParameters.Modulus, 0, 4));
                Assert.Equal(64, request.PublicKeyInfo.RsaParameters.Modulus.Length);
                Assert.True(request.Validate(Name(SubjectName)));
                Assert.False(request.Validate(Name("O=Renlaza, CN=Someone Else")));
            }

            var output = new Asn1Encoder();
            ((IAsn1Node)new CertificationRequest(der)).Write(output);
            Assert.Equal(der, output.ToArray());

            der[der.Length - 1] ^= 1;
            Assert.False(new CertificationRequest(der).Validate(Name(SubjectName)));
        }
    }
}
