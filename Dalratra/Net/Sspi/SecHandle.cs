using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Dalratra.Net.Sspi
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct SecHandle
	{
		/// <summary>
		/// Two pointer-sized fields to match the native handle layout, so the size differs between
		/// 32- and 64-bit processes.
		/// </summary>
		private IntPtr _handleHigh;
		private IntPtr _handleLow;



		/// <summary>
		/// A handle with both parts zero counts as unset.
		/// </summary>
		public bool IsZero
		{
			get
			{
				return _handleHigh == IntPtr.Zero && _handleLow == IntPtr.Zero;
			}
		}



		internal void SetToInvalid()
		{
			_handleHigh = IntPtr.Zero;
			_handleLow = IntPtr.Zero;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Formats as high:low, for diagnostics.
			return _handleHigh + ":" + _handleLow;
		}
	}
}
