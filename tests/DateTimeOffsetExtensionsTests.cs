/*
 * Checks that IsToday on a DateTimeOffset holds only for today's date.
 */
using System;
using Lanvitec.Core.Extensions.DateTimeOffsetExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class DateTimeOffsetExtensionsTests
    {
        [Fact]
        public void IsTodayComparesTheCalendarDate()
        {
            // Noon leaves twelve hours on either side, so a one-day shift lands on the
            // neighbouring date.
            var now = new DateTimeOffset(DateTime.Today.AddHours(12));

            Assert.True(now.IsToday());
            Assert.False(now.AddDays(-1).IsToday());
            Assert.False(now.AddDays(1).IsToday());
        }
    }
}
