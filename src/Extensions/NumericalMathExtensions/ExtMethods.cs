using System;

namespace Lanvitec.Core.Extensions.NumericalMathExtensions
{
    /// <summary>
    /// Contians static extension method for primitive types representing number related sutffs like Sign, 
    /// trigonometric functions, interpolation functions, statstics, mathematical functions and so on.
    /// </summary>
    public static class ExtMethods
    {
        # region Abs

        public static int Abs(this int value)
        {
            // Math.Abs throws OverflowException for int.MinValue, because there is no positive
            // counterpart.
            return Math.Abs(value);
        }

        public static short Abs(this short value)
        {
            // Math.Abs throws OverflowException for short.MinValue.
            return Math.Abs(value);
        }

        public static long Abs(this long value)
        {
            // Math.Abs throws OverflowException for long.MinValue.
            return Math.Abs(value);
        }

        public static decimal Abs(this decimal value)
        {
            return Math.Abs(value);
        }

        public static float Abs(this float value)
        {
            return Math.Abs(value);
        }

        public static double Abs(this double value)
        {
            return Math.Abs(value);
        }

        public static sbyte Abs(this sbyte value)
        {
            // Math.Abs throws OverflowException for sbyte.MinValue.
            return Math.Abs(value);
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The integer array to be calculated.</param>
        public static int AbsSum(this int[] array)
        {
            // The sum is int and wraps silently in an unchecked context. Math.Abs throws
            // OverflowException for int.MinValue.
            int sum = 0;

            foreach (int item in array)
                sum += item.Abs();

            return sum;
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The short integer array to be calculated.</param>
        public static int AbsSum(this short[] array)
        {
            int sum = 0;

            // The sum is widened to int, as in Sum, so a total above 32767 does not wrap.
            // Math.Abs throws for short.MinValue.
            foreach (short item in array)
                sum += item.Abs();

            return sum;
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The long integer array to be calculated.</param>
        public static long AbsSum(this long[] array)
        {
            long sum = 0;

            foreach (long item in array)
                sum += item.Abs();

            return sum;
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The decimal array to be calculated.</param>
        public static decimal AbsSum(this decimal[] array)
        {
            decimal sum = 0;

            foreach (decimal item in array)
                sum += item.Abs();

            return sum;
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The float array to be calculated.</param>
        public static float AbsSum(this float[] array)
        {
            float sum = 0;

            foreach (float item in array)
                sum += item.Abs();

            return sum;
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The double array to be calculated.</param>
        public static double AbsSum(this double[] array)
        {
            double sum = 0;

            foreach (double item in array)
                sum += item.Abs();

            return sum;
        }

        /// <summary>
        /// Calculates the sum of absolute values of an array.
        /// </summary>
        /// <returns>The sum of absoulte values.</returns>
        /// <param name="array">The signed byte array to be calculated.</param>
        public static int AbsSum(this sbyte[] array)
        {
            // The sum is widened to int, so sbyte totals do not wrap. Math.Abs throws for
            // sbyte.MinValue.
            int sum = 0;

            foreach (sbyte item in array)
                sum += item.Abs();

            return sum;
        }

        #endregion

        // The sum extensions

        # region Sum

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The integer array to be considered.</param>
        public static int Sum(this int[] array)
        {
            int sum = 0;

            foreach (int item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The short integer array to be considered.</param>
        public static int Sum(this short[] array)
        {
            // The result is widened to int, so [30000, 30000] gives 60000 instead of wrapping.
            int sum = 0;

            foreach (short item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The long integer array to be considered.</param>
        public static long Sum(this long[] array)
        {
            long sum = 0;

            foreach (long item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The decimal array to be considered.</param>
        public static decimal Sum(this decimal[] array)
        {
            decimal sum = 0;

            foreach (decimal item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The float array to be considered.</param>
        public static float Sum(this float[] array)
        {
            float sum = 0;

            foreach (float item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The double array to be considered.</param>
        public static double Sum(this double[] array)
        {
            double sum = 0;

            foreach (double item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The signed byte array to be considered.</param>
        public static int Sum(this sbyte[] array)
        {
            // The sbyte values are summed in int.
            int sum = 0;

            foreach (sbyte item in array)
                sum += item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of values in a given array.
        /// </summary>
        /// <returns>The sum of values in that array.</returns>
        /// <param name="array">The byte array to be considered.</param>
        public static int Sum(this byte[] array)
        {
            // The byte values are summed in int, so [200, 100] gives 300.
            int sum = 0;

            foreach (byte item in array)
                sum += item;

            return sum;
        }
        #endregion

        // The SumOfSquares extensions.

        #region SumOfSquares

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The integer array to be considered.</param>
        public static int SumOfSquares(this int[] array)
        {
            int sum = 0;

            // The square wraps in int once an element's magnitude exceeds 46340.
            foreach (int item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The short integer array to be considered.</param>
        public static int SumOfSquares(this short[] array)
        {
            int sum = 0;

            // The product is computed in int, so a single square cannot overflow.
            foreach (short item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The long integer array to be considered.</param>
        public static long SumOfSquares(this long[] array)
        {
            long sum = 0;

            // The square wraps in long once an element's magnitude exceeds about 3.04e9.
            foreach (long item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The decimal array to be considered.</param>
        public static decimal SumOfSquares(this decimal[] array)
        {
            decimal sum = 0;

            foreach (decimal item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The float array to be considered.</param>
        public static float SumOfSquares(this float[] array)
        {
            float sum = 0;

            foreach (float item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The double array to be considered.</param>
        public static double SumOfSquares(this double[] array)
        {
            double sum = 0;

            foreach (double item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The signed byte array to be considered.</param>
        public static int SumOfSquares(this sbyte[] array)
        {
            int sum = 0;

            foreach (sbyte item in array)
                sum += item * item;

            return sum;
        }

        /// <summary>
        /// Calculates the sum of squares of the values in a given array.
        /// </summary>
        /// <returns>The sum of squares of the values in that array.</returns>
        /// <param name="array">The byte array to be considered.</param>
        public static int SumOfSquares(this byte[] array)
        {
            int sum = 0;

            foreach (byte item in array)
                sum += item * item;

            return sum;
        }
        #endregion

        #region Sin

        public static double Sin(this int value)
        {
            return Math.Sin(value);
        }

        public static double Sin(this short value)
        {
            return Math.Sin(value);
        }

        public static double Sin(this long value)
        {
            return Math.Sin(value);
        }

        public static double Sin(this decimal value)
        {
            // The decimal is converted to double, so precision beyond double is lost.
            return Math.Sin((double)value);
        }

        public static double Sin(this double value)
        {
            return Math.Sin(value);
        }

        public static float Sin(this float value)
        {
            // Computed in double and then narrowed to float.
            return (float)Math.Sin(value);
        }

        public static double Sin(this sbyte value)
        {
            return Math.Sin(value);
        }

        public static double Sin(this byte value)
        {
            return Math.Sin(value);
        }
        #endregion

        #region Sinh

        public static double Sinh(this int value)
        {
            return Math.Sinh(value);
        }

        public static double Sinh(this short value)
        {
            return Math.Sinh(value);
        }

        public static double Sinh(this long value)
        {
            return Math.Sinh(value);
        }

        public static double Sinh(this decimal value)
        {
            return Math.Sinh((double)value);
        }

        public static double Sinh(this double value)
        {
            return Math.Sinh(value);
        }

        public static float Sinh(this float value)
        {
            return (float)Math.Sinh(value);
        }

        public static double Sinh(this sbyte value)
        {
            return Math.Sinh(value);
        }

        public static double Sinh(this byte value)
        {
            return Math.Sinh(value);
        }
        #endregion

        #region Cos

        public static double Cos(this int value)
        {
            return Math.Cos(value);
        }

        public static double Cos(this short value)
        {
            return Math.Cos(value);
        }

        public static double Cos(this long value)
        {
            return Math.Cos(value);
        }

        public static double Cos(this decimal value)
        {
            return Math.Cos((double)value);
        }

        public static double Cos(this double value)
        {
            return Math.Cos(value);
        }

        public static float Cos(this float value)
        {
            return (float)Math.Cos(value);
        }

        public static double Cos(this sbyte value)
        {
            return Math.Cos(value);
        }

        public static double Cos(this byte value)
        {
            return Math.Cos(value);
        }
        #endregion

        #region Cosh

        public static double Cosh(this int value)
        {
            return Math.Cosh(value);
        }

        public static double Cosh(this short value)
        {
            return Math.Cosh(value);
        }

        public static double Cosh(this long value)
        {
            return Math.Cosh(value);
        }

        public static double Cosh(this decimal value)
        {
            return Math.Cosh((double)value);
        }

        public static double Cosh(this double value)
        {
            return Math.Cosh(value);
        }

        public static float Cosh(this float value)
        {
            return (float)Math.Cosh(value);
        }

        public static double Cosh(this sbyte value)
        {
            return Math.Cosh(value);
        }

        public static double Cosh(this byte value)
        {
            return Math.Cosh(value);
        }
        #endregion

        #region Tan

        public static double Tan(this int value)
        {
            return Math.Tan(value);
        }

        public static double Tan(this short value)
        {
            return Math.Tan(value);
        }

        public static double Tan(this long value)
        {
            return Math.Tan(value);
        }

        public static double Tan(this decimal value)
        {
            return Math.Tan((double)value);
        }

        public static double Tan(this double value)
        {
            return Math.Tan(value);
        }

        public static float Tan(this float value)
        {
            return (float)Math.Tan(value);
        }

        public static double Tan(this sbyte value)
        {
            return Math.Tan(value);
        }

        public static double Tan(this byte value)
        {
            return Math.Tan(value);
        }
        #endregion

        #region Tanh

        public static double Tanh(this int value)
        {
            return Math.Tanh(value);
        }

        public static double Tanh(this short value)
        {
            return Math.Tanh(value);
        }

        public static double Tanh(this long value)
        {
            return Math.Tanh(value);
        }

        public static double Tanh(this decimal value)
        {
            return Math.Tanh((double)value);
        }

        public static double Tanh(this double value)
        {
            return Math.Tanh(value);
        }

        public static float Tanh(this float value)
        {
            return (float)Math.Tanh(value);
        }

        public static double Tanh(this sbyte value)
        {
            return Math.Tanh(value);
        }

        public static double Tanh(this byte value)
        {
            return Math.Tanh(value);
        }
        #endregion

        #region Exp

        public static double Exp(this int value)
        {
            return Math.Exp(value);
        }

        public static double Exp(this short value)
        {
            return Math.Exp(value);
        }

        public static double Exp(this long value)
        {
            return Math.Exp(value);
        }

        public static double Exp(this decimal value)
        {
            return Math.Exp((double)value);
        }

        public static double Exp(this double value)
        {
            return Math.Exp(value);
        }

        public static float Exp(this float value)
        {
            return (float)Math.Exp(value);
        }

        public static double Exp(this sbyte value)
        {
            return Math.Exp(value);
        }

        public static double Exp(this byte value)
        {
            return Math.Exp(value);
        }
        #endregion

        #region Log

        public static double Log(this int value)
        {
            // Math.Log returns negative infinity for 0 and NaN for negative input.
            return Math.Log(value);
        }

        public static double Log(this short value)
        {
            return Math.Log(value);
        }

        public static double Log(this long value)
        {
            return Math.Log(value);
        }

        public static double Log(this decimal value)
        {
            return Math.Log((double)value);
        }

        public static double Log(this double value)
        {
            return Math.Log(value);
        }

        public static float Log(this float value)
        {
            return (float)Math.Log(value);
        }

        public static double Log(this sbyte value)
        {
            return Math.Log(value);
        }

        public static double Log(this byte value)
        {
            return Math.Log(value);
        }
        #endregion

        #region LogBase

        public static double LogBase(this int value, double newBase)
        {
            // A base of 1, or a base that is 0 or negative, makes Math.Log return NaN.
            return Math.Log(value, newBase);
        }

        public static double LogBase(this short value, double newBase)
        {
            return Math.Log(value, newBase);
        }

        public static double LogBase(this long value, double newBase)
        {
            return Math.Log(value, newBase);
        }

        public static double LogBase(this decimal value, double newBase)
        {
            return Math.Log((double)value, newBase);
        }

        public static double LogBase(this double value, double newBase)
        {
            return Math.Log(value, newBase);
        }

        public static float LogBase(this float value, double newBase)
        {
            // Computed in double and then narrowed to float.
            return (float)Math.Log(value, newBase);
        }

        public static double LogBase(this sbyte value, double newBase)
        {
            return Math.Log(value, newBase);
        }

        public static double LogBase(this byte value, double newBase)
        {
            return Math.Log(value, newBase);
        }
        #endregion

        #region MinValue

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int MinValue(this int[] array)
        {
            // Starts from the first element, so an empty array throws IndexOutOfRangeException.
            // The first comparison is against itself and changes nothing.
            int minValue = array[0];

            foreach (int value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static short MinValue(this short[] array)
        {
            short minValue = array[0];

            foreach (short value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static long MinValue(this long[] array)
        {
            long minValue = array[0];

            foreach (long value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static decimal MinValue(this decimal[] array)
        {
            decimal minValue = array[0];

            foreach (decimal value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static float MinValue(this float[] array)
        {
            // NaN never compares less, so a NaN first element is returned as the minimum.
            float minValue = array[0];

            foreach (float value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double MinValue(this double[] array)
        {
            // NaN never compares less, so a NaN first element is returned as the minimum.
            double minValue = array[0];

            foreach (double value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static sbyte MinValue(this sbyte[] array)
        {
            sbyte minValue = array[0];

            foreach (sbyte value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum value in a given 1D array.
        /// </summary>
        /// <returns>The minimum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static byte MinValue(this byte[] array)
        {
            byte minValue = array[0];

            foreach (byte value in array)
            {
                if (value < minValue)
                    minValue = value;
            }

            return minValue;
        }
        #endregion

        #region MaxValue

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int MaxValue(this int[] array)
        {
            // Starts from the first element, so an empty array throws IndexOutOfRangeException.
            int maxValue = array[0];

            foreach (int value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static short MaxValue(this short[] array)
        {
            short maxValue = array[0];

            foreach (short value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static long MaxValue(this long[] array)
        {
            long maxValue = array[0];

            foreach (long value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static decimal MaxValue(this decimal[] array)
        {
            decimal maxValue = array[0];

            foreach (decimal value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static float MaxValue(this float[] array)
        {
            // NaN never compares greater, so a NaN first element is returned as the maximum.
            float maxValue = array[0];

            foreach (float value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double MaxValue(this double[] array)
        {
            // NaN never compares greater, so a NaN first element is returned as the maximum.
            double maxValue = array[0];

            foreach (double value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static sbyte MaxValue(this sbyte[] array)
        {
            sbyte maxValue = array[0];

            foreach (sbyte value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum value in a given 1D array.
        /// </summary>
        /// <returns>The maximum value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static byte MaxValue(this byte[] array)
        {
            byte maxValue = array[0];

            foreach (byte value in array)
            {
                if (value > maxValue)
                    maxValue = value;
            }

            return maxValue;
        }
        #endregion

        #region Minimum Absolute Value

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int MinAbsValue(this int[] array)
        {
            // Returns the original signed element, not its absolute value. On ties, the first one
            // found is kept, so [-2, 2] gives -2. An empty array throws IndexOutOfRangeException.
            int minValue = array[0];

            foreach (int value in array)
            {
                // Math.Abs throws OverflowException for int.MinValue.
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static short MinAbsValue(this short[] array)
        {
            short minValue = array[0];

            foreach (short value in array)
            {
                // Math.Abs throws OverflowException for short.MinValue.
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static long MinAbsValue(this long[] array)
        {
            long minValue = array[0];

            foreach (long value in array)
            {
                // Math.Abs throws OverflowException for long.MinValue.
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static decimal MinAbsValue(this decimal[] array)
        {
            decimal minValue = array[0];

            foreach (decimal value in array)
            {
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static float MinAbsValue(this float[] array)
        {
            float minValue = array[0];

            foreach (float value in array)
            {
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double MinAbsValue(this double[] array)
        {
            double minValue = array[0];

            foreach (double value in array)
            {
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }

        /// <summary>
        /// Finds the minimum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The minimum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static sbyte MinAbsValue(this sbyte[] array)
        {
            sbyte minValue = array[0];

            foreach (sbyte value in array)
            {
                // Math.Abs throws OverflowException for sbyte.MinValue.
                if (Math.Abs(value) < Math.Abs(minValue))
                    minValue = value;
            }

            return minValue;
        }
        #endregion

        #region MaxAbsValue

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int MaxAbsValue(this int[] array)
        {
            // Returns the signed element with the largest magnitude, so [3, -5] gives -5. The
            // first of equal magnitudes is kept.
            int maxValue = array[0];

            foreach (int value in array)
            {
                // Math.Abs throws OverflowException for int.MinValue.
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static short MaxAbsValue(this short[] array)
        {
            short maxValue = array[0];

            foreach (short value in array)
            {
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static long MaxAbsValue(this long[] array)
        {
            long maxValue = array[0];

            foreach (long value in array)
            {
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static decimal MaxAbsValue(this decimal[] array)
        {
            decimal maxValue = array[0];

            foreach (decimal value in array)
            {
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static float MaxAbsValue(this float[] array)
        {
            float maxValue = array[0];

            foreach (float value in array)
            {
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double MaxAbsValue(this double[] array)
        {
            double maxValue = array[0];

            foreach (double value in array)
            {
                // A NaN element never compares greater, so it is only returned when it is the
                // first element.
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }

        /// <summary>
        /// Finds the maximum absolute value in a given 1D array.
        /// </summary>
        /// <returns>The maximum absolute value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static sbyte MaxAbsValue(this sbyte[] array)
        {
            sbyte maxValue = array[0];

            foreach (sbyte value in array)
            {
                if (Math.Abs(value) > Math.Abs(maxValue))
                    maxValue = value;
            }

            return maxValue;
        }
        #endregion

        #region CountPositives

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this int[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this short[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this long[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this decimal[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this float[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                // NaN fails the test and is not counted as positive.
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this double[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many positive values exist in a 1D array.
        /// </summary>
        /// <returns>The total of positive values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountPositives(this sbyte[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > 0)
                    counter++;
            }

            return counter;
        }
        #endregion

        #region CountNegatives

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this int[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this short[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this long[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this decimal[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this float[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                // NaN is not counted as negative, and -0.0 is not counted either.
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this double[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many negative values exist in a 1D array.
        /// </summary>
        /// <returns>The total of negative values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountNegatives(this sbyte[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] < 0)
                    counter++;
            }

            return counter;
        }
        #endregion

        #region CountZeros

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this int[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this short[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this long[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this decimal[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this float[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                // -0.0 equals 0, so it is counted as a zero. NaN is not counted.
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this double[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                // -0.0 equals 0, so it is counted as a zero. NaN is not counted.
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this sbyte[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Calculates how many zero values exist in a 1D array.
        /// </summary>
        /// <returns>The total of zero values in that 1D array.</returns>
        /// <param name="array">The array to be considered.</param>
        public static int CountZeros(this byte[] array)
        {
            int counter = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 0)
                    counter++;
            }

            return counter;
        }
        #endregion

        #region Mean

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Mean(this int[] array)
        {
            // The sum is added up in long, so large values do not wrap. The cast makes the division
            // fractional, so [1, 2] gives 1.5 instead of 1. An empty array gives 0/0, which is NaN.
            return (double)Array.ConvertAll(array, item => (long)item).Sum() / array.Length;
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Mean(this short[] array)
        {
            // The int sum of shorts is cast to double so the division keeps fractions. An empty
            // array gives NaN.
            return (double)array.Sum() / array.Length;
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Mean(this long[] array)
        {
            // The long sum is cast to double before dividing. An empty array gives NaN.
            return (double)array.Sum() / array.Length;
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static decimal Mean(this decimal[] array)
        {
            // Decimal division by zero throws DivideByZeroException, so an empty array throws
            // instead of returning NaN.
            return (array.Sum() / array.Length);
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static float Mean(this float[] array)
        {
            // Float division, so an empty array gives NaN.
            return (array.Sum() / array.Length);
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Mean(this double[] array)
        {
            // Double division, so an empty array gives NaN.
            return (array.Sum() / array.Length);
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Mean(this sbyte[] array)
        {
            // Both operands are double, so [1, 2] gives 1.5. An empty array gives NaN.
            return (double)array.Sum() / array.Length;
        }

        /// <summary>
        /// Calculates the mean value of a given 1D array.
        /// </summary>
        /// <returns>The mean value.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Mean(this byte[] array)
        {
            // Both operands are double. An empty array gives NaN.
            return (double)array.Sum() / array.Length;
        }
        #endregion

        #region Variance

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(int[] array)
        {
            // Starts at 0, so an empty array returns 0 as long as the mean does not throw.
            double result = 0;
            // The mean is computed in a first pass over the array. Each deviation is taken from it
            // in the second pass.
            double mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (array[i] - mean);
                // Running average of squared deviations, so the result divides by n (population
                // variance), not n - 1. For [1, 2, 3] with mean 2, the squares are 1, 0, 1 and the
                // result goes 1, then 0.5, then 2/3.
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(short[] array)
        {
            double result = 0;
            // Same two-pass running average as the int overload, with the result divided by n.
            double mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(long[] array)
        {
            double result = 0;
            // Same two-pass running average as the int overload. Deviations are taken in double,
            // so very large longs lose precision.
            double mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(decimal[] array)
        {
            double result = 0;
            // The mean stays decimal, but each deviation is narrowed to double before squaring. An
            // empty array throws here, because decimal division by zero throws.
            decimal mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (double)(array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static float Variance(float[] array)
        {
            float result = 0;
            // The whole computation stays in float. For [1, 2, 3] it gives about 0.6667, the same
            // as the double overloads.
            float mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                float dif = (array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(double[] array)
        {
            double result = 0;
            // Same two-pass running average, with the result divided by n.
            double mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(sbyte[] array)
        {
            double result = 0;
            // Same two-pass running average. The sbyte values are widened to double in the
            // subtraction.
            double mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }

        /// <summary>
        /// Calculates the variance of a given 1D array (E [X ^ 2] - E [X] ^ 2)
        /// </summary>
        /// <returns>The variance.</returns>
        /// <param name="array">The array to be considered.</param>
        public static double Variance(byte[] array)
        {
            double result = 0;
            // Same two-pass running average. The byte values are widened to double in the
            // subtraction.
            double mean = array.Mean();

            for (int i = 0; i < array.Length; i++)
            {
                double dif = (array[i] - mean);
                result += (dif * dif - result) / (i + 1);
            }

            return result;
        }
        #endregion

        #region Power of two

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static int Squared(this int value)
        {
            // Wraps in an unchecked context once the magnitude exceeds 46340.
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static int Squared(this short value)
        {
            // Promoted to int, so the result is never wider than int. For example, 200 squared
            // gives 40000.
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static long Squared(this long value)
        {
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static decimal Squared(this decimal value)
        {
            // Decimal multiplication throws OverflowException if the result exceeds the decimal
            // range.
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static float Squared(this float value)
        {
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Squared(this double value)
        {
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static int Squared(this sbyte value)
        {
            return value * value;
        }

        /// <summary>
        /// Calculates the power of two of this number (this number squared)
        /// </summary>
        /// <returns>The power of two of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static int Squared(this byte value)
        {
            return value * value;
        }
        #endregion

        #region Square root

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this int value)
        {
            // Math.Sqrt returns NaN for negative input.
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this short value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this long value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this decimal value)
        {
            // The decimal is converted to double before the root is taken.
            return Math.Sqrt((double)value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static float Sqrt(this float value)
        {
            // Computed in double and then narrowed to float.
            return (float)Math.Sqrt(value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this sbyte value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Calculates the square root of this number (this number raised to power 0.5)
        /// </summary>
        /// <returns>The square root of this number</returns>
        /// <param name="value">The number to be considered.</param>
        public static double Sqrt(this byte value)
        {
            return Math.Sqrt(value);
        }
        #endregion

        #region Is Prime Check

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this int value)
        {
            // Zero and every even value stop here; only 2 is reported prime, so 0 and 4 give false
            // without entering the loop.
            if (value % 2 == 0)
                return value == 2;

            // Trial division only needs odd divisors up to the square root. For 91 the bound is 9,
            // and 7 divides it, so the loop returns false.
            int sqrt = (int)Math.Sqrt(value);

            // Starts at 3 and steps by 2 because even divisors were ruled out above. For 9 the
            // bound is 3, so 3 is tested and divides it.
            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            // 1 and negative odd values have no divisor in the loop, so they reach this line; they
            // are excluded here rather than before the loop.
            return value > 1;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this short value)
        {
            // Same trial division as the int overload. The short value is promoted to int for the
            // modulo and the square root.
            if (value % 2 == 0)
                return value == 2;

            int sqrt = (int)Math.Sqrt(value);

            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value > 1;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this long value)
        {
            // Same trial division as the int overload. The square root bound and the divisor are
            // long, because the root of a long can exceed int.MaxValue.
            if (value % 2 == 0)
                return value == 2;

            long sqrt = (long)Math.Sqrt(value);

            for (long i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value > 1;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this decimal value)
        {
            // Decimal modulo keeps any fractional part. 2.5 % 2 is 0.5, so a fractional value
            // never takes the even branch; it is excluded at the end.
            if (value % 2 == 0)
                return value == 2;

            // The bound is taken through double, so it can lose precision for large decimals.
            int sqrt = (int)Math.Sqrt((double)value);

            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value > 1 && value % 1 == 0;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this float value)
        {
            // Float modulo keeps any fractional part, as in the decimal overload.
            if (value % 2 == 0)
                return value == 2;

            int sqrt = (int)Math.Sqrt(value);

            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value > 1 && value % 1 == 0;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this double value)
        {
            // Double modulo keeps any fractional part, as in the decimal overload.
            if (value % 2 == 0)
                return value == 2;

            int sqrt = (int)Math.Sqrt(value);

            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value > 1 && value % 1 == 0;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this sbyte value)
        {
            // The sbyte value is promoted to int before the checks.
            if (value % 2 == 0)
                return value == 2;

            int sqrt = (int)Math.Sqrt(value);

            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value > 1;
        }

        /// <summary>
        /// Specify whether this number is prime or not!
        /// </summary>
        /// <returns><c>true</c> if it is prime, <c>false</c> otherwise</returns>
        /// <param name="value">The number to be considered.</param>
        public static bool IsPrime(this byte value)
        {
            // Byte is unsigned, so this overload only sees values 0 to 255.
            if (value % 2 == 0)
                return value == 2;

            int sqrt = (int)Math.Sqrt(value);

            for (int i = 3; i <= sqrt; i += 2)
            {
                if (value % i == 0)
                    return false;
            }
            return value != 1;
        }
        #endregion

        #region Sign

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this int value)
        {
            // The cast relies on NumberSign having members whose underlying values are -1, 0 and
            // 1, matching what Math.Sign returns.
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this short value)
        {
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this long value)
        {
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this decimal value)
        {
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this float value)
        {
            // Math.Sign throws ArithmeticException for float NaN.
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this double value)
        {
            // Math.Sign throws ArithmeticException for double NaN.
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c>.
        /// </summary>
        /// <returns>The sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        public static NumberSign GetSign(this sbyte value)
        {
            return (NumberSign)Math.Sign(value);
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this int value, int tolerance)
        {
            // Both tests are strict, so a value exactly at plus or minus tolerance counts as Zero.
            // With tolerance 2, the values -2 through 2 are Zero and 3 is Positive.
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this short value, short tolerance)
        {
            // The negation promotes the short tolerance to int, so -tolerance cannot wrap here.
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this long value, long tolerance)
        {
            // Negating long.MinValue as a tolerance wraps back to itself in an unchecked context.
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this decimal value, decimal tolerance)
        {
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this double value, double tolerance)
        {
            // Strict comparisons, as in the int overload. A NaN value fails both tests and returns
            // Zero.
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this float value, float tolerance)
        {
            // Strict comparisons. A NaN value fails both tests and returns Zero.
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }

        /// <summary>
        /// Gets the sign <c>Positive</c>, <c>Zero</c> or <c>Negative</c> using a tolerance number.
        /// </summary>
        /// <returns>Sign of the number.</returns>
        /// <param name="value">The number to be considered.</param>
        /// <param name="tolerance">The tolerance number to be considered.</param>
        public static NumberSign GetSign(this sbyte value, sbyte tolerance)
        {
            // The negation promotes the sbyte tolerance to int.
            if (value > tolerance)
                return NumberSign.Positive;
            else if (value < -tolerance)
                return NumberSign.Negative;

            return NumberSign.Zero;
        }
        #endregion

        #region Clamping checker

        /// <summary>
        /// Checks whether is value is in the range value of dest value by a specifed tolerance.
        /// </summary>
        /// <returns>The dest value in the valid range.</returns>
        /// <param name="value">The number to be checked for.</param>
        /// <param name="destValue">The destination value.</param>
        /// <param name="tolerance">The tolerance value.</param>
        public static double Clamp(this double value, double destValue, double tolerance)
        {
            // The value snaps to destValue only when it is strictly within tolerance. A difference
            // exactly equal to tolerance keeps the value. With destValue 1 and tolerance 0.1, the
            // value 0.95 becomes 1 and 1.2 stays 1.2.
            if (tolerance > Math.Abs(value - destValue))
                return destValue;

            return value;
        }

        /// <summary>
        /// Checks whether is value is in the range value of dest value.
        /// </summary>
        /// <returns>The dest value in the valid range.</returns>
        /// <param name="value">The number to be checked for.</param>
        /// <param name="destValue">The destination value.</param>
        public static double Clamp(this double value, double destValue)
        {
            // Uses the same fixed threshold as the two-argument ApproxEquals, but with a strict
            // comparison. A difference exactly at the threshold is approx-equal there but is not
            // snapped here.
            if (Constants.EpsilonD > Math.Abs(value - destValue))
                return destValue;

            return value;
        }

        /// <summary>
        /// Checks whether is value is in the range value of dest value by a specifed tolerance.
        /// </summary>
        /// <returns>The dest value in the valid range.</returns>
        /// <param name="value">The number to be checked for.</param>
        /// <param name="destValue">The destination value.</param>
        /// <param name="tolerance">The tolerance value.</param>
        public static float Clamp(this float value, float destValue, float tolerance)
        {
            // Strict comparison, as in the double overload.
            if (tolerance > Math.Abs(value - destValue))
                return destValue;

            return value;
        }

        /// <summary>
        /// Checks whether is value is in the range value of dest value.
        /// </summary>
        /// <returns>The dest value in the valid range.</returns>
        /// <param name="value">The number to be checked for.</param>
        /// <param name="destValue">The destination value.</param>
        public static float Clamp(this float value, float destValue)
        {
            // Uses the same fixed threshold as the two-argument float ApproxEquals, but with a
            // strict comparison.
            if (4.7683716e-07f > Math.Abs(value - destValue))
                return destValue;

            return value;
        }
        #endregion

        #region Interpolation functions

        /// <summary>
        /// Calculates the linear interpolation value.
        /// </summary>
        /// <returns>The linear interpolation value.</returns>
        /// <param name="value">The first value.</param>
        /// <param name="second">The second value.</param>
        /// <param name="unit">The unit value.</param>
        public static double LinearInterpolation(this double value, double second, double unit)
        {
            // A unit of 0 returns value, 1 returns second, and 0.5 returns the midpoint. Units
            // outside 0 to 1 are not limited, so they extrapolate: 2 on a 0 to 10 span gives 20.
            return value * (1 - unit) + second * unit;
        }

        /// <summary>
        /// Calculates the linear interpolation value.
        /// </summary>
        /// <returns>The linear interpolation value.</returns>
        /// <param name="value">The first value.</param>
        /// <param name="second">The second value.</param>
        /// <param name="unit">The unit value.</param>
        public static float LinearInterpolation(this float value, float second, float unit)
        {
            // Computed entirely in float; the cast changes nothing.
            return (float)(value * (1f - unit) + second * unit);
        }

        /// <summary>
        /// Calculates the cosine interpolation value.
        /// </summary>
        /// <returns>The cosine interpolation value.</returns>
        /// <param name="value">The first value.</param>
        /// <param name="second">The second value.</param>
        /// <param name="unit">The unit value.</param>
        public static double CosineInterpolation(this double value, double second, double unit)
        {
            // The unit is mapped onto half a cosine period. The blend weight goes from 0 at unit 0
            // to 1 at unit 1.
            double r = unit * Math.PI;
            // At unit 0.5, cos(pi/2) is 0, so the weight is 0.5 and the result is the midpoint.
            // The ends move more slowly than with linear interpolation.
            double weight = (1 - Math.Cos(r)) * 0.5;
            // Because the weight comes from a cosine, it always stays within 0 to 1. Units beyond
            // 1 fold back instead of extrapolating.
            return value * (1 - weight) + second * weight;
        }

        /// <summary>
        /// Calculates the cosine interpolation value.
        /// </summary>
        /// <returns>The cosine interpolation value.</returns>
        /// <param name="value">The first value.</param>
        /// <param name="second">The second value.</param>
        /// <param name="unit">The unit value.</param>
        public static float CosineInterpolation(this float value, float second, float unit)
        {
            // Same cosine easing as the double overload, with the cosine taken in double and
            // narrowed.
            float r = unit * (float)Math.PI;
            float weight = (1f - (float)Math.Cos(r)) * 0.5f;
            return (float)(value * (1 - weight) + second * weight);
        }

        /// <summary>
        /// Calculates the cubic interpolation value.
        /// </summary>
        /// <returns>The cubic interpolation value.</returns>
        /// <param name="value">The first value.</param>
        /// <param name="second">The second value.</param>
        /// <param name="unit">The unit value.</param>
        public static double CubicInterpolation(this double value, double second, double unit)
        {
            // The two weights, 3(1-t)^2 - 2(1-t)^3 and 3t^2 - 2t^3, always sum to 1. At t = 0.5
            // each weight is 0.5.
            double firstWeight = 3 * Math.Pow(1 - unit, 2) - 2 * Math.Pow(1 - unit, 3);
            double secondWeight = 3 * Math.Pow(unit, 2) - 2 * Math.Pow(unit, 3);
            // The slope is zero at unit 0 and unit 1, so the result eases in and out of both
            // endpoints.
            return (value * firstWeight) + (second * secondWeight);
        }

        /// <summary>
        /// Calculates the cubic interpolation value.
        /// </summary>
        /// <returns>The cubic interpolation value.</returns>
        /// <param name="value">The first value.</param>
        /// <param name="second">The second value.</param>
        /// <param name="unit">The unit value.</param>
        public static float CubicInterpolation(this float value, float second, float unit)
        {
            // Same weights as the double overload. The powers are taken in double and narrowed.
            float firstWeight = 3 * (float)Math.Pow(1 - unit, 2) - 2 * (float)Math.Pow(1 - unit, 3);
            float secondWeight = 3 * (float)Math.Pow(unit, 2) - 2 * (float)Math.Pow(unit, 3);
            return (value * firstWeight) + (second * secondWeight);
        }
        #endregion

        #region Approx comparison

        /// <summary>
        /// Checks whether two values are approx equal by a given tolerance.
        /// </summary>
        /// <returns><c>true</c> if the two values are approx equal, <c>false</c> otherwise.</returns>
        /// <param name="value">The value to be checked for an equality.</param>
        /// <param name="targetValue">The target value.</param>
        /// <param name="tolerance">The tolerance number.</param>
        public static bool ApproxEquals(this double value, double targetValue, double tolerance)
        {
            // Inclusive comparison, so a difference exactly equal to tolerance counts as equal.
            // Any NaN input gives false.
            return Math.Abs(value - targetValue) <= tolerance;
        }

        /// <summary>
        /// Checks whether two values are approx equal.
        /// </summary>
        /// <returns><c>true</c> if the two values are approx equal, <c>false</c> otherwise.</returns>
        /// <param name="value">The value to be checked for an equality.</param>
        /// <param name="targetValue">The target value.</param>
        public static bool ApproxEquals(this double value, double targetValue)
        {
            // Inclusive at the fixed threshold, unlike the strict test in Clamp.
            return Math.Abs(value - targetValue) <= Constants.EpsilonD;
        }

        /// <summary>
        /// Checks whether two values are approx equal by a given tolerance.
        /// </summary>
        /// <returns><c>true</c> if the two values are approx equal, <c>false</c> otherwise.</returns>
        /// <param name="value">The value to be checked for an equality.</param>
        /// <param name="targetValue">The target value.</param>
        /// <param name="tolerance">The tolerance number.</param>
        public static bool ApproxEquals(this float value, float targetValue, float tolerance)
        {
            // Inclusive comparison. Any NaN input gives false.
            return Math.Abs(value - targetValue) <= tolerance;
        }

        /// <summary>
        /// Checks whether two values are approx equal.
        /// </summary>
        /// <returns><c>true</c> if the two values are approx equal, <c>false</c> otherwise.</returns>
        /// <param name="value">The value to be checked for an equality.</param>
        /// <param name="targetValue">The target value.</param>
        public static bool ApproxEquals(this float value, float targetValue)
        {
            // Inclusive at the fixed threshold, unlike the strict test in float Clamp.
            return Math.Abs(value - targetValue) <= 4.7683716e-07f;
        }
        #endregion

        #region Averaging Functions

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this int[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                // GetValue boxes each element and the cast unboxes it, giving the same values as
                // indexing.
                aver += (int)array.GetValue(i);
            }

            // An empty array gives 0/0 in float, which is NaN. The float accumulator cannot hold
            // every integer above 2^24 exactly, so large sums lose precision.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this int[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += (int)array.GetValue(i);
            }

            // Double accumulator. An empty array gives NaN.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this short[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            // An empty array gives NaN.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this short[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this long[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            // Each long is narrowed to float before adding, so large longs lose precision. An
            // empty array gives NaN.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this long[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this decimal[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += (float)array[i];
            }

            // Each decimal is narrowed to float, unlike Mean, which stays decimal. An empty array
            // gives NaN instead of throwing.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this decimal[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += (double)array[i];
            }

            // An empty array gives NaN.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this float[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this float[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this double[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += (float)array[i];
            }

            // Each double is narrowed to float before adding.
            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this double[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this byte[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this byte[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static float Average(this sbyte[] array)
        {
            float aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }

        /// <summary>
        /// Calculates the average value of an array.
        /// </summary>
        /// <returns>The average value.</returns>
        /// <param name="array">The array to be calculated.</param>
        public static double AverageDouble(this sbyte[] array)
        {
            double aver = 0;

            for (int i = 0; i < array.Length; i++)
            {
                aver += array[i];
            }

            return aver / array.Length;
        }
        #endregion

        #region Percentage Function

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static int PercentageOf(this int value, int totalValue)
        {
            // The multiplication happens before the integer division, so fractions truncate toward
            // zero: 1 of 3 gives 33. Above 21474836 the product value * 100 wraps. A total of 0
            // throws DivideByZeroException.
            return value * 100 / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this int value, int totalValue)
        {
            // The multiplication by 100f moves the work to float, so 1 of 3 gives about 33.33. A
            // total of 0 gives infinity or NaN instead of throwing.
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this int value, int totalValue)
        {
            // Computed in double, so 1 of 3 gives 33.333333333333336 with full double precision.
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static int PercentageOf(this short value, short totalValue)
        {
            // The short operands are promoted to int, so value * 100 cannot overflow. The result
            // still truncates, and a total of 0 throws.
            return value * 100 / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this short value, short totalValue)
        {
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this short value, short totalValue)
        {
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static long PercentageOf(this long value, long totalValue)
        {
            // Long arithmetic. The result truncates toward zero, and a total of 0 throws.
            return value * 100 / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this long value, long totalValue)
        {
            // The long is converted to float, so large values lose precision.
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this long value, long totalValue)
        {
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static decimal PercentageOf(this decimal value, decimal totalValue)
        {
            // Decimal arithmetic keeps fractions, and a total of 0 throws DivideByZeroException.
            return value * 100 / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this decimal value, decimal totalValue)
        {
            // Both operands are narrowed to float before dividing.
            return (float)value * 100f / (float)totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this decimal value, decimal totalValue)
        {
            return (double)value * 100d / (double)totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageOf(this float value, float totalValue)
        {
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this float value, float totalValue)
        {
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this float value, float totalValue)
        {
            // The float operands are widened and the work is done in double.
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageOf(this double value, double totalValue)
        {
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this double value, double totalValue)
        {
            // Both operands are narrowed to float first, so values beyond the float range become
            // infinity.
            return (float)value * 100f / (float)totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this double value, double totalValue)
        {
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static int PercentageOf(this sbyte value, sbyte totalValue)
        {
            // The sbyte operands are promoted to int, and the result truncates toward zero.
            return value * 100 / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this sbyte value, sbyte totalValue)
        {
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this sbyte value, sbyte totalValue)
        {
            return value * 100d / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static int PercentageOf(this byte value, byte totalValue)
        {
            // The byte operands are promoted to int. Since byte is unsigned, the result is never
            // negative, and a total of 0 throws.
            return value * 100 / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static float PercentageFloatOf(this byte value, byte totalValue)
        {
            return value * 100f / totalValue;
        }

        /// <summary>
        /// Calculates the percentage of this number off the other number.
        /// </summary>
        /// <returns>The percentage value of this number.</returns>
        /// <param name="value">This number</param>
        /// <param name="totalValue">The reference number.</param>
        public static double PercentageDoubleOf(this byte value, byte totalValue)
        {
            return value * 100d / totalValue;
        }
        #endregion
    }
}
