using System;
using System.Net.Sockets;

namespace Dalratra.Net
{
    /// <summary>
    /// The exception thrown when a connection, directly or through a proxy, fails.
    /// </summary>
    public class ProxySocketException : Exception
    {
        private readonly ProxySocketExceptionStatus _status;

        internal ProxySocketException(SocketException innerException)
            : this(innerException, ProxySocketExceptionStatus.SocketError)
        {
        }

        internal ProxySocketException(SocketException innerException, ProxySocketExceptionStatus status)
            : this(innerException.Message, status, innerException)
        {
        }

        internal ProxySocketException(string message, ProxySocketExceptionStatus status)
            : this(message, status, null)
        {
        }

        internal ProxySocketException(string message, ProxySocketExceptionStatus status, Exception innerException)
            : base(message, innerException)
        {
            _status = status;
        }

        /// <summary>
        /// Gets the reason of the failure.
        /// </summary>
        public ProxySocketExceptionStatus Status
        {
            get { return _status; }
        }
    }
}
