using System;

namespace Lanvitec.Core.Extensions.ObjectExtensions
{
    /// <summary>
    /// Conversion helpers for object.
    /// </summary>
    public static class ExtMethods
    {
        /// <summary>
        /// Converts the value to the type <typeparamref name="T"/>, for example "42" to 42.
        /// </summary>
        /// <typeparam name="T">The type to convert to.</typeparam>
        /// <param name="value">Value to convert.</param>
        /// <returns>The converted value.</returns>
        public static T ConvertTo<T>(this object value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
