// Stand-in for the ActiveX VNC viewer control (AxHost throws off Windows and a renderer is not
// rebuilt): a plain Control with the members the console calls. It records what it is given,
// keeps the session state and paints host, port and state; its events reach the console through
// AxInterop.TaldeBex's AxIRFBViewerEventMulticaster, the sink the ActiveX itself would call.
namespace AxTaldeBex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public delegate void _IIRFBViewerEvents_OnTerminateSessionEventHandler(object sender, _IIRFBViewerEvents_OnTerminateSessionEvent e);

    public class _IIRFBViewerEvents_OnTerminateSessionEvent
    {
        public bool gracefull;

        public _IIRFBViewerEvents_OnTerminateSessionEvent(bool gracefull)
        {
            this.gracefull = gracefull;
        }
    }

    public class AxIRFBViewer : Control, ISupportInitialize
    {
        private readonly TaldeBex._IIRFBViewerEvents sink;

        public AxIRFBViewer()
        {
            this.sink = new AxIRFBViewerEventMulticaster(this);
        }

        #region Properties

        public AxHost.State OcxState { get; set; }
        public bool AllowDesktopResize { get; set; }
        public bool AcceptClipboardChanges { get; set; }
        public bool SendClipboardChanges { get; set; }
        public bool Emulate3ButtonsMouse { get; set; }
        public bool EnableBeep { get; set; }
        public bool RenderCursorLocally { get; set; }
        public bool SendPointerEvents { get; set; } = true;
        public bool SendKeyboardEvents { get; set; } = true;
        public TaldeBex.teColorLevel ColorLevel { get; set; } = TaldeBex.teColorLevel.teCL_FULL_COLOR;
        public TaldeBex.teEncodeType EncodeType { get; set; } = TaldeBex.teEncodeType.teET_ZRLE_ENCODE;
        public TaldeBex.teWindowMode WindowMode { get; set; }
        public TaldeBex.RFBConnection Connection { get; } = new TaldeBex.RFBConnection();
        public TaldeBex.RFBGatewaySession GatewaySession { get; } = new TaldeBex.RFBGatewaySession();
        public TaldeBex.RFBErrorData ErrorData { get; } = new TaldeBex.RFBErrorData();

        /// <summary>
        /// True from a successful StartSession until TerminateSession.
        /// </summary>
        public bool SessionActive { get; private set; }

        /// <summary>
        /// The key sequences sent, in order.
        /// </summary>
        public List<TaldeBex.teKeySecuence> SentKeySecuences { get; } = new List<TaldeBex.teKeySecuence>();

        #endregion

        #region Events

        public event _IIRFBViewerEvents_OnTerminateSessionEventHandler OnTerminateSession;
        public event EventHandler OnStartSession;

        internal void RaiseOnOnTerminateSession(object sender, _IIRFBViewerEvents_OnTerminateSessionEvent e)
        {
            if (this.OnTerminateSession != null)
            {
                this.OnTerminateSession(sender, e);
            }
        }

        internal void RaiseOnOnStartSession(object sender, EventArgs e)
        {
            if (this.OnStartSession != null)
            {
                this.OnStartSession(sender, e);
            }
        }

        #endregion

        #region Methods

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Starts a session with the connection settings given. False, with ErrorData set, when a
        /// session is already running (tecatVNCClient, 1247) or host or port is missing. On success
        /// OnStartSession follows on the caller's (UI) thread.
        /// </summary>
        public bool StartSession()
        {
            if (this.SessionActive)
            {
                return this.Fail(TaldeBex.teErrorCategoryType.tecatVNCClient, 1247, "The session is already started.");
            }
            if (string.IsNullOrEmpty(this.Connection.Host) || this.Connection.Port == 0)
            {
                return this.Fail(TaldeBex.teErrorCategoryType.tecatConnection, 87, "No gateway host or port.");
            }
            this.SessionActive = true;
            this.Invalidate();
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            context.Post(state => this.sink.OnStartSession(), null);
            return true;
        }

        public void TerminateSession()
        {
            this.SessionActive = false;
            this.Invalidate();
        }

        public void SendKeySecuence(TaldeBex.teKeySecuence keySecuence)
        {
            this.SentKeySecuences.Add(keySecuence);
        }

        private bool Fail(TaldeBex.teErrorCategoryType category, int code, string description)
        {
            this.ErrorData.Category = category;
            this.ErrorData.Code = code;
            this.ErrorData.Description = description;
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = string.Format("{0}:{1} {2}", this.Connection.Host, this.Connection.Port, this.SessionActive ? "connected" : "idle");
            e.Graphics.DrawString(text, this.Font, Brushes.Black, 4, 4);
        }

        #endregion
    }
}
