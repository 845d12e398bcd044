using Renlaza.DRAMEVAN.Console.Business;
using Renlaza.DRAMEVAN.Console.Entities;
using Xunit;

namespace Renlaza.Tests.Console
{
    /// <summary>
    /// Shares the "Settings" collection with SessionListControllerTests, so xUnit never runs them
    /// in parallel while this test rewrites the saved settings.
    /// </summary>
    [Collection("Settings")]
    public class ConfigurationManagerTests
    {
        [Fact]
        public void SavedSettingsAreReadBack()
        {
            // Read before any change, so it holds the stored values that the finally block writes
            // back.
            var shipped = new ConfigurationManager();
            Assert.Equal("localhost", shipped.Gateway.Host);
            var changed = new ConfigurationManager();
            try
            {
                changed.Gateway = new GatewayConfig { Host = "gateway.test", Port = 9443, EnableSSL = true };
                changed.Proxy = new ProxyConfig { Enabled = true, Host = "proxy.test", Port = 3128, User = @"DOM\user", Password = "p" };
                changed.Notify = new NotifyConfig { ChatAgent = true, EnableSound = false };
                changed.Save();

                var read = new ConfigurationManager();
                Assert.Equal("gateway.test", read.Gateway.Host);
                Assert.Equal(9443, read.Gateway.Port);
                Assert.True(read.Gateway.EnableSSL);
                Assert.True(read.Proxy.Enabled);
                Assert.Equal(@"DOM\user", read.Proxy.User);
                Assert.Equal(3128, read.Proxy.Port);
                Assert.True(read.Notify.ChatAgent);
                Assert.False(read.Notify.EnableSound);
                // Page and buffer sizes were never set on the changed instance, so a save must
                // leave them as they were.
                Assert.Equal(shipped.DefaultPageSize, read.DefaultPageSize);
                Assert.Equal(shipped.DefaultBufferSize, read.DefaultBufferSize);
            }
            finally
            {
                // Restores the stored settings even when an assertion fails, so later tests start
                // from them.
                shipped.Save();
            }
        }
    }
}
