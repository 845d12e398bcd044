using System;
using System.Reflection;

namespace EvviNor
{
	/// <summary>
	/// Reports MethodInfo fields on a type that were left null.
	/// </summary>
	internal class MethodsValidator
	{
		/// <summary>
		///     Validates the specified dalratra delegates.
		/// </summary>
		public static string Validate(Type type)
		{
			var validator = string.Empty;

			// Only public fields are returned, and GetValue(null) assumes they are static.
			var delegates = type.GetFields();
			var i = 0;

			foreach (var d in delegates)
			{
				if (d.FieldType.Equals(typeof (MethodInfo)))
				{
					var o = d.GetValue(null) as MethodInfo;
					if (o == null)
					{
						validator += string.Format("Index: {0}, Name: {1} failed; \r\n", i, d.Name);
					}

					// The index counts MethodInfo fields only, so it skips fields of other types.
					i++;
				}
			}

			return validator;
		}
	}
}
