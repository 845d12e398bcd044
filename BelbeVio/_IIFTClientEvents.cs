namespace BelbeVio
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The file-transfer client's outgoing events. The interface id is the one the event
    /// provider asks the connection point container for.
    /// </summary>
    [ComImport, Guid("C22EA463-8194-4613-B143-E952E97765C4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IIFTClientEvents
    {
        [DispId(1)]
        void OnStartSession();
        [DispId(2)]
        void OnTerminateSession(bool gracefull);
        [DispId(3)]
        void OnTaskComplete(int taskId, bool success);
        [DispId(4)]
        void OnGetWorkingDir(string path);
        [DispId(5)]
        void OnTaskProgress(int taskId, int percent);
    }

    public delegate void _IIFTClientEvents_OnStartSessionEventHandler();
    public delegate void _IIFTClientEvents_OnTerminateSessionEventHandler(bool gracefull);
    public delegate void _IIFTClientEvents_OnTaskCompleteEventHandler(int taskId, bool success);
    public delegate void _IIFTClientEvents_OnGetWorkingDirEventHandler(string path);
    public delegate void _IIFTClientEvents_OnTaskProgressEventHandler(int taskId, int percent);

    /// <summary>
    /// The add and remove pairs of the five events, as plain methods: the event provider
    /// implements them, and the client's coclass interface declares the events on top.
    /// </summary>
    [ComVisible(false)]
    public interface _IIFTClientEvents_Event
    {
        void add_OnStartSession(_IIFTClientEvents_OnStartSessionEventHandler h);
        void remove_OnStartSession(_IIFTClientEvents_OnStartSessionEventHandler h);
        void add_OnTerminateSession(_IIFTClientEvents_OnTerminateSessionEventHandler h);
        void remove_OnTerminateSession(_IIFTClientEvents_OnTerminateSessionEventHandler h);
        void add_OnTaskComplete(_IIFTClientEvents_OnTaskCompleteEventHandler h);
        void remove_OnTaskComplete(_IIFTClientEvents_OnTaskCompleteEventHandler h);
        void add_OnGetWorkingDir(_IIFTClientEvents_OnGetWorkingDirEventHandler h);
        void remove_OnGetWorkingDir(_IIFTClientEvents_OnGetWorkingDirEventHandler h);
        void add_OnTaskProgress(_IIFTClientEvents_OnTaskProgressEventHandler h);
        void remove_OnTaskProgress(_IIFTClientEvents_OnTaskProgressEventHandler h);
    }

    /// <summary>
    /// One sink per added handler: the connection point calls it, and it calls the one delegate
    /// it was made for.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IIFTClientEvents_SinkHelper : _IIFTClientEvents
    {
        public int m_dwCookie;
        public _IIFTClientEvents_OnStartSessionEventHandler m_OnStartSessionDelegate;
        public _IIFTClientEvents_OnTerminateSessionEventHandler m_OnTerminateSessionDelegate;
        public _IIFTClientEvents_OnTaskCompleteEventHandler m_OnTaskCompleteDelegate;
        public _IIFTClientEvents_OnGetWorkingDirEventHandler m_OnGetWorkingDirDelegate;
        public _IIFTClientEvents_OnTaskProgressEventHandler m_OnTaskProgressDelegate;

        internal _IIFTClientEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }

        public void OnStartSession()
        {
            if (m_OnStartSessionDelegate != null)
                m_OnStartSessionDelegate();
        }

        public void OnTerminateSession(bool gracefull)
        {
            if (m_OnTerminateSessionDelegate != null)
                m_OnTerminateSessionDelegate(gracefull);
        }

        public void OnTaskComplete(int taskId, bool success)
        {
            if (m_OnTaskCompleteDelegate != null)
                m_OnTaskCompleteDelegate(taskId, success);
        }

        public void OnGetWorkingDir(string path)
        {
            if (m_OnGetWorkingDirDelegate != null)
                m_OnGetWorkingDirDelegate(path);
        }

        public void OnTaskProgress(int taskId, int percent)
        {
            if (m_OnTaskProgressDelegate != null)
                m_OnTaskProgressDelegate(taskId, percent);
        }
    }

    internal sealed partial class _IIFTClientEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose runs it
        /// through reflection; a failure here is swallowed, as finalization must not throw.
        /// </summary>
        ~_IIFTClientEvents_EventProvider()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                    return;
                foreach (_IIFTClientEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }
    }
}
