using System;
using System.Net.Sockets;
using System.Security;

namespace Dalratra.Net
{
	/// <summary>
	/// Provides data for socks events.
	/// </summary>
	[Serializable]
	public class CommandResponseEventArgs : EventArgs
	{
		private readonly string _command;
		private readonly string _response;



		/// <summary>
		/// Either value may be null, for example when there is no command.
		/// </summary>
		internal CommandResponseEventArgs(string command, string response)
		{
			_command = command;
			_response = response;
		}



		/// <summary>
		/// The command this event was caused by, if exists.
		/// </summary>
		public string Command
		{
			get
			{
				return _command;
			}
		}

		/// <summary>
		/// The response.
		/// </summary>
		public string Response
		{
			get
			{
				return _response;
			}
		}
	}
}
