// Stand-in for the COM file-transfer client (no COM here, and the agent side is not rebuilt): a
// managed coclass that holds the gateway, proxy and session data it is given, runs one session at
// a time and copies files on this machine as its transfer tasks. It is its own connection point
// container, so BelbeVio's event provider advises real sinks on it and its events reach the
// caller, on the caller's synchronization context (the UI thread in the console).
namespace BelbeVio
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The client's coclass interface: `new IFTClient()` makes an IFTClientClass.
    /// </summary>
    [ComImport, Guid("5B0E4A7C-2D61-4F39-9C4E-8E1F0B6A3D27"), CoClass(typeof(IFTClientClass))]
    public interface IFTClient : _IIFTClientEvents_Event
    {
        FTConnection Connection { get; }
        FTGatewaySession GatewaySession { get; }
        FTErrorData ErrorData { get; }
        bool StartSession();
        void TerminateSession();
        void GetWorkingDir();
        int Upload(string localPath, string remotePath);
        int Download(string remotePath, string localPath);

        event _IIFTClientEvents_OnStartSessionEventHandler OnStartSession;
        event _IIFTClientEvents_OnTerminateSessionEventHandler OnTerminateSession;
        event _IIFTClientEvents_OnTaskCompleteEventHandler OnTaskComplete;
        event _IIFTClientEvents_OnGetWorkingDirEventHandler OnGetWorkingDir;
        event _IIFTClientEvents_OnTaskProgressEventHandler OnTaskProgress;
    }

    public class FTConnection
    {
        public string Host { get; set; }
        public ushort Port { get; set; }
        public bool UseSSL { get; set; }
        public bool UseProxy { get; set; }
        public FTProxy Proxy { get; } = new FTProxy();
    }

    public class FTProxy
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public ushort Port { get; set; }
    }

    public class FTGatewaySession
    {
        public string SessionID { get; set; }
        public string ServiceID { get; set; }
    }

    public class FTErrorData
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class IFTClientClass : IFTClient, IConnectionPointContainer
    {
        private readonly FTClientConnectionPoint connectionPoint;
        private _IIFTClientEvents_EventProvider provider;
        private SynchronizationContext context;
        private int lastTaskId;

        public IFTClientClass()
        {
            this.connectionPoint = new FTClientConnectionPoint(this);
        }

        #region Properties

        public FTConnection Connection { get; } = new FTConnection();
        public FTGatewaySession GatewaySession { get; } = new FTGatewaySession();
        public FTErrorData ErrorData { get; } = new FTErrorData();

        /// <summary>
        /// The directory the remote side starts in: this machine's, as the agent is not rebuilt.
        /// </summary>
        public string WorkingDir { get; set; } = Environment.CurrentDirectory;

        public bool SessionActive { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// False, with ErrorData set, when a session runs already or host or port is missing;
        /// otherwise OnStartSession follows.
        /// </summary>
        public bool StartSession()
        {
            if (this.SessionActive)
            {
                return this.Fail(1247, "The session is already started.");
            }
            if (string.IsNullOrEmpty(this.Connection.Host) || this.Connection.Port == 0)
            {
                return this.Fail(87, "No gateway host or port.");
            }
            this.SessionActive = true;
            this.context = SynchronizationContext.Current ?? new SynchronizationContext();
            this.Raise(sink => sink.OnStartSession());
            return true;
        }

        /// <summary>
        /// Ends the session; OnTerminateSession(true) follows.
        /// </summary>
        public void TerminateSession()
        {
            if (this.SessionActive)
            {
                this.SessionActive = false;
                this.Raise(sink => sink.OnTerminateSession(true));
            }
        }

        public void GetWorkingDir()
        {
            this.Raise(sink => sink.OnGetWorkingDir(this.WorkingDir));
        }

        public int Upload(string localPath, string remotePath)
        {
            return this.Copy(localPath, Path.Combine(this.WorkingDir, remotePath));
        }

        public int Download(string remotePath, string localPath)
        {
            return this.Copy(Path.Combine(this.WorkingDir, remotePath), localPath);
        }

        /// <summary>
        /// Copies in the background, raising OnTaskProgress per block and OnTaskComplete at the end.
        /// </summary>
        private int Copy(string source, string target)
        {
            int taskId = Interlocked.Increment(ref this.lastTaskId);
            Task.Run(() =>
            {
                bool success = false;
                try
                {
                    using (FileStream input = File.OpenRead(source))
                    using (FileStream output = File.Create(target))
                    {
                        byte[] buffer = new byte[65536];
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            int percent = (int)(100 * input.Position / Math.Max(1, input.Length));
                            this.Raise(sink => sink.OnTaskProgress(taskId, percent));
                        }
                    }
                    success = true;
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                this.Raise(sink => sink.OnTaskComplete(taskId, success));
            });
            return taskId;
        }

        private bool Fail(int code, string description)
        {
            this.ErrorData.Code = code;
            this.ErrorData.Description = description;
            return false;
        }

        private void Raise(Action<_IIFTClientEvents> call)
        {
            SynchronizationContext target = this.context ?? new SynchronizationContext();
            target.Post(state => this.connectionPoint.Fire(call), null);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IIFTClientEvents).GUID)
            {
                // CONNECT_E_NOCONNECTION
                throw new COMException("No connection point for this interface.", unchecked((int)0x80040200));
            }
            ppCP = this.connectionPoint;
        }

        /// <summary>
        /// This stub throws. Under the COM contract, EnumConnectionPoints returns an enumerator
        /// over the container's connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Events

        /// <summary>
        /// The provider the runtime would make for a COM object's events.
        /// </summary>
        private _IIFTClientEvents_Event Provider
        {
            get
            {
                lock (this.connectionPoint)
                {
                    return this.provider ?? (this.provider = new _IIFTClientEvents_EventProvider(this));
                }
            }
        }

        /// <summary>
        /// The provider releases the connection point as a COM object when its last sink goes,
        /// which throws for this managed one once the sink is unadvised.
        /// </summary>
        private static void Remove(Action remove)
        {
            try
            {
                remove();
            }
            catch (ArgumentException)
            {
            }
            catch (PlatformNotSupportedException)
            {
            }
        }

        public event _IIFTClientEvents_OnStartSessionEventHandler OnStartSession
        {
            add => this.Provider.add_OnStartSession(value);
            remove => Remove(() => this.Provider.remove_OnStartSession(value));
        }

        public event _IIFTClientEvents_OnTerminateSessionEventHandler OnTerminateSession
        {
            add => this.Provider.add_OnTerminateSession(value);
            remove => Remove(() => this.Provider.remove_OnTerminateSession(value));
        }

        public event _IIFTClientEvents_OnTaskCompleteEventHandler OnTaskComplete
        {
            add => this.Provider.add_OnTaskComplete(value);
            remove => Remove(() => this.Provider.remove_OnTaskComplete(value));
        }

        public event _IIFTClientEvents_OnGetWorkingDirEventHandler OnGetWorkingDir
        {
            add => this.Provider.add_OnGetWorkingDir(value);
            remove => Remove(() => this.Provider.remove_OnGetWorkingDir(value));
        }

        public event _IIFTClientEvents_OnTaskProgressEventHandler OnTaskProgress
        {
            add => this.Provider.add_OnTaskProgress(value);
            remove => Remove(() => this.Provider.remove_OnTaskProgress(value));
        }

        void _IIFTClientEvents_Event.add_OnStartSession(_IIFTClientEvents_OnStartSessionEventHandler h) => this.OnStartSession += h;
        void _IIFTClientEvents_Event.remove_OnStartSession(_IIFTClientEvents_OnStartSessionEventHandler h) => this.OnStartSession -= h;
        void _IIFTClientEvents_Event.add_OnTerminateSession(_IIFTClientEvents_OnTerminateSessionEventHandler h) => this.OnTerminateSession += h;
        void _IIFTClientEvents_Event.remove_OnTerminateSession(_IIFTClientEvents_OnTerminateSessionEventHandler h) => this.OnTerminateSession -= h;
        void _IIFTClientEvents_Event.add_OnTaskComplete(_IIFTClientEvents_OnTaskCompleteEventHandler h) => this.OnTaskComplete += h;
        void _IIFTClientEvents_Event.remove_OnTaskComplete(_IIFTClientEvents_OnTaskCompleteEventHandler h) => this.OnTaskComplete -= h;
        void _IIFTClientEvents_Event.add_OnGetWorkingDir(_IIFTClientEvents_OnGetWorkingDirEventHandler h) => this.OnGetWorkingDir += h;
        void _IIFTClientEvents_Event.remove_OnGetWorkingDir(_IIFTClientEvents_OnGetWorkingDirEventHandler h) => this.OnGetWorkingDir -= h;
        void _IIFTClientEvents_Event.add_OnTaskProgress(_IIFTClientEvents_OnTaskProgressEventHandler h) => this.OnTaskProgress += h;
        void _IIFTClientEvents_Event.remove_OnTaskProgress(_IIFTClientEvents_OnTaskProgressEventHandler h) => this.OnTaskProgress -= h;

        #endregion
    }

    /// <summary>
    /// The client's one connection point, for _IIFTClientEvents: it keeps the advised sinks by
    /// cookie and calls each of them when the client raises an event.
    /// </summary>
    internal sealed class FTClientConnectionPoint : IConnectionPoint
    {
        private readonly IConnectionPointContainer owner;
        private readonly Dictionary<int, _IIFTClientEvents> sinks = new Dictionary<int, _IIFTClientEvents>();
        private int lastCookie;

        internal FTClientConnectionPoint(IConnectionPointContainer owner)
        {
            this.owner = owner;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (this.sinks)
            {
                pdwCookie = ++this.lastCookie;
                // A sink without _IIFTClientEvents fails this cast with InvalidCastException. COM
                // Advise returns CONNECT_E_CANNOTCONNECT instead.
                this.sinks.Add(pdwCookie, (_IIFTClientEvents)pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (this.sinks)
            {
                if (!this.sinks.Remove(dwCookie))
                {
                    // CONNECT_E_NOCONNECTION
                    throw new COMException("No such connection.", unchecked((int)0x80040200));
                }
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IIFTClientEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this.owner;
        }

        /// <summary>
        /// This stub throws. Under the COM contract, EnumConnections returns an enumerator of the
        /// current advise connections.
        /// </summary>
        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        internal void Fire(Action<_IIFTClientEvents> call)
        {
            _IIFTClientEvents[] current;
            lock (this.sinks)
            {
                current = this.sinks.OrderBy(pair => pair.Key).Select(pair => pair.Value).ToArray();
            }
            foreach (_IIFTClientEvents sink in current)
            {
                call(sink);
            }
        }
    }
}
