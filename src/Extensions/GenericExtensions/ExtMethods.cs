using System;

namespace Lanvitec.Core.Extensions.GenericExtensions
{
    /// <summary>
    /// Guard helpers for values of any type.
    /// </summary>
    public static class ExtMethods
    {
        /// <summary>
        /// Throws an exception if the value is null.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public static void ThrowIfNull<T>(this T value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
