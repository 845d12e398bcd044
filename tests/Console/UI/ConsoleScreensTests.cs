using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console;
using Renlaza.DRAMEVAN.Console.Business;
using Renlaza.DRAMEVAN.Console.Extensions;
using Renlaza.DRAMEVAN.Console.Properties;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Controls;
using Renlaza.DRAMEVAN.Console.UI.Dialogs;
using Renlaza.DRAMEVAN.Console.UI.Util;
using Renlaza.DRAMEVAN.Gateway;
using Telerik.WinControls.UI;
using Xunit;

namespace Renlaza.Tests.Console.UI
{
    /// <summary>
    /// The console's screens as Program.Main starts them on their own UI thread, against the gateway stand-in on
    /// loopback. The test thread reads and drives the forms through Invoke.
    /// </summary>
    [Collection("Settings")]
    public class ConsoleScreensTests : IDisposable
    {
        private readonly List<string> received = new List<string>();
        private readonly List<IDisposable> started = new List<IDisposable>();
        /// <summary>
        /// One UI thread for every test, as in the program: Mono's Windows Forms synchronization context posts to the
        /// first thread that had one.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Runs = StartUi();

        private static Exception failure;
        private readonly ManualResetEventSlim ended = new ManualResetEventSlim();

        private static System.Collections.Concurrent.BlockingCollection<Action> StartUi()
        {
            // The console reads the gateway and reconnects on pool threads, which wait in Invoke while a screen is busy:
            // with the pool's default of one thread a core, a gateway answer could wait seconds for a free thread.
            ThreadPool.SetMinThreads(64, 64);
            var runs = new System.Collections.Concurrent.BlockingCollection<Action>();
            var ui = new Thread(() =>
            {
                foreach (var run in runs.GetConsumingEnumerable())
                {
                    run();
                }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            return runs;
        }

        public void Dispose()
        {
            // The stand-in goes first, and the open screen shows the drop before the back-off is stopped, so no
            // reconnection of this test reaches the next one.
            this.started.ForEach(s => s.Dispose());
            var shown = Application.OpenForms.OfType<Form>().Where(f => f is FrmLogin || f is FrmMain).ToList();
            Wait(() => shown.All(f => f.IsDisposed) || shown.Any(f => !f.IsDisposed && Texts(f).Contains(Messages.offline)) ? "" : null);
            ((SessionController)ConsoleFactory.Instance.SessionManager).SetState(SessionStateCodes.Connecting);
            while (this.started.Count > 0 && !this.ended.Wait(100))
            {
                Application.OpenForms.OfType<Form>().LastOrDefault()?.BeginInvoke(new Action(Application.OpenForms.OfType<Form>().Last().Close));
            }
        }

        private static string Wait(Func<string> found, int milliseconds = 15000, Func<string> why = null)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            string result = null;
            while ((result = Try(found)) == null && DateTime.UtcNow < end)
            {
                Thread.Sleep(50);
            }

            Assert.True(result != null, "timed out " + (why?.Invoke() ?? failure?.ToString()));
            return result;
        }

        private static T Try<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (InvalidOperationException)
            {
                // The UI thread changed the open forms meanwhile.
                return default(T);
            }
        }

        private static T Open<T>()
            where T : Form
        {
            T form = null;
            Wait(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && f.Visible)) != null ? "" : null);
            return form;
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void On(Control control, Action action) => control.Invoke(action);

        /// <summary>
        /// Runs a handler on the UI thread without waiting, since it may open a modal screen.
        /// </summary>
        private static void Call(Control control, string handler) =>
            control.BeginInvoke(new Action(() => control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty })));

        private static void Press(Control owner, string button) => owner.BeginInvoke(new Action(Pressable(owner, button).PerformClick));

        /// <summary>
        /// Waits until the button takes a click, as its user waits (PerformClick does nothing before), and returns it.
        /// </summary>
        private static Button Pressable(Control owner, string name)
        {
            var button = Field<Button>(owner, name);
            Wait(() => (bool)owner.Invoke(new Func<bool>(() => button.CanSelect)) ? "" : null, why: () => name + " cannot be clicked");
            return button;
        }

        /// <summary>
        /// Gives a control a key as the message loop does: key down, its character, key up.
        /// </summary>
        private static void Key(Control control, Keys key, char character)
        {
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var (message, parameter) in new[] { (0x100, (int)key), (0x102, (int)character), (0x101, (int)key) })
            {
                var m = System.Windows.Forms.Message.Create(control.Handle, message, (IntPtr)parameter, IntPtr.Zero);
                if (!control.PreProcessMessage(ref m))
                {
                    wndProc.Invoke(control, new object[] { m });
                }
            }
        }

        private static string Texts(Control control) =>
            (string)control.Invoke(new Func<string>(() => string.Join("|", All(control).Select(c => c.Text))));

        private static IEnumerable<Control> All(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));

        /// <summary>
        /// Waits for the message box, returns its texts and closes it.
        /// </summary>
        private static string Message()
        {
            var box = Open<RadMessageBoxForm>();
            var texts = Texts(box);
            box.BeginInvoke(new Action(box.Close));
            Wait(() => box.IsDisposed || !box.Visible ? "" : null);
            return texts;
        }

        private static int Count(CtrSessionList list) => (int)list.Invoke(new Func<int>(() => Field<RadListControl>(list, "SessionListControl").Items.Count));

        private string Received(string text)
        {
            lock (this.received)
            {
                return this.received.FirstOrDefault(l => l.Contains(text));
            }
        }

        /// <summary>
        /// Starts the stand-in (its data edited first), points the settings at it, and runs Program.Main.
        /// </summary>
        private FrmLogin Start(Action<XElement> edit = null)
        {
            var data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GatewayData.xml")).Root;
            edit?.Invoke(data);
            var gateway = new GatewayServer(data, null);
            this.started.Add(gateway);
            gateway.Received += line => { lock (this.received) { this.received.Add(line); } };
            gateway.Start(0);
            ConsoleFactory.Instance.Configuration.Gateway = new Renlaza.DRAMEVAN.Console.Entities.GatewayConfig { Host = "localhost", Port = gateway.Port };
            ConsoleFactory.Instance.Configuration.Proxy = new Renlaza.DRAMEVAN.Console.Entities.ProxyConfig { Host = string.Empty, User = string.Empty, Password = string.Empty };
            Runs.Add(() =>
            {
                try
                {
                    // Mono's synchronization context posts through one static control, made on the process's first UI
                    // thread, which may be another test class's that has ended: this thread takes it over.
                    var marshal = new Control();
                    marshal.CreateControl();
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, marshal);
                    Program.Main();
                }
                catch (Exception e)
                {
                    failure = e;
                }

                this.ended.Set();
            });
            return Ready(Open<FrmLogin>());
        }

        /// <summary>
        /// Waits until the sign-in screen is ready to log in.
        /// </summary>
        private static FrmLogin Ready(FrmLogin login)
        {
            Wait(() => Texts(login).Contains(Messages.Connected) && (bool)login.Invoke(new Func<bool>(() => Field<Control>(login, "btnLogin").Enabled)) ? "" : null);
            return login;
        }

        private FrmMain SignIn(FrmLogin login)
        {
            On(login, () =>
            {
                Field<Control>(login, "txtUsername").Text = "ana";
                Field<CtrPasswordText>(login, "ctrPasswordText1").EmptyText = "ana123";
            });
            Press(login, "btnLogin");
            return Open<FrmMain>();
        }

        /// <summary>
        /// Another console, signed in by hand on the stand-in.
        /// </summary>
        private void Peer(string user)
        {
            var tcp = new TcpClient("127.0.0.1", ((GatewayServer)this.started[0]).Port);
            this.started.Add(tcp);
            var line = Encoding.UTF8.GetBytes("<signin user=\"" + user + "\" password=\"" + DRAMEVANPassword.EncryptedPassword(user + "123") + "\" app=\"100\"/>\n");
            tcp.GetStream().Write(line, 0, line.Length);
            var reader = new StreamReader(tcp.GetStream());
            while (!reader.ReadLine().StartsWith("<signin"))
            {
            }
        }

        /// <summary>
        /// Asserts that a mouse click at each corner and at the centre of each named control reaches it, as a click
        /// finds the topmost visible control at its place: no other control lies over it and no parent cuts it off.
        /// Under Mono, showing a control runs a nested message loop in which the check may run before the layout: it
        /// is tried again until the screen has settled.
        /// </summary>
        private static void Clickable(Control owner, params string[] fields)
        {
            string missed = null;
            Wait(() => (missed = (string)owner.Invoke(new Func<string>(() => Missed(owner, fields)))) == null ? "" : null, why: () => missed);
        }

        private static string Missed(Control owner, string[] fields)
        {
            foreach (var control in fields.Select(f => Field<Control>(owner, f)))
            {
                var form = control.FindForm();
                var size = control.ClientSize;
                foreach (var point in new[] { new Point(1, 1), new Point(size.Width - 2, 1), new Point(1, size.Height - 2), new Point(size.Width - 2, size.Height - 2), new Point(size.Width / 2, size.Height / 2) })
                {
                    Control found = form;
                    var screen = control.PointToScreen(point);
                    for (Control child; (child = found.GetChildAtPoint(found.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null;)
                    {
                        found = child;
                    }

                    if (found != control && !control.Contains(found))
                    {
                        return control.Name + " at " + point + " is under " + found.Name;
                    }
                }
            }

            return null;
        }

        private static string Text(Control owner, string field) => (string)owner.Invoke(new Func<string>(() => Field<Control>(owner, field).Text));

        private static void Set(Control owner, string field, string text) => On(owner, () => Field<Control>(owner, field).Text = text);

        private static string Items(CtrSessionList list) =>
            (string)list.Invoke(new Func<string>(() => string.Join("|", Field<RadListControl>(list, "SessionListControl").Items.Select(i => i.Text))));

        [Fact]
        public void TheConsoleStartsAndSignsIn()
        {
            var login = this.Start();
            this.Peer("bob");
            Press(login, "btnLogin");
            Assert.Contains(Messages.YouMustLoginData, Message());
            Assert.Null(this.Received("\"ana\""));

            // The gateway ends the connection after a refusal; the console reconnects and readies the form again.
            On(login, () =>
            {
                Field<Control>(login, "txtUsername").Text = "ana";
                Field<CtrPasswordText>(login, "ctrPasswordText1").EmptyText = "wrong";
            });
            Press(login, "btnLogin");
            Assert.Contains(MessageCode.GetString(ErrorCodes.UsernamePasswordInvalid), Message());
            Ready(login);
            Assert.Equal(string.Empty, (string)login.Invoke(new Func<string>(() => Field<CtrPasswordText>(login, "ctrPasswordText1").EmptyText)));

            var main = this.SignIn(login);
            var agents = Field<CtrSessionList>(main, "ctrAgents");
            var consoles = Field<CtrSessionList>(main, "ctrConsoles");
            Wait(() => Count(agents) > 0 && Count(consoles) > 0 ? "" : null);
            Assert.Contains("Sales-PC", Items(agents));
            Assert.Contains("bob", Items(consoles));
        }

        [Fact]
        public void ConnectionSettingsAreSavedAndTheSignInComesBack()
        {
            var shipped = new ConfigurationManager();
            try
            {
                var login = this.Start();
                var port = ConsoleFactory.Instance.Configuration.Gateway.Port;
                ConsoleFactory.Instance.Configuration.Proxy = new Renlaza.DRAMEVAN.Console.Entities.ProxyConfig { Enabled = true, Host = "proxy.test", Port = 3128, User = "u", Password = "p" };
                var config = Field<CtrConfig>(login, "ctrConfig");
                // The settings start hidden; their Cancel hides them and keeps the sign-in form.
                Clickable(login, "lbConfigClick");
                Call(login, "lbConfig_Click");
                Wait(() => (bool)config.Invoke(new Func<bool>(() => config.Visible)) ? "" : null);
                Clickable(config, "txtGatewayHost", "chbEnableSSL", "rbManual", "txtPassword", "btnSave", "btnCancel");
                On(config, () =>
                {
                    Field<Button>(config, "btnCancel").PerformClick();
                    Assert.Equal(DialogResult.None, login.DialogResult);
                });
                Clickable(login, "lbConfigClick", "btnLogin");
                Call(login, "lbConfig_Click");
                Wait(() => Text(config, "txtProxyHost") == "proxy.test" ? "" : null);
                Assert.Equal("localhost", Text(config, "txtGatewayHost"));
                Assert.Equal(port.ToString(), Text(config, "txtGatewayPort"));

                Set(config, "txtGatewayHost", string.Empty);
                Press(config, "btnSave");
                Assert.Contains(Messages.YouMustConfig, Message());
                Assert.Equal("localhost", ConsoleFactory.Instance.Configuration.Gateway.Host);

                Set(config, "txtGatewayHost", "127.0.0.1");
                On(config, () => Field<RadRadioButton>(config, "rbNotProxy").Checked = true);
                Press(config, "btnSave");
                Wait(() => login.IsDisposed ? "" : null);
                Ready(Open<FrmLogin>());
                var saved = new ConfigurationManager();
                Assert.Equal("127.0.0.1", saved.Gateway.Host);
                Assert.Equal(port, saved.Gateway.Port);
                Assert.False(saved.Proxy.Enabled);
            }
            finally
            {
                shipped.Save();
            }
        }

        [Fact]
        public void AgentAndConsoleTabsOpenFromTheListsAndClose()
        {
            var login = this.Start();
            this.Peer("bob");
            var bob = (TcpClient)this.started.Last();
            var main = this.SignIn(login);
            var tabs = Field<RadPageView>(main, "pvSessions");
            foreach (var (list, type, request) in new[] { ("ctrAgents", typeof(CtrAgentSession), "<inventory"), ("ctrConsoles", typeof(CtrConsoleSession), "<specialist") })
            {
                var sessions = Field<CtrSessionList>(main, list);
                Wait(() => Count(sessions) > 0 ? "" : null);
                On(sessions, () => Field<RadListControl>(sessions, "SessionListControl").SelectedIndex = 0);
                Call(sessions, "radListBox_DoubleClick");

                RadPageViewPage page = null;
                Wait(() => (page = tabs.Pages.FirstOrDefault()) != null ? "" : null);
                var view = (Control)main.Invoke(new Func<Control>(() => page.Controls[0]));
                Assert.IsType(type, view);
                Wait(() => this.Received(request));

                if (type == typeof(CtrAgentSession))
                {
                    Clickable(view, "radLabel1", "lblDesc", "btnRemoteControl", "radLabel2", "lbtra", "btnFileTransfer");
                    Clickable(Field<Control>(view, "crtInventory1"), "txtSessionId", "txtPcName", "txtDomain", "txtMemory", "txtProcessor", "txtFrequency", "txtOS", "txtPath");
                }

                // A chat sent with the tab's Send button shows the sent line and the other side's.
                var chat = Field<CtrChat>(view, "ctrChat1");
                Clickable(chat, "lbNoUsersInfo", "MessageTextBox", "btnSend");
                Set(chat, "MessageTextBox", "hello");
                // Invoke, not Press: a handler's exception comes back to the test instead of staying in the async result.
                On(chat, Pressable(chat, "btnSend").PerformClick);
                Wait(() => this.Received("chat sessionid"));
                var reply = type == typeof(CtrAgentSession) ? "Sales-PC read: hello" : "hi ana";
                if (type == typeof(CtrConsoleSession))
                {
                    var line = Encoding.UTF8.GetBytes("<consolechat sessionid=\"C100\" text=\"" + reply + "\"/>\n");
                    bob.GetStream().Write(line, 0, line.Length);
                }

                var conversation = Wait(() => Text(chat, "chatConversationBox") is var text && text.Contains(string.Format(Messages.ChatSay, Messages.YouSay)) && text.Contains(reply) ? text : null);
                Assert.DoesNotContain(ErrorCodes.NoError.ToString(), conversation);

                // Return sends what is typed too, and leaves the box empty for the next line.
                Set(chat, "MessageTextBox", "again");
                On(chat, () => Key(Field<Control>(chat, "MessageTextBox"), Keys.Return, '\r'));
                Wait(() => this.Received("again"));
                Assert.Equal(string.Empty, Text(chat, "MessageTextBox"));
                if (type == typeof(CtrAgentSession))
                {
                    // The agent's answer comes in before the tab closes: an answer that comes later opens the tab again.
                    Wait(() => Text(chat, "chatConversationBox").Contains("Sales-PC read: again") ? "" : null);
                }

                lock (this.received)
                {
                    this.received.Clear();
                }

                On(main, () => tabs.Pages.Remove(page));
                Assert.True(view.IsDisposed);
                Assert.Empty(tabs.Pages);
            }
        }

        [Fact]
        public void NotificationsAboutAndSessionIdFromTheMenu()
        {
            var shipped = new ConfigurationManager();
            try
            {
                var main = this.SignIn(this.Start());
                Call(main, "rmiNotify_Click");
                var notify = Open<FrmNotify>();
                Clickable(notify, "rcbEnableVisual", "rcbChatSpecialist", "btnSave", "btnCancel");
                var chatAgent = !ConsoleFactory.Instance.Configuration.Notify.ChatAgent;
                On(notify, () => Field<RadCheckBox>(notify, "rcbChatAgent").IsChecked = chatAgent);
                Press(notify, "btnSave");
                Wait(() => notify.IsDisposed || !notify.Visible ? "" : null);
                Assert.Equal(chatAgent, new ConfigurationManager().Notify.ChatAgent);
                Call(main, "rmiNotify_Click");
                notify = Open<FrmNotify>();
                Assert.Equal(chatAgent, (bool)notify.Invoke(new Func<bool>(() => Field<RadCheckBox>(notify, "rcbChatAgent").IsChecked)));
                Press(notify, "btnCancel");

                Call(main, "rmiAbout_Click");
                var about = Open<FrmAbout>();
                Assert.Contains(string.Format(Messages.Version, ConsoleFactory.Instance.Application.Version), Texts(about));
                Assert.Contains(string.Format(Messages.Gateway, "localhost"), Texts(about));
                about.BeginInvoke(new Action(about.Close));

                Call(main, "rmiSessionId_Click");
                var sessionId = Open<FrmSessionId>();
                Assert.Contains("https://localhost/agent/2/RZ", Texts(sessionId));
                Assert.Contains("Ana Ruiz", Texts(sessionId));
                // Send by mail hands the text to the mail program; with none on the machine, the console goes on.
                On(sessionId, Pressable(sessionId, "btnSend").PerformClick);
                Wait(() => sessionId.IsDisposed || !sessionId.Visible ? "" : null);
            }
            finally
            {
                shipped.Save();
            }
        }

        [Fact]
        public void PasswordChangeIsCheckedAndSent()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var api = new HttpListener();
            api.Prefixes.Add("http://localhost:" + port + "/");
            api.Start();
            this.started.Add(api);
            var main = this.SignIn(this.Start(data => data.SetAttributeValue("apiurl", "http://localhost:" + port + "/api")));
            Call(main, "rmiChangePassword_Click");
            var form = Open<FrmSpecialistPassword>();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecialistPassword));
            foreach (var (password, confirm, error) in new[] { ("", "", "PasswordEmptyError"), ("abc", "abc", "PasswordLengthError"), ("abcdefg", "abcdefh", "PasswordMatchError") })
            {
                On(form, () =>
                {
                    Field<CtrPasswordText>(form, "textBoxPassword").EmptyText = password;
                    Field<CtrPasswordText>(form, "textBoxConfirmPassword").EmptyText = confirm;
                });
                Press(form, "btnChange");
                Assert.Contains(resources.GetString(error), Message());
            }

            On(form, () =>
            {
                Field<CtrPasswordText>(form, "textBoxPassword").EmptyText = "abcdefg1";
                Field<CtrPasswordText>(form, "textBoxConfirmPassword").EmptyText = "abcdefg1";
            });
            Press(form, "btnChange");
            var request = api.GetContextAsync();
            Assert.True(request.Wait(15000));
            Assert.Equal("PATCH", request.Result.Request.HttpMethod);
            Assert.Equal("/api/users/1/password", request.Result.Request.Url.AbsolutePath);
            Assert.Contains(DRAMEVANPassword.EncryptedPassword("abcdefg1"), new StreamReader(request.Result.Request.InputStream).ReadToEnd().Replace("\\/", "/"));
            request.Result.Response.Close();
            Assert.Contains(resources.GetString("PasswordChangedMsg"), Message());
            Wait(() => form.IsDisposed || !form.Visible ? "" : null);

            // A relative path is sent to the client's base address.
            using (var client = new HttpClient { BaseAddress = new Uri("http://localhost:" + port + "/api/") })
            {
                var patched = client.PatchAsync("users/1/password", new StringContent("{}"));
                request = api.GetContextAsync();
                Assert.True(request.Wait(15000));
                Assert.Equal("PATCH /api/users/1/password", request.Result.Request.HttpMethod + " " + request.Result.Request.Url.AbsolutePath);
                request.Result.Response.Close();
                Assert.True(patched.Wait(15000));
            }

            // A request the server leaves unanswered ends at the wait's timeout, as no change.
            var manager = ConsoleFactory.Instance.PasswordManager;
            manager.Init("abcdefg2", CancellationToken.None);
            var unanswered = manager.WaitResponse(TimeSpan.FromSeconds(1));
            Assert.True(unanswered.Wait(10000));
            Assert.False(unanswered.Result);
        }
    }
}
