using System;

namespace Lanvitec.Core.Extensions.DoubleExtensions
{
    /// <summary>
    /// Guard and test helpers for double. Every comparison follows IEEE rules, so NaN makes each
    /// ordered test false: the less-than, greater-than and range guards never throw for NaN, while
    /// ThrowIfNotZero always does.
    /// </summary>
    public static class ExtMethods
    {
        #region Constants

        /// <summary>
        /// Default messages used by the overloads that take no message argument; the text must
        /// match the comparison each guard uses.
        /// </summary>
        private const string ErrorStringValueLessThanMinumum = "The value must not be less than the minimum.";
        private const string ErrorStringValueLessThanOrEqualToMinumum = "The value must not be less than or equal to the minimum.";
        private const string ErrorStringValueLessThanOrEqualToZero = "The value must not be less than or equal to 0.";
        private const string ErrorStringValueLessThanZero = "The value must not be less than 0.";
        private const string ErrorStringValueMoreThanMaximum = "The value must not be greater than the maximum.";
        private const string ErrorStringValueMoreThanOrEqualToMaximum = "The value must not be greater than or equal to the maximum.";
        /// <summary>
        /// Used as the parameter name when the caller gives none, so the exception still reports
        /// which kind of value failed.
        /// </summary>
        private const string ErrorStringValueNameNotSpecified = "double";
        private const string ErrorStringValueNotZero = "The value must be 0.";
        private const string ErrorStringValueOutOfRange = "The value is out of range.";
        private const string ErrorStringValueZero = "The value must not be 0.";

        #endregion Constants

        #region ThrowIfLessThanZero Methods

        /// <summary>
        /// Throws an exception if the value is less than zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanZero(this double value, string name, string message)
        {
            // Negative zero compares equal to zero, so -0.0 passes this guard.
            if (value < 0)
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is less than zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanZero(this double value, string name)
        {
            // Same test as the overload above, with the default message.
            if (value < 0)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueLessThanZero);
        }

        /// <summary>
        /// Throws an exception if the value is less than zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanZero(this double value)
        {
            // With no name given, the exception reports the parameter as "double".
            if (value < 0)
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueLessThanZero);
        }

        #endregion ThrowIfLessThanZero Methods

        #region ThrowIfLessThanOrEqualToZero Methods

        /// <summary>
        /// Throws an exception if the value is less than or equal to zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualToZero(this double value, string name, string message)
        {
            // Zero and negative zero both throw here; positive infinity passes.
            if (value <= 0)
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is less than or equal to zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualToZero(this double value, string name)
        {
            if (value <= 0)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueLessThanOrEqualToZero);
        }

        /// <summary>
        /// Throws an exception if the value is less than or equal to zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualToZero(this double value)
        {
            if (value <= 0)
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueLessThanOrEqualToZero);
        }

        #endregion ThrowIfLessThanOrEqualToZero Methods

        #region ThrowIfZero Methods

        /// <summary>
        /// Throws an exception if the value is zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfZero(this double value, string name, string message)
        {
            // Exact equality, with no tolerance: a tiny result such as 1e-300 passes, and -0.0
            // throws.
            if (value == 0)
                throw new ArgumentException(message, name);
        }

        /// <summary>
        /// Throws an exception if the value is zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfZero(this double value, string name)
        {
            if (value == 0)
                throw new ArgumentException(ErrorStringValueZero, name);
        }

        /// <summary>
        /// Throws an exception if the value is zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfZero(this double value)
        {
            if (value == 0)
                throw new ArgumentException(ErrorStringValueZero, ErrorStringValueNameNotSpecified);
        }

        #endregion ThrowIfZero Methods

        #region ThrowIfNotZero Methods

        /// <summary>
        /// Throws an exception if the value is not zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfNotZero(this double value, string name, string message)
        {
            // Exact inequality, so a value that only rounds to zero, such as 0.1 + 0.2 - 0.3,
            // throws. NaN also throws.
            if (value != 0)
                throw new ArgumentException(message, name);
        }

        /// <summary>
        /// Throws an exception if the value is not zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfNotZero(this double value, string name)
        {
            if (value != 0)
                throw new ArgumentException(ErrorStringValueNotZero, name);
        }

        /// <summary>
        /// Throws an exception if the value is not zero.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowIfNotZero(this double value)
        {
            if (value != 0)
                throw new ArgumentException(ErrorStringValueNotZero, ErrorStringValueNameNotSpecified);
        }

        #endregion ThrowIfNotZero Methods

        #region ThrowIfLessThan Methods

        /// <summary>
        /// Throws an exception if the value is less than the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThan(this double value, double targetValue, string name, string message)
        {
            // The bound itself is allowed: a value equal to targetValue passes.
            if (value < targetValue)
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is less than the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThan(this double value, double targetValue, string name)
        {
            if (value < targetValue)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueLessThanMinumum);
        }

        /// <summary>
        /// Throws an exception if the value is less than the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThan(this double value, double targetValue)
        {
            if (value < targetValue)
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueLessThanMinumum);
        }

        #endregion ThrowIfLessThan Methods

        #region ThrowIfLessThanOrEqualTo Methods

        /// <summary>
        /// Throws an exception if the value is less than or equal to the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualTo(this double value, double targetValue, string name, string message)
        {
            // The bound itself is rejected: a value equal to targetValue throws.
            if (value <= targetValue)
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is less than or equal to the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualTo(this double value, double targetValue, string name)
        {
            if (value <= targetValue)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueLessThanOrEqualToMinumum);
        }

        /// <summary>
        /// Throws an exception if the value is less than or equal to the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfLessThanOrEqualTo(this double value, double targetValue)
        {
            if (value <= targetValue)
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueLessThanOrEqualToMinumum);
        }

        #endregion ThrowIfLessThanOrEqualTo Methods

        #region ThrowIfGreaterThan Methods

        /// <summary>
        /// Throws an exception if the value is greater than the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfGreaterThan(this double value, double targetValue, string name, string message)
        {
            // The bound itself is allowed: a value equal to targetValue passes.
            if (value > targetValue)
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is greater than the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfGreaterThan(this double value, double targetValue, string name)
        {
            if (value > targetValue)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueMoreThanMaximum);
        }

        /// <summary>
        /// Throws an exception if the value is greater than the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfGreaterThan(this double value, double targetValue)
        {
            if (value > targetValue)
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueMoreThanMaximum);
        }

        #endregion ThrowIfGreaterThan Methods

        #region ThrowIfGreaterThanOrEqualTo Methods

        /// <summary>
        /// Throws an exception if the value is greater than or equal to the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfGreaterThanOrEqualTo(this double value, double targetValue, string name, string message)
        {
            // The bound itself is rejected: a value equal to targetValue throws.
            if (value >= targetValue)
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is greater than or equal to the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfGreaterThanOrEqualTo(this double value, double targetValue, string name)
        {
            if (value >= targetValue)
                throw new ArgumentOutOfRangeException(name, ErrorStringValueMoreThanOrEqualToMaximum);
        }

        /// <summary>
        /// Throws an exception if the value is greater than or equal to the specified target.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="targetValue">Value to test <paramref name="value"/> against.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfGreaterThanOrEqualTo(this double value, double targetValue)
        {
            if (value >= targetValue)
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueMoreThanOrEqualToMaximum);
        }

        #endregion ThrowIfGreaterThanOrEqualTo Methods

        #region ThrowIfNotBetween Methods

        /// <summary>
        /// Throws an exception if the value is not between the specified bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <param name="includeBounds">Indicates if the bounds should be included in the test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfNotBetween(this double value, double lowerBound, double upperBound,
            bool includeBounds, string name, string message)
        {
            // The bounds are not checked for order: if lowerBound is greater than upperBound, no
            // value is between them and this always throws.
            if (!value.IsBetween(lowerBound, upperBound, includeBounds))
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is not between the specified bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <param name="includeBounds">Indicates if the bounds should be included in the test.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfNotBetween(this double value, double lowerBound, double upperBound,
            bool includeBounds, string name)
        {
            if (!value.IsBetween(lowerBound, upperBound, includeBounds))
                throw new ArgumentOutOfRangeException(name, ErrorStringValueOutOfRange);
        }

        /// <summary>
        /// Throws an exception if the value is not between the specified bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <param name="message">Message of the exception to be thrown.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfNotBetween(this double value, double lowerBound, double upperBound,
            string name, string message)
        {
            // With no includeBounds argument, the bounds are excluded, so a value equal to either
            // bound throws.
            if (!value.IsBetween(lowerBound, upperBound))
                throw new ArgumentOutOfRangeException(name, message);
        }

        /// <summary>
        /// Throws an exception if the value is not between the specified bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <param name="name">Name of the parameter that <paramref name="value"/> was passed to.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfNotBetween(this double value, double lowerBound, double upperBound,
            string name)
        {
            // Excludes the bounds, the same as the overload above.
            if (!value.IsBetween(lowerBound, upperBound))
                throw new ArgumentOutOfRangeException(name, ErrorStringValueOutOfRange);
        }

        /// <summary>
        /// Throws an exception if the value is not between the specified bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <param name="includeBounds">Indicates if the bounds should be included in the test.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfNotBetween(this double value, double lowerBound, double upperBound,
            bool includeBounds)
        {
            if (!value.IsBetween(lowerBound, upperBound, includeBounds))
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueOutOfRange);
        }

        /// <summary>
        /// Throws an exception if the value is not between the specified bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void ThrowIfNotBetween(this double value, double lowerBound, double upperBound)
        {
            // Excludes the bounds, for example 5 with bounds 0 and 5 throws.
            if (!value.IsBetween(lowerBound, upperBound))
                throw new ArgumentOutOfRangeException(ErrorStringValueNameNotSpecified, ErrorStringValueOutOfRange);
        }

        #endregion ThrowIfNotBetween Methods

        #region IsEven Method

        /// <summary>
        /// Determines if the value is even.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <returns></returns>
        public static bool IsEven(this double value)
        {
            // The floating-point remainder keeps any fraction, so 2.5 % 2 is 0.5 and 2.5 is not
            // even. Infinity and NaN give NaN, which is also not even.
            return (value % 2 == 0);
        }

        #endregion IsEven Method

        #region IsOdd Method

        /// <summary>
        /// Determines if the value is odd.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <returns></returns>
        public static bool IsOdd(this double value)
        {
            // The remainder keeps the sign, so -3 % 2 is -1. A fraction, infinity or NaN leaves no
            // remainder of one, so 2.5, infinity and NaN are not odd.
            return (Math.Abs(value % 2) == 1);
        }

        #endregion IsOdd Method

        #region IsBetween Methods

        /// <summary>
        /// Determines if the value lies within the bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound (not inclusive).</param>
        /// <param name="upperBound">Upper bound (not inclusive).</param>
        /// <returns></returns>
        public static bool IsBetween(this double value, double lowerBound, double upperBound)
        {
            // The default excludes the bounds, so this is an open interval.
            return value.IsBetween(lowerBound, upperBound, false);
        }

        /// <summary>
        /// Determines if the value lies within the bounds.
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <param name="lowerBound">Lower bound.</param>
        /// <param name="upperBound">Upper bound.</param>
        /// <param name="includeBounds">Indicates if the bounds should be included in the test.</param>
        /// <returns></returns>
        public static bool IsBetween(this double value, double lowerBound, double upperBound, bool includeBounds)
        {
            // If lowerBound is greater than upperBound, this is false for every value. A NaN value
            // or NaN bound is also always false.
            return (includeBounds) ? (value >= lowerBound && value <= upperBound) : (value > lowerBound && value < upperBound);
        }

        #endregion IsBetween Methods
    }
}
