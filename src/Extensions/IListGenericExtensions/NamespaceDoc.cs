using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanvitec.Core.Cryptography;
using Lanvitec.Core.Extensions.GenericExtensions;
using Lanvitec.Core.Extensions.IntExtensions;

namespace Lanvitec.Core.Extensions.IListGenericExtensions
{
    /// <summary>
    /// Namespace XML documentation class.
    /// </summary>
    class NamespaceDoc
    {
    }

    /// <summary>
    /// Extensions for the IList'T'.
    /// </summary>
    public static class ExtMethods
    {
        private const string ErrorStringOutOfPosition = "The positions parameter is not a valid position value.";

        /// <summary>
        /// Returns the first element of a sequence.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <returns>First instance.</returns>
        public static T First<T>(this IList<T> list)
        {
            // An empty list yields default(T) instead of throwing, so for value types a real first
            // item equal to the default cannot be told apart from an empty list.
            return ((list.Count == 0) ? default(T) : list[0]);
        }

        /// <summary>
        /// Returns the last element of a sequence.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <returns>Last instance.</returns>
        public static T Last<T>(this IList<T> list)
        {
            return ((list.Count == 0) ? default(T) : list[list.Count - 1]);
        }

        /// <summary>
        /// Removes the last element of a sequence.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        public static void RemoveLast<T>(this IList<T> list)
        {
            if (list.Count > 0)
                list.RemoveAt(list.Count - 1);
        }

        /// <summary>
        /// Adds a range of items to an IList'T'.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <param name="values">Parameter collection of items to add.</param>
        public static void AddRange<T>(this IList<T> list, params T[] values)
        {
            foreach (T value in values)
                list.Add(value);
        }

        /// <summary>
        /// Splits an IList'T' int sections of a defined size per IList'T'.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <param name="count">Sizing of each list split.</param>
        /// <returns>IList containing all sets with the specified amount per IList'T'.</returns>
        public static IList<IList<T>> Split<T>(this IList<T> list, int count)
        {
            IList<T> newList = new List<T>(count);
            IList<IList<T>> returnArrayValues = new List<IList<T>>();

            // A new chunk is started only when the next item would overflow the current one, so
            // all chunks but the last hold exactly count items.
            for (int listIndex = 0, length = list.Count; listIndex < length; listIndex++)
            {
                if (newList.Count < count)
                    newList.Add(list[listIndex]);
                else
                {
                    returnArrayValues.Add(newList);
                    newList = new List<T>(count);
                    newList.Add(list[listIndex]);
                }
            }

            // The trailing chunk is always added, so an empty input yields one empty chunk. A
            // count of zero or less makes every chunk hold a single item, apart from a leading
            // empty one.
            returnArrayValues.Add(newList);
            return returnArrayValues;
        }

        /// <summary>
        /// Remove and return the last element of the list.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <returns>
        /// Last item popped from the list.
        /// </returns>
        public static T Pop<T>(this IList<T> list)
        {
            // Unlike RemoveLast and Last, popping an empty list throws instead of returning a
            // default.
            list.Count.ThrowIfZero("list.Count");
            int index = list.Count - 1;
            T value = list[index];
            list.RemoveAt(index);
            return value;
        }

        /// <summary>
        /// Adds a value to the end of the list.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <param name="value">Value to be added.</param>
        public static void Push<T>(this IList<T> list, T value)
        {
            list.Add(value);
        }

        /// <summary>
        /// Computes the greatest common divisor of two values.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>
        /// Integer representing the number of rotation cycles in the collection.
        /// </returns>
        private static int GreatestCommonDivisor(int first, int second)
        {
            int remainder;
            while (second != 0)
            {
                remainder = (first % second);
                first = second;
                second = remainder;
            }

            return first;
        }

        /// <summary>
        /// Rotates the collection.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="value">IList instance to use this extension on.</param>
        /// <param name="positions">Positions shifted in the rotation.</param>
        /// <param name="directionFlag">Flag to see if it should be rotated left (true) or right (false).</param>
        public static void Rotate<T>(this IList<T> value, int positions, bool directionFlag)
        {
            value.ThrowIfNull("value");
            int positionsInList = value.Count;

            // Zero, negative and larger-than-Count shifts are rejected, so an empty list always
            // throws here.
            if (positions <= 0 || positions > positionsInList)
                throw new ArgumentException(ErrorStringOutOfPosition, "positions");
            
            // A shift equal to Count is accepted but leaves the list unchanged, as does a one-item
            // list.
            if (value.Count > 1 && (positions % positionsInList) != 0)
            {
                // Shifting right by p equals shifting left by Count - p, so the right case is
                // converted. Example: length 5, right 2 becomes a left shift of 3.
                if (directionFlag == false)
                    positions = (value.Count - positions);

                // The number of independent rotation cycles equals the greatest common divisor of
                // shift and length. Example: length 6, shift 2 gives 2 cycles of 3 items each;
                // length 5, shift 2 gives 1 cycle of 5.
                for (int i = 0; i < GreatestCommonDivisor(positions, positionsInList); ++i)
                {
                    T last = value[i];

                    int j = i;
                    // Each step pulls the item from the position one shift ahead into the current
                    // slot, walking the cycle until it returns to its start, so every item moves
                    // once without a second buffer.
                    for (; ; j = (j + positions) % positionsInList)
                    {
                        int pos = (j + positions) % positionsInList;

                        if (pos == i)
                            break;
                        value[j] = value[pos];
                    }

                    // The cycle's first item was saved before being overwritten and goes into the
                    // last vacated slot.
                    value[j] = last;
                }
            }
        }

        /// <summary>
        /// Shuffles the positions of all values within the IList'T'.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="value">IList instance to use this extension on.</param>
        /// <param name="random">Random sequencer for this method.</param>
        public static void Shuffle<T>(this IList<T> value, Random random)
        {
            value.ThrowIfNull("value");
            random.ThrowIfNull("random");

            int n = value.Count;
            while (n > 1)
            {
                n--;
                // Fisher-Yates: k ranges over 0..n inclusive, letting an item stay in place, which
                // every permutation needs to be equally likely.
                int k = random.Next(n + 1);
                value.Swap(k, n);
            }
        }

        /// <summary>
        /// Shuffles the positions of all values within the IList'T'.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="value">IList instance to use this extension on.</param>
        public static void Shuffle<T>(this IList<T> value)
        {
            value.ThrowIfNull("value");
            value.Shuffle(new SecureRandom());
        }

        /// <summary>
        /// Swaps the items in the specified positions.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="value">IList instance to use this extension on.</param>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        public static void Swap<T>(this IList<T> value, int x, int y)
        {
            value.ThrowIfNull("value");
            // Equal indexes are left alone; indexes out of range still throw from the list
            // indexer.
            if (x != y)
            {
                T temp = value[x];
                value[x] = value[y];
                value[y] = temp;
            }
        }

        /// <summary>
        /// Prints the values of the IList.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="list">IList instance to use this extension on.</param>
        /// <returns>
        /// String representing the values of the "printed" list.
        /// </returns>
        public static string PrettyString<T>(this IList<T> list)
        {
            string returnVal = "[";
            for (int index = 0; index < list.Count; ++index)
            {
                // Items are printed with ToString, so a null item throws; an empty list prints as
                // "[]".
                returnVal += list[index].ToString();
                if (index < list.Count - 1)
                    returnVal += ", ";
            }

            return returnVal + "]";
        }

        /// <summary>
        /// Returns a string that represents the current IList modified.
        /// </summary>
        /// <typeparam name="T">The type of data in the collection.</typeparam>
        /// <param name="value">IList instance to use this extension on.</param>
        /// <param name="separator">The character to concat values with.</param>
        /// <returns>String representing the current IList.</returns>
        public static string ToDelimitedString<T>(this IList<T> value, char separator)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Count; i++)
            {
                sb.Append(value[i].ToString());
                // The separator goes only between items, so an empty list gives an empty string.
                if (i < (value.Count - 1))
                    sb.Append(separator);
            }

            return sb.ToString();
        }
    }
}
