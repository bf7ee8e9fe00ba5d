using System.Text;

namespace Lanvitec.Core.Extensions.DoubleArrayExtensions
{
    /// <summary>
    /// Joins double arrays into text.
    /// </summary>
    public static class ExtMethods
    {
        #region ToDelimitedString Method

        /// <summary>
        /// Converts the values of this array to a delimited string representation.
        /// </summary>
        /// <param name="value">The array of values to convert.</param>
        /// <param name="separator">The separator between the values.</param>
        /// <returns></returns>
        public static string ToDelimitedString(this double[] value, char separator)
        {
            StringBuilder builder = new StringBuilder();

            for (int index = 0; index < value.Length; index++)
            {
                // Each value is formatted by StringBuilder.Append, so it uses the current culture.
                // The comma decimal separator in some cultures can then collide with a comma
                // separator.
                builder.Append(value[index]);

                // A separator goes only between values, never after the last. An empty array gives
                // an empty string.
                if (index < (value.Length - 1))
                    builder.Append(separator);
            }

            return builder.ToString();
        }

        #endregion ToDelimitedString Method
    }
}
