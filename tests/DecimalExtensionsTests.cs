/*
 * Tests TruncatePrecision, which drops digits beyond the given number of decimal places without
 * rounding.
 */
using System;
using Lanvitec.Core.Extensions.DecimalExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class DecimalExtensionsTests
    {
        [Fact]
        public void TruncatePrecisionCutsTowardZero()
        {
            Assert.Equal(1.23m, 1.239m.TruncatePrecision(2));
            // A negative value also moves toward zero, to -1.23 rather than down to -1.24.
            Assert.Equal(-1.23m, (-1.239m).TruncatePrecision(2));
            Assert.Equal(1m, 1.9m.TruncatePrecision(0));
        }

        [Fact]
        public void TruncatePrecisionRejectsANegativePrecision()
        {
            var ex = Assert.Throws<ArgumentOutOfRangeException>(() => 1.5m.TruncatePrecision(-1));
            // The exception names the precision parameter.
            Assert.Equal("precision", ex.ParamName);
        }
    }
}
