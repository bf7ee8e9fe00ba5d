using System;

namespace Lanvitec.Core.Extensions.DateTimeExtensions
{
    public static class ExtMethods
    {
        #region IsToday Method

        /// <summary>
        /// Determines if the date is today.
        /// </summary>
        /// <param name="date">Date to test.</param>
        /// <returns></returns>
        public static bool IsToday(this DateTime date)
        {
            return date.Date == DateTime.Today;
        }

        #endregion IsToday Method
    }
}
