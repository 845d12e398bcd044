using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Gateway;
using Renlaza.Tests.Gateway;
using Xunit;

namespace Renlaza.Tests.Services
{
    /// <summary>
    /// The service jobs (remote control, file transfer, audit, password change) through the console's own code, signed in
    /// on the gateway stand-in on loopback.
    /// </summary>
    [Collection("Settings")]
    public class ServiceJobsTests : IDisposable
    {
        private readonly SessionController controller = (SessionController)ConsoleFactory.Instance.SessionManager;
        private readonly ConsoleViews views = new ConsoleViews();
        private readonly GatewayServer gateway;

        public ServiceJobsTests()
        {
            this.gateway = new GatewayServer(XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GatewayData.xml")).Root, null);
            this.gateway.Received += line => this.views.Record("Gateway", line);
            this.gateway.Start(0);
            var configuration = ConsoleFactory.Instance.Configuration;
            configuration.Gateway = new GatewayConfig { Host = "localhost", Port = this.gateway.Port, EnableSSL = false };
            configuration.Proxy = new ProxyConfig { Enabled = false, Host = string.Empty, User = string.Empty, Password = string.Empty };
            this.controller.ConnectionView = this.views;
            this.controller.SessionView = this.views;
            this.controller.Notification = this.views;
            this.controller.Connect();
            Assert.NotNull(this.views.Wait("UpdateState ReadyToLogin"));
        }

        public void Dispose()
        {
            this.gateway.Dispose();
            SpinWait.SpinUntil(() => this.views.LastState == SessionStateCodes.Disconnected, 5000);
            // Stops the back-off, so the next test connects by itself alone.
            this.controller.SetState(SessionStateCodes.Connecting);
        }

        private void SignIn(string user, string password)
        {
            this.views.Clear();
            this.controller.SaveCredentials(user, password);
            this.controller.Login();
            Assert.NotNull(this.views.Wait("UpdateState Authenticated"));
        }

        [Fact]
        public async Task ChangesThePasswordThatTheNextSignInUses()
        {
            this.SignIn("bob", "bob123");
            var manager = ConsoleFactory.Instance.PasswordManager;
            // The session reaches the manager through the event aggregator.
            Assert.True(SpinWait.SpinUntil(() => typeof(Renlaza.DRAMEVAN.Console.Business.PasswordChangeManager).GetField("CurrentSession", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager) != null, 5000));
            manager.Init("bob-changed", CancellationToken.None);
            Assert.True(await manager.WaitResponse(TimeSpan.FromSeconds(10)));

            // After a drop the console signs in again with what it holds, as the post-login view does at ReadyToLogin.
            this.views.Clear();
            this.gateway.Command("drop C200");
            Assert.NotNull(this.views.Wait("UpdateState ReadyToLogin"));
            this.views.Clear();
            this.controller.Login();
            Assert.NotNull(this.views.Wait("UpdateState Authenticated"));

            // The old password, given again at sign-in, is no longer the current one.
            this.controller.SaveCredentials("bob", "bob123");
            manager.Init("bob-changed-again", CancellationToken.None);
            Assert.False(await manager.WaitResponse(TimeSpan.FromSeconds(10)));
            Assert.Equal("The current password is not valid.", manager.RequestMessageError);
        }
    }
}
