using System;
using System.Diagnostics;

namespace Dalratra.Diagnostics
{
    /// <summary>
    /// Back end of XTrace: hands every call on to <see cref="Trace"/>, and writes the events that
    /// carry a source, type and category to Trace's listeners itself.
    /// </summary>
    internal static class XTraceInternal
    {
        /// <summary>
        /// Separate from Trace.Listeners: TraceEvent and WriteLine below write to Trace.Listeners,
        /// not to this collection.
        /// </summary>
        static readonly XTraceListenerCollection _listeners = new XTraceListenerCollection();

        public static bool AutoFlush { get { return Trace.AutoFlush; } set { Trace.AutoFlush = value; } }

        public static int IndentLevel { get { return Trace.IndentLevel; } set { Trace.IndentLevel = value; } }

        public static int IndentSize { get { return Trace.IndentSize; } set { Trace.IndentSize = value; } }

        public static XTraceListenerCollection Listeners { get { return _listeners; } }

        public static bool UseGlobalLock { get { return Trace.UseGlobalLock; } set { Trace.UseGlobalLock = value; } }

        public static void Assert(bool condition)
        {
            Trace.Assert(condition);
        }

        public static void Assert(bool condition, string message)
        {
            Trace.Assert(condition, message);
        }

        public static void Assert(bool condition, string message, string detailMessage)
        {
            Trace.Assert(condition, message, detailMessage);
        }

        public static void Close()
        {
            Trace.Close();
        }

        public static void Fail(string message)
        {
            Trace.Fail(message);
        }

        public static void Fail(string message, string detailMessage)
        {
            Trace.Fail(message, detailMessage);
        }

        public static void Flush()
        {
            Trace.Flush();
        }

        public static void Indent()
        {
            Trace.Indent();
        }

        public static void Unindent()
        {
            Trace.Unindent();
        }

        /// <summary>
        /// With args null, format is written as it is.
        /// </summary>
        public static void TraceEvent(TraceEventType eventType, int id, string format, object[] args)
        {
            // One cache per call, shared by every listener, so all of them report the same time,
            // process and thread data for the event.
            var eventCache = new TraceEventCache();
            // The source reported with each event is the current app domain's friendly name.
            var source = AppDomain.CurrentDomain.FriendlyName;
            foreach (TraceListener listener in Trace.Listeners)
            {
                // The overload without args passes format on unformatted, so braces in it are not
                // read as placeholders.
                if (args == null)
                {
                    listener.TraceEvent(eventCache, source, eventType, id, format);
                }
                else
                {
                    listener.TraceEvent(eventCache, source, eventType, id, format, args);
                }

                // Flushing each listener here keeps AutoFlush meaning the same as for Trace's own
                // writes.
                if (Trace.AutoFlush)
                {
                    listener.Flush();
                }
            }
        }

        public static void Write(object value)
        {
            Trace.Write(value);
        }

        public static void Write(object value, string category)
        {
            Trace.Write(value, category);
        }

        public static void WriteIf(bool condition, object value)
        {
            Trace.WriteIf(condition, value);
        }

        public static void WriteIf(bool condition, object value, string category)
        {
            Trace.WriteIf(condition, value, category);
        }

        public static void WriteLine(object value)
        {
            Trace.WriteLine(value);
        }

        /// <summary>
        /// Writes message under category to each listener whose filter, if any, passes the event.
        /// </summary>
        public static void WriteLine(TraceEventCache eventCache, object source, TraceEventType eventType, int id, string message, string category)
        {
            // A null source reaches the filter as a null name instead of throwing.
            var sourceName = source == null ? null : source.ToString();
            foreach (TraceListener listener in Trace.Listeners)
            {
                // TraceListener.WriteLine(message, category) applies no filter itself, so the
                // check is made here. The message is passed as the format, with no args.
                if (listener.Filter == null || listener.Filter.ShouldTrace(eventCache, sourceName, eventType, id, message, null, null, null))
                {
                    listener.WriteLine(message, category);
                    if (Trace.AutoFlush)
                    {
                        listener.Flush();
                    }
                }
            }
        }
    }
}
