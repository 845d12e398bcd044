/*
 * Describes a native buffer array for SSPI calls: a version, the buffer count and a pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Dalratra.Net.Sspi
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct SecBufferDesc
	{
		private int _version;
		private int _count;
		private IntPtr _buffers;



		public SecBufferDesc(IntPtr buffer, int count)
		{
			_version = 0; //SECBUFFERS_VERSION 
			_count = count;
			_buffers = buffer;
		}
	}
}
