/*
 * Tests the double guards and tests mostly at their bounds. It checks which guards let a value
 * equal to the bound pass, and how ThrowIfNotBetween and IsBetween treat the ends with and without
 * the inclusive flag. It also checks the name and message a guard reports.
 */
using System;
using Lanvitec.Core.Extensions.DoubleExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class DoubleExtensionsTests
    {
        [Fact]
        public void ZeroGuardsTreatZeroAsTheirBound()
        {
            // Zero passes ThrowIfLessThanZero but fails ThrowIfLessThanOrEqualToZero. 1e-300
            // counts as non-zero, so no tolerance is applied.
            0.0.ThrowIfLessThanZero("x");
            Assert.Throws<ArgumentOutOfRangeException>(() => (-0.1).ThrowIfLessThanZero("x"));
            0.1.ThrowIfLessThanOrEqualToZero("x");
            Assert.Throws<ArgumentOutOfRangeException>(() => 0.0.ThrowIfLessThanOrEqualToZero("x"));
            1e-300.ThrowIfZero("x");
            Assert.Throws<ArgumentException>(() => 0.0.ThrowIfZero("x"));
            0.0.ThrowIfNotZero("x");
            Assert.Throws<ArgumentException>(() => 1e-300.ThrowIfNotZero("x"));
        }

        [Fact]
        public void ComparisonGuardsLetTheBoundPassOnlyWhenNotOrEqual()
        {
            // ThrowIfLessThan(5) lets 5 through, while the OrEqualTo form throws on it.
            // ThrowIfGreaterThan and its OrEqualTo form split the same way.
            5.0.ThrowIfLessThan(5, "x");
            Assert.Throws<ArgumentOutOfRangeException>(() => 5.0.ThrowIfLessThanOrEqualTo(5, "x"));
            5.0.ThrowIfGreaterThan(5, "x");
            Assert.Throws<ArgumentOutOfRangeException>(() => 5.0.ThrowIfGreaterThanOrEqualTo(5, "x"));
            Assert.Throws<ArgumentOutOfRangeException>(() => 4.9.ThrowIfLessThan(5, "x"));
            Assert.Throws<ArgumentOutOfRangeException>(() => 5.1.ThrowIfGreaterThan(5, "x"));
        }

        [Fact]
        public void NotBetweenExcludesTheBoundsUnlessTold()
        {
            // Without the flag the upper bound 5 counts as outside. With true it passes.
            Assert.Throws<ArgumentOutOfRangeException>(() => 5.0.ThrowIfNotBetween(0, 5, "x"));
            5.0.ThrowIfNotBetween(0, 5, true, "x");
            // The overloads without a name throw and pass just as the named ones do.
            2.5.ThrowIfNotBetween(0, 5);
            Assert.Throws<ArgumentOutOfRangeException>(() => 6.0.ThrowIfNotBetween(0, 5, true));
        }

        [Fact]
        public void GuardsReportTheNameAndMessageGiven()
        {
            var named = Assert.Throws<ArgumentOutOfRangeException>(() => (-1.0).ThrowIfLessThanZero("count", "too small"));
            var unnamed = Assert.Throws<ArgumentException>(() => 0.0.ThrowIfZero());

            Assert.Equal("count", named.ParamName);
            Assert.StartsWith("too small", named.Message);
            // When no name is given, the guard reports "double" as the parameter name.
            Assert.Equal("double", unnamed.ParamName);
        }

        [Fact]
        public void IsBetweenIsEvenAndIsOdd()
        {
            Assert.False(5.0.IsBetween(0, 5));
            Assert.True(5.0.IsBetween(0, 5, true));
            Assert.True(4.0.IsEven());
            // A fraction such as 2.5 is not even.
            Assert.False(2.5.IsEven());
            Assert.True(3.0.IsOdd());
            // NaN compares false with every bound, so it is not between them even when the bounds
            // are included.
            Assert.False(double.NaN.IsBetween(0, 5, true));
        }
    }
}
