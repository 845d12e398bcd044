using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using AxTaldeBex;
using BelbeVio;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console;
using Renlaza.DRAMEVAN.Console.Business;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Controls;
using Renlaza.DRAMEVAN.Console.UI.Controls.FileTransfer;
using Renlaza.DRAMEVAN.Console.UI.Controls.RemoteControl;
using Renlaza.DRAMEVAN.Console.UI.Dialogs;
using Renlaza.DRAMEVAN.Gateway;
using Renlaza.Tests.Gateway;
using Telerik.WinControls.UI;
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
        private Screen ui;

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
            this.ui?.Dispose();
            this.gateway.Dispose();
            SpinWait.SpinUntil(() => this.views.LastState == SessionStateCodes.Disconnected, 5000);
            // Stops the back-off, after the connection's last word on its end, so the next test connects by itself alone.
            Thread.Sleep(500);
            this.controller.SetState(SessionStateCodes.Connecting);
        }

        private void SignIn(string user, string password)
        {
            this.views.Clear();
            this.controller.SaveCredentials(user, password);
            this.controller.Login();
            Assert.NotNull(this.views.Wait("UpdateState Authenticated"));
        }

        /// <summary>
        /// Signs in as ana, opens agent A100's tab, clicks the service's button, gives the agent password in FrmPassword
        /// and waits for the service's tab; returns its control.
        /// </summary>
        private T StartService<T>(string button) where T : Control
        {
            this.SignIn("ana", "ana123");
            this.ui = new Screen(() => new CtrAgentSession());
            this.ui.Run(() => { this.ui.Find<CtrAgentSession>("CtrAgentSession").Initialize(new UserSessionItem { Code = "A100", SoftClientCode = ClientCode.Windows }); return 0; });
            // The agent comes online, which enables the tab's service buttons.
            this.gateway.Command("come A100");
            Assert.True(this.ui.Until(() => this.ui.Find<Control>(button).Enabled && this.ui.Find<Control>("plOptions").Enabled));
            this.ui.Click(button);
            CtrPasswordText password = null;
            Assert.True(SpinWait.SpinUntil(() => (password = this.ui.Find<CtrPasswordText>("ctrPasswordText1")) != null, 10000));
            this.ui.Run(() => password.EmptyText = "agent-secret");
            this.ui.Click("btnOk");
            Assert.NotNull(this.views.Wait("password=\"" + DRAMEVANPassword.EncryptedPassword("agent-secret") + "\""));
            T view = null;
            Assert.True(this.ui.Until(() => (view = this.ui.Find<T>(typeof(T) == typeof(CtrRemoteControl) ? "RemoteControl" : "FileTransfer")) != null));
            return view;
        }

        [Fact]
        public void RemoteControlTabRunsTheViewerAndItsMenus()
        {
            var tab = this.StartService<CtrRemoteControl>("btnRemoteControl");
            var viewer = this.ui.Find<AxIRFBViewer>("Viewer");
            Assert.True(this.ui.Until(() => viewer.SessionActive && this.ui.Item("statusConnected").Available));
            var connection = viewer.Connection;
            Assert.Equal("localhost " + this.gateway.Port + " False False C100 S1", string.Join(" ", connection.Host, connection.Port, connection.UseSSL, connection.UseProxy, viewer.GatewaySession.SessionID, viewer.GatewaySession.ServiceID));

            this.ui.Click("tsmi50PercentMode");
            this.ui.Click("tsmi8Colors");
            this.ui.Click("tsmiEnableInputOutput");
            Assert.NotNull(this.views.Wait("Gateway C100 <input sessionid=\"A100\" enable=\"0\""));
            Assert.True(this.ui.Until(() => viewer.WindowMode == TaldeBex.teWindowMode.tewmPercent50 && viewer.ColorLevel == TaldeBex.teColorLevel.teCL_COLOR_8));

            // The configuration dialog lists the colour levels as 8, 64, 256 and full colour.
            this.ui.Click("tsmiConfiguration");
            ComboBox colours = null;
            Assert.True(SpinWait.SpinUntil(() => (colours = this.ui.Find<ComboBox>("cbxColorLevel")) != null, 10000));
            Assert.Equal(0, this.ui.Run(() => colours.SelectedIndex));
            this.ui.Run(() => { colours.SelectedIndex = 3; colours.FindForm().Close(); return 0; });
            Assert.True(this.ui.Until(() => viewer.ColorLevel == TaldeBex.teColorLevel.teCL_FULL_COLOR));

            // The viewer reports an ungraceful end to its sink; 5 s later the console asks the gateway again for S1 and
            // starts the viewer again, which finds its session still open.
            this.views.Clear();
            this.ui.Run(() => { ((TaldeBex._IIRFBViewerEvents)new AxIRFBViewerEventMulticaster(viewer)).OnTerminateSession(false); return 0; });
            Assert.True(this.ui.Until(() => this.ui.Item("statusConnecting").Available));
            Assert.NotNull(this.views.Wait("servicesessionid=\"S1\"", 15000));
            Assert.True(this.ui.Until(() => viewer.ErrorData.Code == 1247));

            // Closing the tab, as its close button does, ends the viewer's session; closed during the wait after a drop,
            // the service is not started again.
            this.views.Clear();
            this.ui.Run(() => { ((TaldeBex._IIRFBViewerEvents)new AxIRFBViewerEventMulticaster(viewer)).OnTerminateSession(false); return 0; });
            Assert.True(this.ui.Until(() => this.ui.Item("statusConnecting").Available));
            this.ui.ClosePage(tab);
            Assert.True(this.ui.Until(() => !viewer.SessionActive && this.ui.Find<CtrRemoteControl>("RemoteControl") == null));
            Assert.Null(this.views.Wait("servicesessionid=\"S1\"", 7000));
        }

        [Fact]
        public void FileTransferTabShowsTheClientsEvents()
        {
            var tab = this.StartService<CtrFileTransfer>("btnFileTransfer");
            var client = (IFTClientClass)typeof(CtrFileTransfer).GetField("Client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
            Assert.True(this.ui.Until(() => client.SessionActive && this.ui.Find<Label>("lblWorkingDir").Text == client.WorkingDir));
            Assert.Equal("localhost " + this.gateway.Port + " C100 S1", string.Join(" ", client.Connection.Host, client.Connection.Port, client.GatewaySession.SessionID, client.GatewaySession.ServiceID));

            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[200000]);
            client.WorkingDir = Path.GetTempPath();
            var task = client.Upload(file, Path.GetFileName(file) + ".up");
            var tasks = this.ui.Find<ListBox>("lstTasks");
            Assert.True(this.ui.Until(() => tasks.Items.Contains(task + ": 100%") && tasks.Items.Contains(task + ": " + DRAMEVAN.Console.Properties.Messages.NotError)));
            File.Delete(file);
            File.Delete(file + ".up");

            this.ui.ClosePage(tab);
            Assert.True(this.ui.Until(() => !client.SessionActive && this.ui.Find<CtrFileTransfer>("FileTransfer") == null));
        }

        [Fact]
        public void RemoteControlTabSendsAuditCaptures()
        {
            var tab = this.StartService<CtrRemoteControl>("btnRemoteControl");
            Assert.True(SpinWait.SpinUntil(() => this.gateway.Captures.Count > 1, 15000));
            var capture = this.gateway.Captures[0];
            Assert.Equal("S1", capture.Key);
            using (var image = Image.FromStream(new MemoryStream(capture.Value)))
            {
                Assert.Equal(this.ui.Run(() => tab.Size), image.Size);
            }
        }

        [Fact]
        public void ChangesThePasswordThatTheNextSignInUses()
        {
            this.SignIn("bob", "bob123");
            // The session reaches the password manager through the event aggregator.
            var manager = ConsoleFactory.Instance.PasswordManager;
            Assert.True(SpinWait.SpinUntil(() => typeof(PasswordChangeManager).GetField("CurrentSession", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager) != null, 5000));
            this.ui = new Screen(() => new Panel());
            Assert.DoesNotContain("Msg:", this.ChangePassword("bob-changed"));

            // After a drop the console signs in again with what it holds, as the post-login view does at ReadyToLogin.
            this.views.Clear();
            this.gateway.Command("drop C200");
            Assert.NotNull(this.views.Wait("UpdateState ReadyToLogin"));
            this.views.Clear();
            this.controller.Login();
            Assert.NotNull(this.views.Wait("UpdateState Authenticated"));

            // The old password, given again at sign-in, is no longer the current one.
            this.controller.SaveCredentials("bob", "bob123");
            Assert.Contains("Msg: The current password is not valid.", this.ChangePassword("bob-changed-again"));
        }

        /// <summary>
        /// Changes the password in FrmSpecialistPassword; returns the message it shows, and leaves it closed.
        /// </summary>
        private string ChangePassword(string password)
        {
            this.ui.Open(() => new FrmSpecialistPassword());
            Assert.True(this.ui.Until(() => this.ui.Find<CtrPasswordText>("textBoxConfirmPassword") != null));
            this.ui.Run(() => this.ui.Find<CtrPasswordText>("textBoxPassword").EmptyText = this.ui.Find<CtrPasswordText>("textBoxConfirmPassword").EmptyText = password);
            this.ui.Click("btnChange");
            var message = this.ui.Message();
            if (!message.Contains("Msg:"))
            {
                return message;
            }

            this.ui.Click("btnCancel");
            Assert.True(this.ui.Until(() => this.ui.Find<Control>("btnChange") == null));
            return message;
        }

        /// <summary>
        /// A form on the UI thread holding what the main window would (an agent's tab), and the dialogs it opens.
        /// </summary>
        private sealed class Screen : IDisposable
        {
            private readonly Thread thread;
            private readonly Form form;

            /// <summary>
            /// Starts a UI thread (ended by Dispose, as Mono's X11 driver takes one at a time) and shows the content.
            /// </summary>
            public Screen(Func<Control> content)
            {
                var shown = new TaskCompletionSource<Form>();
                this.thread = new Thread(() =>
                {
                    Form form;
                    try
                    {
                        // Mono's WindowsFormsSynchronizationContext posts through one static control, made on the
                        // process's first UI thread, which may be an earlier test's that has ended: this one takes it over.
                        var marshal = new Control();
                        marshal.CreateControl();
                        typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, marshal);
                        form = new Form { Width = 900, Height = 700 };
                        var control = content();
                        control.Dock = DockStyle.Fill;
                        form.Controls.Add(control);
                        form.Shown += (sender, e) => shown.SetResult(form);
                    }
                    catch (Exception e)
                    {
                        shown.SetException(e);
                        return;
                    }

                    // The loop ends with the form.
                    Application.Run(form);
                });
                this.thread.SetApartmentState(ApartmentState.STA);
                this.thread.Start();
                this.form = shown.Task.Result;
            }

            public T Run<T>(Func<T> action) => (T)this.form.Invoke(action);

            /// <summary>
            /// Waits up to 10 s for the condition, checked on the UI thread, leaving it time for its own messages.
            /// </summary>
            public bool Until(Func<bool> condition) => SpinWait.SpinUntil(() => { Thread.Sleep(50); return this.Run(condition); }, 10000);

            /// <summary>
            /// The control of that name in the open forms (the tab's, or a dialog's), or null.
            /// </summary>
            public T Find<T>(string name) where T : Control => this.Run(() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find(name, true)).OfType<T>().FirstOrDefault());

            /// <summary>
            /// The menu or tool bar item of that name.
            /// </summary>
            public ToolStripItem Item(string name) => this.Run(() => Application.OpenForms.Cast<Form>().SelectMany(f => Controls(f)).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).FirstOrDefault(i => i.Name == name));

            /// <summary>
            /// Clicks the button or item of that name without waiting, as it may open a dialog.
            /// </summary>
            public void Click(string name) => this.form.BeginInvoke(new Action(() => { if (this.Find<Button>(name) is Button button) { button.PerformClick(); } else { this.Item(name).PerformClick(); } }));

            /// <summary>
            /// Opens the dialog without waiting, as its menu item does.
            /// </summary>
            public void Open(Func<Form> dialog) => this.form.BeginInvoke(new Action(() => dialog().ShowDialog(this.form)));

            /// <summary>
            /// Waits for the message box; returns its texts and closes it.
            /// </summary>
            public string Message()
            {
                Form box = null;
                Assert.True(SpinWait.SpinUntil(() => (box = this.Run(() => Application.OpenForms.OfType<RadMessageBoxForm>().FirstOrDefault(f => f.Visible))) != null, 15000));
                return this.Run(() => { var texts = string.Join("|", Controls(box).Select(c => c.Text)); box.Close(); return texts; });
            }

            /// <summary>
            /// Removes the service's page, as its close button does.
            /// </summary>
            public void ClosePage(Control service) => this.Run(() => { var page = (RadPageViewPage)service.Parent; ((RadPageView)page.Parent).Pages.Remove(page); return 0; });

            public void Dispose()
            {
                this.form.BeginInvoke(new Action(this.form.Close));
                Assert.True(this.thread.Join(10000));
            }

            private static IEnumerable<Control> Controls(Control root) => new[] { root }.Concat(root.Controls.Cast<Control>().SelectMany(Controls));

            private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }
    }
}
