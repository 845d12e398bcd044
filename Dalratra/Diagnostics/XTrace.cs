using System;
using System.Diagnostics;
using System.Text;

namespace Dalratra.Diagnostics
{
    /// <summary>
    /// Static front end over XTraceInternal. Most members forward as they are. The two WriteLine
    /// overloads that take an event type first compare it with Level, and one of them can also
    /// append a byte buffer as lines of hex.
    /// </summary>
    public class XTrace
    {
        /// <summary>
        /// The default, Information, lets Critical, Error, Warning and Information through the
        /// event-type WriteLine overloads and drops Verbose.
        /// </summary>
        static TraceEventType _level = TraceEventType.Information;

        /// <summary>
        /// The class has only static members, so the private constructor keeps it from being
        /// instantiated.
        /// </summary>
        private XTrace()
        {
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether Flush should be called on the
        //     Listeners after every write.
        //
        // Returns:
        //     true if Flush should be called on Listeners after every write; otherwise,
        //     false.
        public static bool AutoFlush { get { return XTraceInternal.AutoFlush; } set { XTraceInternal.AutoFlush = value; } }
        //
        // Summary:
        //     Gets or sets the indent level.
        //
        // Returns:
        //     The indent level. The default is zero.
        public static int IndentLevel { get { return XTraceInternal.IndentLevel; } set { XTraceInternal.IndentLevel = value; } }
        //
        // Summary:
        //     Gets or sets the number of spaces in an identation.
        //
        // Returns:
        //     The number of spaces in an indent. The default is four.
        public static int IndentSize { get { return XTraceInternal.IndentSize; } set { XTraceInternal.IndentSize = value; } }
        //
        // Summary:
        //     Gets the listeners in the Listeners collection.
        //
        // Returns:
        //     A XTraceListenerCollection of the listeners.
        public static XTraceListenerCollection Listeners { get { return XTraceInternal.Listeners; } }
        //
        // Summary:
        //     Gets or sets a value indicating whether a global lock should be used when
        //     writing to the Listeners.
        //
        // Returns:
        //     true to used a global lock; otherwise, false.
        public static bool UseGlobalLock { get { return XTraceInternal.UseGlobalLock; } set { XTraceInternal.UseGlobalLock = value; } }

        /// <summary>
        /// TraceEventType values grow as severity falls (Critical 1, Error 2, Warning 4,
        /// Information 8, Verbose 16), so a larger Level admits more events. The activity types sit
        /// higher (Start 256, Stop 512, Transfer 4096) and pass only when Level is at least their
        /// value, which even Verbose is not. In this class only the WriteLine overloads that take
        /// an event type read Level.
        /// </summary>
        public static TraceEventType Level { get { return _level; } set { _level = value; } }
        //
        // Summary:
        //     Checks for a condition; if the condition is false, outputs a message and
        //     displays a message box that shows the call stack.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, a message
        //     is not sent and the message box is not displayed.
        public static void Assert(bool condition)
        {
            XTraceInternal.Assert(condition);
        }
        //
        // Summary:
        //     Checks for a condition; if the condition is false, outputs a message and
        //     displays a message box that shows the call stack.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, the specified
        //     message is not sent and the message box is not displayed.
        //
        //   message:
        //     The message to send to the Listeners.
        public static void Assert(bool condition, string message)
        {
            XTraceInternal.Assert(condition, message);
        }
        //
        // Summary:
        //     Checks for a condition; if the condition is false, outputs two strings and
        //     displays a message box that shows the call stack.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, the specified
        //     messages are not sent and the message box is not displayed.
        //
        //   message:
        //     The message to send to the Listeners.
        //
        //   detailMessage:
        //     The detailed message to send to the Listeners.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     message or detailMessage does not exist.
        public static void Assert(bool condition, string message, string detailMessage)
        {
            XTraceInternal.Assert(condition, message, detailMessage);
        }
        //
        // Summary:
        //     Flushes the output buffer, and then closes the Listeners.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Close()
        {
            XTraceInternal.Close();
        }
        //
        // Summary:
        //     Emits the specified error message.
        //
        // Parameters:
        //   message:
        //     A message to emit.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Fail(string message)
        {
            XTraceInternal.Fail(message);
        }
        //
        // Summary:
        //     Emits an error message and a detailed error message.
        //
        // Parameters:
        //   message:
        //     A message to emit.
        //
        //   detailMessage:
        //     A detailed message to emit.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        //
        //   System.ArgumentNullException:
        //     message or detailMessage does not exist.
        public static void Fail(string message, string detailMessage)
        {
            XTraceInternal.Fail(message, detailMessage);
        }
        //
        // Summary:
        //     Flushes the output buffer and causes buffered data to write to the Listeners.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Flush()
        {
            XTraceInternal.Flush();
        }
        //
        // Summary:
        //     Increases the current IndentLevel by one.
        public static void Indent()
        {
            XTraceInternal.Indent();
        }
        //
        // Summary:
        //     Emits an error message to the Listeners.
        //
        // Parameters:
        //   message:
        //     A message to write
        public static void TraceError(string message)
        {
            // The TraceError, TraceInformation and TraceWarning wrappers always pass event id 0
            // and hand the event type on without checking Level here.
            XTraceInternal.TraceEvent(TraceEventType.Error, 0, message, null);
        }
        //
        // Summary:
        //     Emits an error message to the Listeners.
        //
        // Parameters:
        //   format:
        //     A format string for the message to write.
        //
        //   args:
        //     The values to format.
        public static void TraceError(string format, params object[] args)
        {
            XTraceInternal.TraceEvent(TraceEventType.Error, 0, format, args);
        }
        //
        // Summary:
        //     Emits an informational message to the Listeners.
        //
        // Parameters:
        //   message:
        //     A message to write.
        public static void TraceInformation(string message)
        {
            XTraceInternal.TraceEvent(TraceEventType.Information, 0, message, null);
        }
        //
        // Summary:
        //     Emits an informational message to the Listeners.
        //
        // Parameters:
        //   format:
        //     A format string for the message to write.
        //
        //   args:
        //     The values to format.
        public static void TraceInformation(string format, params object[] args)
        {
            XTraceInternal.TraceEvent(TraceEventType.Information, 0, format, args);
        }
        //
        // Summary:
        //     Emits a warning message to the Listeners.
        //
        // Parameters:
        //   message:
        //     A message to write.
        public static void TraceWarning(string message)
        {
            XTraceInternal.TraceEvent(TraceEventType.Warning, 0, message, null);
        }
        //
        // Summary:
        //     Emits a warning message to the Listeners.
        //
        // Parameters:
        //   format:
        //     A format string for the message to write.
        //
        //   args:
        //     The values to format.
        public static void TraceWarning(string format, params object[] args)
        {
            XTraceInternal.TraceEvent(TraceEventType.Warning, 0, format, args);
        }
        //
        // Summary:
        //     Decreases the current IndentLevel by one.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     The indent level is less than zero.
        public static void Unindent()
        {
            XTraceInternal.Unindent();
        }
        //
        // Summary:
        //     Writes the value of the object's System.Object.ToString() method to the
        //     listeners in the Listeners collection.
        //
        // Parameters:
        //   value:
        //     An System.Object whose fully qualified class name you want to write.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Write(object value)
        {
            XTraceInternal.Write(value);
        }
        //
        // Summary:
        //     Writes a message to the listeners in the Listeners collection.
        //
        // Parameters:
        //   message:
        //     A message to write.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Write(string message)
        {
            XTraceInternal.Write(message);
        }
        //
        // Summary:
        //     Writes a category name and the value of the object's System.Object.ToString()
        //     method to the listeners in the Listeners collection.
        //
        // Parameters:
        //   value:
        //     An System.Object whose name you want to write.
        //
        //   category:
        //     A category name used to organize the output.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Write(object value, string category)
        {
            XTraceInternal.Write(value, category);
        }
        //
        // Summary:
        //     Writes a category name and a message to the listeners in the Listeners
        //     collection.
        //
        // Parameters:
        //   message:
        //     A message to write.
        //
        //   category:
        //     A category name used to organize the output.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void Write(string message, string category)
        {
            XTraceInternal.Write(message, category);
        }
        /// <summary>
        /// Writes message followed by the bytes from buffer[offset] to buffer[offset + count - 1]
        /// as hex, 36 bytes per line, when eventType passes Level.
        /// </summary>
        public static void WriteLine(TraceEventCache eventCache, object source, TraceEventType eventType, int id, string message, string category, byte[] buffer, int offset, int count)
        {
            // Filtering before building the text means dropped events never pay for the hex
            // formatting.
            if (eventType <= _level)
            {
                // A null message starts an empty builder, so only the hex lines are written.
                StringBuilder builder = new StringBuilder(message);
                // Each pass formats one line of up to 36 bytes; a count of 80 gives lines of 36,
                // 36 and 8 bytes. A count of 0 or less skips the loop and writes the message
                // alone.
                for (int i = 0; i < count; i += 36)
                {
                    // Every byte line starts on a new line after a tab, so the dump sits indented
                    // under the message.
                    builder.Append("\r\n\t");
                    // Math.Min trims the last line to the bytes that remain. BitConverter
                    // separates bytes with dashes, which become spaces, so a full line is 36 * 3 -
                    // 1 = 107 characters. A null buffer, or a range past its end, throws here from
                    // BitConverter.
                    string data = BitConverter.ToString(buffer, offset + i, Math.Min(36, count - i)).Replace("-", " ");
                    builder.Append(data);
                }
                XTraceInternal.WriteLine(eventCache, source, eventType, id, builder.ToString(), category);
            }
        }
        //
        // Summary:
        //     Writes the value of the object's System.Object.ToString() method to the
        //     listeners in the Listeners collection if a condition is true.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, the value
        //     of value parameter is written.
        //
        //   value:
        //     An System.Object whose name you want to write.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void WriteIf(bool condition, object value)
        {
            XTraceInternal.WriteIf(condition, value);
        }
        //
        // Summary:
        //     Writes a message to the listeners in the Listeners collection if a
        //     condition is true.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, the message
        //     is written.
        //
        //   message:
        //     A message to write.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void WriteIf(bool condition, string message)
        {
            XTraceInternal.WriteIf(condition, message);
        }
        //
        // Summary:
        //     Writes a category name and the value of the object's System.Object.ToString()
        //     method to the listeners in the Listeners collection if a condition is true.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, the category
        //     name and value are written.
        //
        //   value:
        //     An System.Object whose name you want to write.
        //
        //   category:
        //     A category name used to organize the output.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void WriteIf(bool condition, object value, string category)
        {
            XTraceInternal.WriteIf(condition, value, category);
        }
        //
        // Summary:
        //     Writes a category name and a message to the listeners in the Listeners
        //     collection if a condition is true.
        //
        // Parameters:
        //   condition:
        //     The conditional expression to evaluate. If the condition is true, the category
        //     name and message are written.
        //
        //   message:
        //     A message to write.
        //
        //   category:
        //     A category name used to organize the output.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void WriteIf(bool condition, string message, string category)
        {
            XTraceInternal.WriteIf(condition, message, category);
        }
        //
        // Summary:
        //     Writes the value of the object's System.Object.ToString() method to the
        //     listeners in the Listeners collection, followed by a line terminator.
        //
        // Parameters:
        //   value:
        //     A System.Object whose fully qualified class name you want to write.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void WriteLine(object value)
        {
            XTraceInternal.WriteLine(value);
        }
        //
        // Summary:
        //     Writes a message with its category to the Listeners, followed by a line
        //     terminator, if the event type is within the current Level.
        //
        // Parameters:
        //   value:
        //     The message to write.
        //
        //   category:
        //     A category name used to organize the output.
        //
        // Exceptions:
        //   System.ObjectDisposedException:
        //     A trace listener is accessed after it is disposed.
        public static void WriteLine(TraceEventCache eventCache, object source, TraceEventType eventType, int id, string value, string category)
        {
            // Uses the same comparison as the hex overload; Level shows which event types it
            // admits.
            if (eventType <= _level)
                XTraceInternal.WriteLine(eventCache, source, eventType, id, value, category);
        }
    }
}
