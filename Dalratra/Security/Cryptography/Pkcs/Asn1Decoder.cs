using System;
using System.Formats.Asn1;
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// Decodes BER and DER into a tree of IAsn1Node.
	/// </summary>
	internal static class Asn1Decoder
	{
		/// <summary>
		/// Decodes the element at the start of data into root.
		/// </summary>
		/// <param name="root">The node of the element.</param>
		/// <param name="data">The encoding.</param>
		public static void Decode(IAsn1Node root, byte[] data)
		{
			if (root == null)
			{
				throw new ArgumentNullException(nameof(root));
			}

			if (data == null)
			{
				throw new ArgumentNullException(nameof(data));
			}

			try
			{
				Decode(root, data, 0, data.Length, 0);
			}
			catch (AsnContentException e)
			{
				throw new CryptographicException("Invalid ASN.1 encoding.", e);
			}
		}

		/// <summary>
		/// Checks the type of an element.
		/// </summary>
		/// <param name="expected">The expected type.</param>
		/// <param name="actual">The element's type.</param>
		/// <param name="constructed">Whether the element is constructed.</param>
		public static void CheckType(Asn1Type expected, Asn1Type actual, bool constructed)
		{
			bool mustBeConstructed = expected == Asn1Type.Sequence || expected == Asn1Type.Set;
			if (expected != actual || constructed != mustBeConstructed)
			{
				throw new CryptographicException("Unexpected ASN.1 element: " + expected + " expected.");
			}
		}

		/// <summary>
		/// Decodes one element and returns its length.
		/// </summary>
		private static int Decode(IAsn1Node node, byte[] data, int offset, int count, int position)
		{
			Asn1Tag tag = AsnDecoder.ReadEncodedValue(new ReadOnlySpan<byte>(data, offset, count), AsnEncodingRules.BER, out int contentOffset, out int contentLength, out int length);
			node.Begin((Asn1Type)tag.TagValue, tag.IsConstructed, position);
			if (node is RawNode)
			{
				node.AppendData(data, offset, length);
			}
			else if (!tag.IsConstructed)
			{
				node.AppendData(data, offset + contentOffset, contentLength);
			}
			else
			{
				int index = 0;
				int end = offset + contentOffset + contentLength;
				for (int i = offset + contentOffset; i < end; index++)
				{
					Asn1Tag childTag = AsnDecoder.ReadEncodedValue(new ReadOnlySpan<byte>(data, i, end - i), AsnEncodingRules.BER, out _, out _, out int childLength);
					int childPosition = childTag.TagClass == TagClass.ContextSpecific ? (childTag.TagValue + 1) << 16 : index;
					IAsn1Node child = node.NewNode((Asn1Type)childTag.TagValue, childTag.IsConstructed, childPosition);
					if (child != null)
					{
						Decode(child, data, i, end - i, childPosition);
					}

					i += childLength;
				}
			}

			node.End();
			return length;
		}
	}
}
