/*
 * Adapts .NET-style add and remove handler calls for five events of the _IIFTClientEvents
 * interface onto a COM connection point. The constructor keeps the event source as an
 * IConnectionPointContainer. The first add call runs Init, which looks up the connection point for
 * that interface's GUID and creates the sink list. Each add advises a new
 * _IIFTClientEvents_SinkHelper that holds one delegate and its cookie, and each remove unadvises
 * the first sink holding an equal delegate for that event. When the last sink of any kind is
 * removed, the connection point is released and both fields are cleared, and every add and remove
 * call locks on the instance.
 */
namespace BelbeVio
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Collections;

    internal sealed partial class _IIFTClientEvents_EventProvider : IDisposable, _IIFTClientEvents_Event
    {
        // Private member variables
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// Found by Init and shared by all five events; it is null before the first add and again
        /// after the last sink is removed, and the add methods use that null to decide when to call
        /// Init.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Holds one entry per advised handler across all five events, each a sink that carries its
        /// own Advise cookie; it is null under the same conditions as the connection point.
        /// </summary>
        ArrayList m_aEventSinkHelpers = null;

        /// <summary>
        /// Runs under the instance lock and needs the container set by the constructor; if the
        /// constructor was given null, the FindConnectionPoint call throws a
        /// NullReferenceException.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The lookup is keyed by the GUID of the event interface, so the connection point
            // returned is the one that makes _IIFTClientEvents calls on advised sinks.
            Guid riid = typeof(_IIFTClientEvents).GUID;
            // A failing HRESULT surfaces here as an exception, which leaves m_ConnectionPoint null
            // so the next add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            this.m_ConnectionPoint = pCP;
            // A fresh empty list is made on each Init; after a full teardown the previous list has
            // already been set to null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast queries pUnkCP for IConnectionPointContainer and throws InvalidCastException if
        /// that interface is not supported; no connection is made until the first handler is added.
        /// </summary>
        public _IIFTClientEvents_EventProvider(object pUnkCP)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Invokes the type's nonpublic instance Finalize method through reflection so its cleanup
        /// runs now, then tells the GC not to finalize this object later, so that cleanup does not
        /// run twice.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        #region _IIFTClientEvents_Event Members

        /// <summary>
        /// Each call advises a separate sink, so adding the same handler twice creates two
        /// connections with two cookies, and each one needs its own remove call.
        /// </summary>
        public void add_OnStartSession(_IIFTClientEvents_OnStartSessionEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                // The ref overload sets lockTaken only once the lock is held, so the finally block
                // never exits a monitor it did not enter, even if Enter itself fails.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // This branch runs for the first handler after construction or after the last
                // removal: Init fetches the connection point and a new list.
                if (m_ConnectionPoint == null)
                    this.Init();
                _IIFTClientEvents_SinkHelper oSink = new _IIFTClientEvents_SinkHelper();
                Int32 dwCookie = 0;
                // If Advise throws, the sink is never added to the list, and the finally block
                // still releases the lock.
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                // The cookie stays on the sink because Unadvise in the remove methods needs it to
                // disconnect exactly this sink.
                oSink.m_dwCookie = dwCookie;
                // Only this event's delegate field is set here; the remove methods for other
                // events skip any sink whose field for their event is null.
                oSink.m_OnStartSessionDelegate = h;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one sink: the first in list order whose delegate for this event equals
        /// h. A handler that was never added, or a call before any add, changes nothing.
        /// </summary>
        public void remove_OnStartSession(_IIFTClientEvents_OnStartSessionEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                // The list is null before the first add and after a full teardown, and in that
                // case nothing is unadvised.
                if (m_aEventSinkHelpers != null)
                {
                    _IIFTClientEvents_SinkHelper SinkHelper = null;
                    // The count is taken before removal and covers sinks for all five events, so
                    // the teardown below happens only when this sink was the only one of any kind.
                    Int32 dwNumberOfSinks = m_aEventSinkHelpers.Count;
                    Int32 i = 0;
                    // This guard is needed because the do-while would otherwise read index 0 of an
                    // empty list.
                    if (0 < dwNumberOfSinks)
                        do
                        {
                            SinkHelper = (_IIFTClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegates compare by equality, not identity, so a newly created
                            // delegate for the same target and method matches the one passed to
                            // add.
                            if (null != SinkHelper.m_OnStartSessionDelegate && SinkHelper.m_OnStartSessionDelegate == h)
                            {
                                // Example: with three sinks and a match at index 1, RemoveAt(1)
                                // leaves two, and Unadvise frees that cookie. The saved count of 3
                                // is not 1, so the connection point stays.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The sink leaves the list before Unadvise runs, so if Unadvise
                                // throws, the entry is already gone while the lock is still
                                // released by the finally block.
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                // Example: with one sink, a match releases the connection point's
                                // runtime callable wrapper and nulls both fields, so the next add
                                // calls Init again.
                                if (dwNumberOfSinks == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;

                                }
                                // Stopping after the first match avoids indexing past the
                                // shortened list, since RemoveAt has shifted later entries down.
                                // It also leaves any duplicate registrations of h in place.
                                break;
                            }
                            ++i;
                        } while (i < dwNumberOfSinks);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same pattern as add_OnStartSession, but the new sink carries the
        /// OnTerminateSession delegate, with its own cookie and list entry.
        /// </summary>
        public void add_OnTerminateSession(_IIFTClientEvents_OnTerminateSessionEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                    this.Init();
                _IIFTClientEvents_SinkHelper oSink = new _IIFTClientEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_OnTerminateSessionDelegate = h;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same search and teardown as remove_OnStartSession, matching on each sink's
        /// OnTerminateSession delegate; sinks for other events are skipped.
        /// </summary>
        public void remove_OnTerminateSession(_IIFTClientEvents_OnTerminateSessionEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                if (m_aEventSinkHelpers != null)
                {
                    _IIFTClientEvents_SinkHelper SinkHelper = null;
                    Int32 dwNumberOfSinks = m_aEventSinkHelpers.Count;
                    Int32 i = 0;
                    if (0 < dwNumberOfSinks)
                        do
                        {
                            SinkHelper = (_IIFTClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (null != SinkHelper.m_OnTerminateSessionDelegate && SinkHelper.m_OnTerminateSessionDelegate == h)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (dwNumberOfSinks == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;

                                }
                                break;
                            }
                            ++i;
                        } while (i < dwNumberOfSinks);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same pattern as add_OnStartSession, with the new sink carrying the
        /// OnTaskComplete delegate.
        /// </summary>
        public void add_OnTaskComplete(_IIFTClientEvents_OnTaskCompleteEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                    this.Init();
                _IIFTClientEvents_SinkHelper oSink = new _IIFTClientEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_OnTaskCompleteDelegate = h;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same search and teardown as remove_OnStartSession, matching on each sink's
        /// OnTaskComplete delegate.
        /// </summary>
        public void remove_OnTaskComplete(_IIFTClientEvents_OnTaskCompleteEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                if (m_aEventSinkHelpers != null)
                {
                    _IIFTClientEvents_SinkHelper SinkHelper = null;
                    Int32 dwNumberOfSinks = m_aEventSinkHelpers.Count;
                    Int32 i = 0;
                    if (0 < dwNumberOfSinks)
                        do
                        {
                            SinkHelper = (_IIFTClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (null != SinkHelper.m_OnTaskCompleteDelegate && SinkHelper.m_OnTaskCompleteDelegate == h)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (dwNumberOfSinks == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;

                                }
                                break;
                            }
                            ++i;
                        } while (i < dwNumberOfSinks);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same pattern as add_OnStartSession, with the new sink carrying the
        /// OnGetWorkingDir delegate.
        /// </summary>
        public void add_OnGetWorkingDir(_IIFTClientEvents_OnGetWorkingDirEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                    this.Init();
                _IIFTClientEvents_SinkHelper oSink = new _IIFTClientEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_OnGetWorkingDirDelegate = h;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same search and teardown as remove_OnStartSession, matching on each sink's
        /// OnGetWorkingDir delegate.
        /// </summary>
        public void remove_OnGetWorkingDir(_IIFTClientEvents_OnGetWorkingDirEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                if (m_aEventSinkHelpers != null)
                {
                    _IIFTClientEvents_SinkHelper SinkHelper = null;
                    Int32 dwNumberOfSinks = m_aEventSinkHelpers.Count;
                    Int32 i = 0;
                    if (0 < dwNumberOfSinks)
                        do
                        {
                            SinkHelper = (_IIFTClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (null != SinkHelper.m_OnGetWorkingDirDelegate && SinkHelper.m_OnGetWorkingDirDelegate == h)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (dwNumberOfSinks == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;

                                }
                                break;
                            }
                            ++i;
                        } while (i < dwNumberOfSinks);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same pattern as add_OnStartSession, with the new sink carrying the
        /// OnTaskProgress delegate.
        /// </summary>
        public void add_OnTaskProgress(_IIFTClientEvents_OnTaskProgressEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                    this.Init();
                _IIFTClientEvents_SinkHelper oSink = new _IIFTClientEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_OnTaskProgressDelegate = h;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same search and teardown as remove_OnStartSession, matching on each sink's
        /// OnTaskProgress delegate; a sink added for any other event is never removed here.
        /// </summary>
        public void remove_OnTaskProgress(_IIFTClientEvents_OnTaskProgressEventHandler h)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                if (m_aEventSinkHelpers != null)
                {
                    _IIFTClientEvents_SinkHelper SinkHelper = null;
                    Int32 dwNumberOfSinks = m_aEventSinkHelpers.Count;
                    Int32 i = 0;
                    if (0 < dwNumberOfSinks)
                        do
                        {
                            SinkHelper = (_IIFTClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (null != SinkHelper.m_OnTaskProgressDelegate && SinkHelper.m_OnTaskProgressDelegate == h)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                // The check uses the count taken before RemoveAt, so a sink of
                                // another event still in the list keeps the connection point
                                // alive.
                                if (dwNumberOfSinks == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;

                                }
                                break;
                            }
                            ++i;
                        } while (i < dwNumberOfSinks);
                }
            }
            finally
            {
                // Every add and remove call locks the same instance, so the list and connection
                // point never change under a concurrent call to another of these methods.
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
    }
}
