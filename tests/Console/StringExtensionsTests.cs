using Renlaza.DRAMEVAN.Common.Util;
using Xunit;

namespace Renlaza.Tests.Console
{
    public class StringExtensionsTests
    {
        [Fact]
        public void ParseGivesTheDefaultForMissingOrUnparsableText()
        {
            // The default's type picks the target type, and null, empty or non-numeric text yields
            // that default.
            Assert.Equal(7, ((string)null).Parse(7));
            Assert.Equal(7, "".Parse(7));
            Assert.Equal(7, "x12".Parse(7));
            Assert.Equal(12, "12".Parse(7));
            Assert.Equal(5000000000L, "5000000000".Parse(0L));

            Assert.Equal(CurrentState.Online, "Online".Parse(CurrentState.Offline));
            // Enums also parse from their numeric value, but a number no member defines falls back
            // to the default.
            Assert.Equal(ServiceType.FileTransfer, ((int)ServiceType.FileTransfer).ToString().Parse(ServiceType.None));
            Assert.Equal(ServiceType.None, "99".Parse(ServiceType.None));
            Assert.Equal(ClientCode.None, "Amiga".Parse(ClientCode.None));
        }
    }
}
