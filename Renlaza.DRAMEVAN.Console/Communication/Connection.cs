/*
 * Wraps one open gateway stream and keeps reading from it asynchronously, passing each chunk of
 * received bytes to the console module's reader. Initialize sizes the shared input buffer, wraps
 * the stream for synchronized access and starts the first read. After that, each completed read
 * hands its bytes to the reader and then starts the next read, so only one read is outstanding at
 * a time. A zero-byte read, a failure or Close ends the loop and reports the session as
 * disconnected.
 */
using System;
using System.IO;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;
using Renlaza.DRAMEVAN.Console.Modules;
using Dalratra.Net;

namespace Renlaza.DRAMEVAN.Console.Communication
{
    internal class Connection : IConnection
    {
        #region Members

        /// <summary>
        /// Reused by every read; only the first `read` bytes passed to ProcessMessage are valid for
        /// the current chunk.
        /// </summary>
        private byte[] inputBuffer;
        /// <summary>
        /// A single delegate shared by every connection; the instance travels in the read's
        /// AsyncState, which is why OnReadData is static.
        /// </summary>
        private static AsyncCallback ReadCallback = new AsyncCallback(OnReadData);
        private ProxyClient InternalClient;
        private Stream InternalStream;

        #endregion

        #region Properties

        /// <summary>Console module.</summary>
        public static IConsoleFactory ConsoleModule
        {
            get { return ConsoleFactory.Instance; }
        }

        /// <summary>Input buffer size.</summary>
        public int InputBufferSize
        {
            get
            {
                if (inputBuffer == null)
                {
                    return 0;
                }

                return inputBuffer.Length;
            }
            set
            {
                // The buffer only grows: with 4096 bytes, setting 1024 keeps 4096, while setting
                // 8192 allocates a fresh, empty array.
                if (inputBuffer == null || inputBuffer.Length < value)
                {
                    inputBuffer = new byte[value];
                }
            }
        }

        /// <summary>Connection stream.</summary>
        public Stream Stream
        {
            get { return InternalStream; }
        }

        #endregion

        #region Constructors

        public Connection(ProxyClient client, Stream stream)
        {
            InternalClient = client;
            InternalStream = stream;
        }

        #endregion

        #region Interface implementations

        public void AsyncReadMessage()
        {
            // If the stream is gone or unreadable, no read is started and the read loop stops
            // without notice.
            if (InternalStream != null && InternalStream.CanRead)
            {
                InternalStream.BeginRead(inputBuffer, 0, inputBuffer.Length, ReadCallback, this);
            }
        }

        /// <summary>Close connection.</summary>
        public void Close()
        {
            try
            {
                // The client is closed before the stream; DisposeClient also tells the reader the
                // session ended.
                DisposeClient();
                DisposeStream();
            }
            catch (Exception ex)
            {
                // Failures during close are reported but never rethrown to the caller.
                Common.Util.ExceptionHandler.HandleException(ex, Common.Util.PolicyType.Presentation, true);
            }
        }

        public void Flush()
        {
            try
            {
                if (InternalStream != null)
                {
                    InternalStream.Flush();
                }
            }
            catch (Exception ex)
            {
                // A failed flush closes the whole connection through OnException.
                OnException(ex);
            }
        }

        #region Connector Events

        public void Initialize(int bufferSize)
        {
            // The buffer must be sized first, because AsyncReadMessage passes inputBuffer to
            // BeginRead.
            InputBufferSize = bufferSize;
            // From here on the Stream property returns the synchronized wrapper, so any cast to
            // the concrete stream type must happen before Initialize.
            InternalStream = Stream.Synchronized(InternalStream);
            AsyncReadMessage();
        }

        public void OnException(Exception ex)
        {
            Common.Util.ExceptionHandler.HandleException(ex, Common.Util.PolicyType.Presentation, true);
            Close();
        }

        #endregion

        #endregion

        #region Private methods

        private static void OnReadData(IAsyncResult ar)
        {
            Connection connection = null;

            try
            {
                connection = (Connection)ar.AsyncState;
                if (connection != null)
                {
                    // EndRead rethrows any read failure, which the catch below turns into a close.
                    int read = connection.InternalStream.EndRead(ar);

                    if (read > 0)
                    {
                        ConsoleModule.Reader.ProcessMessage(connection, connection.inputBuffer, read);
                        // The next read starts only after this chunk is processed, so chunks reach
                        // the reader in order.
                        connection.AsyncReadMessage();
                    }
                    else
                    {
                        // A zero-byte read means the remote side closed the stream.
                        ConsoleModule.Reader.OnSessionDisconnected(connection);
                    }
                }
            }
            catch (Exception ex)
            {
                if (connection != null)
                {
                    connection.OnException(ex);
                }
            }
        }

        private void DisposeClient()
        {
            if (InternalClient != null)
            {
                InternalClient.Close();
                // Clearing the field makes a second Close skip the client close and the disconnect
                // notice.
                InternalClient = null;
                ConsoleModule.Reader.OnSessionDisconnected(this);
            }
        }

        private void DisposeStream()
        {
            if (InternalStream != null)
            {
                InternalStream.Dispose();
            }
        }

        #endregion
    }
}
