using System;

using Lanvitec.Core.Extensions.IntExtensions;

namespace Lanvitec.Core.Extensions.DecimalExtensions
{
    public static class ExtMethods
    {
        #region Truncate Method

        /// <summary>
        /// Truncates the decimal value at a precision.
        /// </summary>
        /// <param name="value">Value to truncate.</param>
        /// <param name="precision">The precision at which to truncate <paramref name="value"/>.</param>
        /// <returns>A truncated version of <paramref name="value"/> per the <paramref name="precision"/>.</returns>
        public static decimal TruncatePrecision(this decimal value, int precision)
        {
            // A negative precision throws ArgumentOutOfRangeException before any arithmetic.
            precision.ThrowIfLessThanZero("precision");

            if (precision == 0)
                return Decimal.Truncate(value);

            // Math.Pow works in double, so very large precisions can overflow in the Convert or
            // the multiplication. For example, precision 2 gives 100, and 1.239 becomes 123.9,
            // then 123, then 1.23.
            decimal adjustment = Convert.ToDecimal(Math.Pow(10, precision));
            // Truncate cuts toward zero, so -1.239 at precision 2 becomes -1.23, not -1.24.
            return Decimal.Truncate(value * adjustment) / adjustment;
        }

        #endregion Truncate Method
    }
}
