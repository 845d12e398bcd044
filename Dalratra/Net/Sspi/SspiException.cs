/*
 * Carries an SSPI failure status as the ExternalException error code, together with a message.
 * Serialization only checks info for null and defers to the base class, so no state beyond the
 * base's is stored.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Security.Principal;

namespace Dalratra.Net.Sspi
{
	[Serializable]
	public class SspiException : ExternalException
	{
		internal SspiException(string message, int errorCode) : base(message, errorCode)
		{
			// NOP
		}

		protected SspiException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
		}



		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			base.GetObjectData(info, context);
		}
	}
}
