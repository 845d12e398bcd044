/*
 * Carries the verify data of a Finished message, either supplied for sending or copied from
 * received bytes after the 4-byte header. CopyTo writes the data after the header that the base
 * writes, and Length counts both parts.
 */
namespace Dalratra.Net
{
	using System;

	#region finished

	/// <content>
	/// Handshake Finished message
	/// </content>
	internal class HshkFinished : FrgHandshake
	{
		#region fields

		private readonly byte[] _verifyData;

		#endregion

		#region constructors

		public HshkFinished(byte[] verifyData) : base(HshkMessageType.Finished)
		{
			this._verifyData = verifyData;
		}

		public HshkFinished(byte[] buffer, int offset, int length) : base(HshkMessageType.Finished)
		{
			// At least one byte of verify data must follow the 4-byte header.
			if (length < 5) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, "Invalid Finished verify data.");
			}

			this._verifyData = new byte[length - 4];
			Array.Copy(buffer, offset + 4, this._verifyData, 0, length - 4);
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);
			this._verifyData.CopyTo(array, index + 4);
		}

		#endregion

		#region properties

		public override int Length
		{
			get { return 4 + this._verifyData.Length; }
		}

		public byte[] VerifyData
		{
			get { return this._verifyData; }
		}

		#endregion
	}

	#endregion
}
