/*
 * Checks by reflection that each public MethodInfo field of the type, read as static, is set. It
 * returns one line per null field, giving its index among MethodInfo fields, or an empty string.
 */
using System;
using System.Reflection;

namespace EvviNor
{
	internal class MethodsValidator
	{
		/// <summary>
		///     Validates the specified dalratra delegates.
		/// </summary>
		public static string Validate(Type type)
		{
			var failures = string.Empty;

			var fields = type.GetFields();
			var i = 0;

			foreach (var field in fields)
			{
				if (field.FieldType.Equals(typeof (MethodInfo)))
				{
					var method = field.GetValue(null) as MethodInfo;
					if (method == null)
					{
						failures += string.Format("Index: {0}, Name: {1} failed; \r\n", i, field.Name);
					}

					i++;
				}
			}

			return failures;
		}
	}
}
