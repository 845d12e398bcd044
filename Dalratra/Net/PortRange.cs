/*
 * Holds an inclusive port range within 1..65535 and binds sockets to a free port in it, using a
 * cursor that persists between calls. Bind takes ports from NextPort until one binds or the
 * starting port comes round again. Any SocketException other than address-in-use is rethrown
 * wrapped in ProxySocketException.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Security;

namespace Dalratra.Net
{
	internal class PortRange
	{
		public static readonly PortRange Any = new PortRange();
		private int _current;
		private readonly int _max;
		private readonly int _min;



		private PortRange()
		{
			// NOP
		}

		public PortRange(int port) : this(port, port)
		{
			// NOP
		}

		public PortRange(int portMin, int portMax)
		{
			if ((portMin < 1) || (portMin > 65535))
			{
				throw new ArgumentOutOfRangeException("portMin", portMin, "Port is out of range of valid values.");
			}

			if ((portMax < 1) || (portMax > 65535))
			{
				throw new ArgumentOutOfRangeException("portMax", portMax, "Port is out of range of valid values.");
			}

			if (portMin > portMax)
			{
				throw new ArgumentException("Invalid port bounds.", "portMin");
			}

			_min = portMin;
			_max = portMax;
			_current = _min;
		}



		internal void Bind(Socket socket, IPAddress address)
		{
			var port = NextPort();
			var availablePort = port;

			// For example, range 1000-1002 with the cursor at 1000 tries 1000, 1001 and 1002;
			// NextPort then gives 1000 again and the loop ends, so each port is tried once.
			do
			{
				var endPoint = new IPEndPoint(address, availablePort);

				try
				{
					socket.Bind(endPoint);
					return;
				}
				catch (SocketException e)
				{
					// Only "address already in use" moves on to the next port.
					if (e.ErrorCode != (int)SocketError.AddressAlreadyInUse)
					{
						throw new ProxySocketException(e);
					}
				}

				availablePort = NextPort();
			} while (availablePort != port);

			throw new ProxySocketException("The specified port range doesn't contain any free ports.", ProxySocketExceptionStatus.ConnectionFailed);
		}

		private int NextPort()
		{
			var portAvailable = _current;

			// A single-port range never advances, so Bind's loop gets the same port back and stops
			// after one attempt.
			if (_min == _max)
			{
				return _current;
			}

			if (_current == _max)
			{
				_current = _min;
			}
			else
			{
				_current++;
			}

			return portAvailable;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			if (_current == -1)
			{
				return "any";
			}

			if (_min == _max)
			{
				return _min.ToString(CultureInfo.InvariantCulture);
			}
			
			return string.Format(CultureInfo.InvariantCulture, "{0}-{1}", _min, _max);
		}
	}
}
