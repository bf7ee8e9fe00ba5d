using System.Text;

namespace Lanvitec.Core.Extensions.DecimalArrayExtensions
{
    public static class ExtMethods
    {
        #region ToDelimitedString Method

        /// <summary>
        /// Converts the values of this array to a delimited string representation.
        /// </summary>
        /// <param name="value">The array of values to convert.</param>
        /// <param name="separator">The separator between the values.</param>
        /// <returns></returns>
        public static string ToDelimitedString(this decimal[] value, char separator)
        {
            StringBuilder builder = new StringBuilder();

            for (int index = 0; index < value.Length; index++)
            {
                // Each value is formatted by the current culture, as in the double version. An
                // empty array gives an empty string.
                builder.Append(value[index]);

                if (index < (value.Length - 1))
                    builder.Append(separator);
            }

            return builder.ToString();
        }

        #endregion ToDelimitedString Method
    }
}
