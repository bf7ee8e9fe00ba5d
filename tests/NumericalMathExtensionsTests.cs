/*
 * Tests the numerical extensions, mostly on the small signed array {3, -5, 0, 2}. It covers sums
 * and squares, trigonometry and logarithms, signed minimum and maximum, sign counts, mean and
 * variance, and primality. It also covers sign and clamping with a tolerance, interpolation and
 * percentages.
 */
using System;
using Lanvitec.Core.Extensions.NumericalMathExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class NumericalMathExtensionsTests
    {
        /// <summary>
        /// These values sum to 0, their magnitudes sum to 10, and their squares sum to 9+25+0+4 =
        /// 38.
        /// </summary>
        private static readonly int[] Values = { 3, -5, 0, 2 };

        [Fact]
        public void SumsAddValuesMagnitudesAndSquares()
        {
            Assert.Equal(5, (-5).Abs());
            Assert.Equal(0, Values.Sum());
            Assert.Equal(10, Values.AbsSum());
            // Three magnitudes of 20000 sum to 60000, which does not fit in a short, so the total
            // comes back as a wider type.
            Assert.Equal(60000, new short[] { 20000, -20000, 20000 }.AbsSum());
            Assert.Equal(38, Values.SumOfSquares());
            Assert.Equal(6.25, 2.5.Squared());
            Assert.Equal(3.0, 9.Sqrt());
        }

        [Fact]
        public void TrigAndLogFollowMath()
        {
            Assert.Equal(1.0, (Math.PI / 2).Sin(), 12);
            Assert.Equal(1.0, 0.Cos());
            Assert.Equal(1.0, Math.E.Log(), 12);
            Assert.Equal(3.0, 8.LogBase(2), 12);
            Assert.Equal(Math.E, 1.Exp(), 12);
        }

        [Fact]
        public void MinAndMaxKeepTheSignedItem()
        {
            Assert.Equal(-5, Values.MinValue());
            Assert.Equal(3, Values.MaxValue());
            // MinAbs and MaxAbs compare magnitudes but return the item with its sign, so the
            // largest is -5.
            Assert.Equal(0, Values.MinAbsValue());
            Assert.Equal(-5, Values.MaxAbsValue());
            // An empty array throws IndexOutOfRangeException rather than giving a default.
            Assert.Throws<IndexOutOfRangeException>(() => new int[0].MinValue());
        }

        [Fact]
        public void CountsSortBySign()
        {
            Assert.Equal(2, Values.CountPositives());
            Assert.Equal(1, Values.CountNegatives());
            // -0.0 counts as a zero; 1.0 and NaN do not.
            Assert.Equal(1, new[] { -0.0, 1.0, double.NaN }.CountZeros());
        }

        [Fact]
        public void MeanAndPopulationVariance()
        {
            Assert.Equal(2.0, new[] { 1, 2, 3 }.Mean());
            // Variance divides by the count, not count minus 1: the squared deviations 1, 0, 1 sum
            // to 2, and 2/3 is the result.
            Assert.Equal(2.0 / 3, ExtMethods.Variance(new[] { 1, 2, 3 }), 12);
            Assert.Equal(2.5, new[] { 1.0, 4.0 }.AverageDouble());
            // The mean of an empty int array is float NaN.
            Assert.True(float.IsNaN(new int[0].Average()));
        }

        [Fact]
        public void IsPrimeHandlesTwoOneAndOddComposites()
        {
            Assert.True(2.IsPrime());
            Assert.True(97.IsPrime());
            Assert.False(1.IsPrime());
            Assert.False(91.IsPrime());
            // 91 = 7 × 13 is an odd composite, and 4.0 as a double is not prime.
            Assert.False(4.0.IsPrime());
        }

        [Fact]
        public void SignWithToleranceCountsTheToleranceAsZero()
        {
            Assert.Equal(NumberSign.Negative, (-3).GetSign());
            // A tolerance of 2 makes the value 2 count as zero, while 3 lies above it. -0.2 lies
            // beyond a 0.1 tolerance, so its sign is negative.
            Assert.Equal(NumberSign.Zero, 2.GetSign(2));
            Assert.Equal(NumberSign.Positive, 3.GetSign(2));
            Assert.Equal(NumberSign.Negative, (-0.2).GetSign(0.1));
        }

        [Fact]
        public void ClampSnapsOnlyStrictlyWithinToleranceWhileApproxEqualsIncludesIt()
        {
            // 0.95 is 0.05 from 1, within 0.1, so it snaps to 1. 1.2 is 0.2 away and stays as it
            // is. 1.5 is exactly 0.5 away and does not snap, yet ApproxEquals counts that same
            // distance as equal.
            Assert.Equal(1.0, 0.95.Clamp(1, 0.1));
            Assert.Equal(1.2, 1.2.Clamp(1, 0.1));
            Assert.Equal(1.5, 1.5.Clamp(1, 0.5));
            Assert.True(1.5.ApproxEquals(1, 0.5));
            // The default tolerance is smaller than 0.001.
            Assert.False(1.0.ApproxEquals(1.001));
        }

        [Fact]
        public void InterpolationsMeetAtTheEndsAndMidpoint()
        {
            Assert.Equal(5.0, 0.0.LinearInterpolation(10, 0.5));
            // A factor of 2 extrapolates past the end, to 20.
            Assert.Equal(20.0, 0.0.LinearInterpolation(10, 2));
            // At the midpoint, cosine interpolation gives the same 5 as linear does. Cubic
            // interpolation at factor 1 reaches the end value.
            Assert.Equal(5.0, 0.0.CosineInterpolation(10, 0.5), 12);
            Assert.Equal(10.0, 0.0.CubicInterpolation(10, 1));
        }

        [Fact]
        public void PercentagesTruncateInIntegers()
        {
            // The int form truncates 33.33 to 33, while the double form keeps the fraction.
            // Dividing an int by zero throws DivideByZeroException.
            Assert.Equal(33, 1.PercentageOf(3));
            Assert.Equal(33.333, 1.PercentageDoubleOf(3), 3);
            Assert.Equal(25.0, 1.0.PercentageOf(4.0));
            Assert.Throws<DivideByZeroException>(() => 1.PercentageOf(0));
        }
    }
}
