using System;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// An object identifier in dotted form, such as "2.5.29.19".
	/// </summary>
	internal class ObjectIdentifier
	{
		private readonly string _value;

		/// <summary>
		/// Initializes a new instance of the ObjectIdentifier class.
		/// </summary>
		/// <param name="value">The dotted identifier.</param>
		public ObjectIdentifier(string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			string[] arcs = value.Split('.');
			if (arcs.Length < 2 || arcs[0].Length != 1 || arcs[0][0] > '2')
			{
				throw new ArgumentException("Invalid object identifier.", nameof(value));
			}

			foreach (string arc in arcs)
			{
				if (arc.Length == 0)
				{
					throw new ArgumentException("Invalid object identifier.", nameof(value));
				}

				foreach (char c in arc)
				{
					if (c < '0' || c > '9')
					{
						throw new ArgumentException("Invalid object identifier.", nameof(value));
					}
				}
			}

			_value = value;
		}

		/// <summary>
		/// Gets the dotted identifier.
		/// </summary>
		public string Value
		{
			get { return _value; }
		}
	}
}
