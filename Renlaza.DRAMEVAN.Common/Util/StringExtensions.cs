namespace Renlaza.DRAMEVAN.Common.Util
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Conversion of the gateway's text fields.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Converts the text to T; enums by name or number. Null, empty or unparsable text gives the default.
        /// </summary>
        public static T Parse<T>(this string value, T defaultValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            try
            {
                if (typeof(T).IsEnum)
                {
                    var parsed = Enum.Parse(typeof(T), value.Trim(), true);
                    return Enum.IsDefined(typeof(T), parsed) ? (T)parsed : defaultValue;
                }

                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value.Trim());
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
