using System;

using Lanvitec.Core.Extensions.GenericExtensions;

namespace Lanvitec.Core.Extensions.StringExtensions
{
    /// <summary>
    /// Test and guard helpers for string.
    /// </summary>
    public static class ExtMethods
    {
        private const string ErrorStringValueEmpty = "The value must not be empty.";

        /// <summary>
        /// Determines if the string holds any text; null and "" do not.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <returns></returns>
        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Throws an exception if the string is null or empty.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfNullOrEmpty(this string value, string name)
        {
            value.ThrowIfNull(name);
            if (value.Length == 0)
                throw new ArgumentException(ErrorStringValueEmpty, name);
        }
    }
}
