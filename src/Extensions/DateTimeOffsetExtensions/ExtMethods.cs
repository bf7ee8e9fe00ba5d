using System;

using Lanvitec.Core.Extensions.DateTimeExtensions;

namespace Lanvitec.Core.Extensions.DateTimeOffsetExtensions
{
    public static class ExtMethods
    {
        #region IsToday Method

        /// <summary>
        /// Determines if the date is today.
        /// </summary>
        /// <param name="offset">Date to test.</param>
        /// <returns></returns>
        public static bool IsToday(this DateTimeOffset offset)
        {
            // Only the offset's own calendar date is compared, not the date converted to local
            // time.
            return offset.Date.IsToday();
        }

        #endregion IsToday Method
    }
}
