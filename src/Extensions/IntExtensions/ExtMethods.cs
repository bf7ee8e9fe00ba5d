using System;

namespace Lanvitec.Core.Extensions.IntExtensions
{
    /// <summary>
    /// Guard helpers for int, with the same exceptions as the double guards.
    /// </summary>
    public static class ExtMethods
    {
        private const string ErrorStringValueLessThanOrEqualToZero = "The value must not be less than or equal to 0.";
        private const string ErrorStringValueLessThanZero = "The value must not be less than 0.";
        private const string ErrorStringValueZero = "The value must not be 0.";

        /// <summary>
        /// Throws an exception if the value is less than zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanZero(this int value, string name)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueLessThanZero);
        }

        /// <summary>
        /// Throws an exception if the value is less than or equal to zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualToZero(this int value, string name)
        {
            if (value <= 0)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueLessThanOrEqualToZero);
        }

        /// <summary>
        /// Throws an exception if the value is zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfZero(this int value, string name)
        {
            if (value == 0)
                throw new ArgumentException(ErrorStringValueZero, name);
        }
    }
}
