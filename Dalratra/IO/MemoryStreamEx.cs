using System;
using System.IO;
using System.Text;

namespace Dalratra.IO
{
	/// <summary>
	/// Stream that can drop consumed bytes from its front and read raw bytes in place, with an
	/// optional encoding attached for callers.
	/// </summary>
	internal class MemoryStreamEx : MemoryStream
	{
		private Encoding _encoding;



		/// <summary>
		/// Initializes a new instance of the <see cref="MemoryStreamEx" /> class.
		/// </summary>
		public MemoryStreamEx()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MemoryStreamEx" /> class.
		/// </summary>
		/// <param name="encoding">The <see cref="Encoding"/>.</param>
		public MemoryStreamEx(Encoding encoding)
		{
			_encoding = encoding;
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			SetLength(0);
		}

		/// <summary>
		/// Gets the byte at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		public byte this[int index]
		{
            // Reads the internal buffer directly, so indexes past Length but within capacity
            // return stale bytes instead of throwing.
            get { return GetBuffer()[index]; }
		}

		/// <summary>
		/// Converts to bytes.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		public byte[] ToBytes(int offset, int count)
		{
			// Only the end is checked; a negative offset or count reaches Array.Copy or the array
			// allocation and fails there.
			if (offset + count > Length)
			{
				throw new ArgumentOutOfRangeException("offset");
			}

			var buffer = GetBuffer();
			var bytes = new byte[count];

			Array.Copy(buffer, offset, bytes, 0, count);

			return bytes;
		}

		/// <summary>
		/// Shrinks the left.
		/// </summary>
		/// <param name="count">The count.</param>
		public void TrimLeft(int count)
		{
			if ((count < 0) || (count > Length))
			{
				throw new ArgumentOutOfRangeException("count");
			}

			// Example: Length 10, count 4 leaves 6 bytes, copied from index 4 down to index 0.
			var length = (int) Length - count;

			if (length == 0)
			{
				SetLength(0);
			}
			else
			{
				var buffer = GetBuffer();

				// Array.Copy handles overlapping source and destination within the same array
				// correctly.
				Array.Copy(buffer, count, buffer, 0, length);

				SetLength(length);
			}
		}

		/// <summary>
		/// Gets or sets the encoding.
		/// </summary>
		/// <value>
		/// The encoding.
		/// </value>
		public Encoding Encoding
		{
			get
			{
				return _encoding;
			}
			set
			{
				_encoding = value;
			}
		}
	}
}
