using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Lanvitec.Core.Extensions.GenericExtensions;
using Lanvitec.Core.Extensions.IntExtensions;
using Lanvitec.Core.Extensions.ObjectExtensions;
using Lanvitec.Core.Extensions.StringExtensions;
using Lanvitec.Core.Helpers;

namespace Lanvitec.Core.Extensions.IEnumerableGenericExtensions
{
    public static class ExtMethods
    {
        /// <summary>
        /// Lazy; each item is converted only when the result is enumerated.
        /// </summary>
        public static IEnumerable<TTarget> ConvertList<TSource, TTarget>(this IEnumerable<TSource> source)
        {
            foreach (var item in source)
            {
               yield return item.ConvertTo<TTarget>();
            }
        }

        /// <summary>
        /// Executes the given action on each item of the enumeration.
        /// </summary>
        /// <typeparam name="T">
        /// The <see cref="Type"/> of the items in the <paramref name="source"/> enumeration.
        /// </typeparam>
        /// <param name="source">
        /// The item enumeration.
        /// </param>
        /// <param name="action">
        /// The <see cref="Action{T}"/> to execute for each item in the <paramref name="source">enumeration</paramref>.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="source">reference</paramref> or <paramref name="action" /> is null.
        /// </exception>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            source.ThrowIfNull("source");
            action.ThrowIfNull("action");

            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Executes the given action on each item of the enumeration.
        /// </summary>
        /// <typeparam name="T">
        /// The <see cref="Type"/> of the items in the <paramref name="source"/> enumeration.
        /// </typeparam>
        /// <param name="source">
        /// The item enumeration.
        /// </param>
        /// <param name="action">
        /// The <see cref="Action{T}"/> to execute for each item in the <paramref name="source">enumeration</paramref> as well as
        /// the index of that item in the enumeration.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="source">reference</paramref> or <paramref name="action" /> is null.
        /// </exception>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            source.ThrowIfNull("source");
            action.ThrowIfNull("action");

            // The index counts items in enumeration order, starting at 0.
            var index = 0;
            foreach (var item in source)
            {
                action(item, index);
                index++;
            }
        }

        public static T Find<T>(this IEnumerable<T> collection, Predicate<T> condition)
        {
            // When nothing matches, default(T) is returned, which cannot be told apart from a
            // matching item equal to default(T).
            var result = default(T);

            foreach (var item in collection)
            {
                if (condition(item))
                {
                    result = item;
                    break;
                }
            }
            return result;
        }

        public static bool ContainsAtLeast<T>(this IEnumerable<T> enumeration, int count)
        {
            enumeration.ThrowIfNull("enumeration");
            // Take caps the walk at count items, so a long source is not read in full; a count of
            // zero or less gives true only for zero.
            return enumeration.Take(count).Count() == count;
        }

        public static bool AtLeast<T>(this IEnumerable<T> source, int number, Func<T, bool> condition)
        {
            source.ThrowIfNull("source");
            condition.ThrowIfNull("condition");

            var count = 0;
            using (var enumerator = source.GetEnumerator())
            {
                // Stops reading once number matches are found, so an endless source still returns;
                // a number of zero or less returns true only when it is zero, since the count
                // starts at 0.
                while (count < number && enumerator.MoveNext())
                {
                    if (condition(enumerator.Current))
                    {
                        count++;
                    }
                }
            }

            return count == number;
        }

        public static bool AtLeast<T>(this IEnumerable<T> source, int number)
        {
            source.ThrowIfNull("source");

            var count = 0;
            using (var enumerator = source.GetEnumerator())
            {
                // Reads at most number items, so a long or endless source is not walked to the end.
                while (count < number && enumerator.MoveNext())
                {
                    count++;
                }
            }

            return count == number;
        }

        public static bool AtMost<T>(this IEnumerable<T> source, int number, Func<T, bool> condition)
        {
            source.ThrowIfNull("source");
            condition.ThrowIfNull("condition");

            var count = 0;
            using (var enumerator = source.GetEnumerator())
            {
                // Counting runs to number + 1 so the loop can stop as soon as the limit is
                // exceeded; for number 2 it stops at the third match without reading the rest.
                while (count <= number && enumerator.MoveNext())
                {
                    if (condition(enumerator.Current))
                    {
                        count++;
                    }
                }
            }

            return count <= number;
        }

        public static bool AtMost<T>(this IEnumerable<T> source, int number)
        {
            source.ThrowIfNull("source");

            var count = 0;
            using (var enumerator = source.GetEnumerator())
            {
                while (count < number && enumerator.MoveNext())
                {
                    count++;
                }

                // The loop stops after at most number items, so the extra MoveNext checks whether
                // anything is left; for number 3 and five items, three are read and the fourth
                // exists, so the result is false.
                return count <= number && !enumerator.MoveNext();
            }
        }

        public static IEnumerable<T[]> GroupEvery<T>(this IEnumerable<T> enumeration, int count)
        {
            enumeration.ThrowIfNull("enumeration");
            count.ThrowIfLessThanOrEqualToZero("count");

            var array = new T[count];
            var index = 0;

            foreach (var item in enumeration)
            {
                // The array is only written before it is yielded; a fresh array is made after each
                // yield, so groups already handed out are never changed.
                array[index++] = item;

                if (index != count) continue;
                yield return array;
                index = 0;
                array = new T[count];
            }

            // A final partial group keeps its unused trailing slots at default(T); for five items
            // and count 2 the last array is [e, default].
            if (index <= 0) yield break;

            yield return array;
        }

        public static IEnumerable<IEnumerable<T>> Clump<T>(this IEnumerable<T> source, int size)
        {
            source.ThrowIfNull("source");

            var array = new T[size];
            var index = 0;
            foreach (var item in source)
            {
                array[index] = item;
                if (++index == size)
                {
                    yield return array;
                    array = new T[size];
                    index = 0;
                }
            }

            if (index > 0)
            {
                // Reached only after no items at all or an exact fit resets index to 0, so this
                // branch never runs; full chunks are yielded inside the loop.
                if (index == size)
                {
                    yield return array;
                }
                else
                {
                    // Unlike GroupEvery, the last short chunk is copied into an array of its real
                    // length, so five items in size 2 give a final chunk of one.
                    var lastArray = new T[index];
                    Array.Copy(array, lastArray, index);
                    yield return lastArray;
                }
            }
        }

        public static IEnumerable<TResult> Scan<T, TResult>(this IEnumerable<T> source,
            Func<T, T, TResult> combine)
        {
            source.ThrowIfNull("source");
            combine.ThrowIfNull("combine");

            using (var enumerator = source.GetEnumerator())
            {
                // An empty or one-item source yields nothing; n items yield n - 1 pairs, each item
                // combined with the one before it.
                if (!enumerator.MoveNext())
                    yield break;
                var previous = enumerator.Current;
                while (enumerator.MoveNext())
                {
                    yield return combine(previous, enumerator.Current);
                    previous = enumerator.Current;
                }
            }
        }

        public static IEnumerable<TResult> Zip<T1, T2, TResult>(this IEnumerable<T1> source1,
            IEnumerable<T2> source2, Func<T1, T2, TResult> combine)
        {
            source1.ThrowIfNull("source1");
            source2.ThrowIfNull("source2");
            combine.ThrowIfNull("combine");

            using (var enumerator1 = source1.GetEnumerator())
            using (var enumerator2 = source2.GetEnumerator())
            {
                // Stops at the shorter source; because source1 is advanced first, one extra item of
                // source1 is read when source2 runs out.
                while (enumerator1.MoveNext() && enumerator2.MoveNext())
                    yield return combine(enumerator1.Current, enumerator2.Current);
            }
        }

        public static IEnumerable<T> Cycle<T>(this IEnumerable<T> source, int count)
        {
            source.ThrowIfNull("source");

            int i = 0;
            var enumerator = source.GetEnumerator();
            try
            {
                while (i < count)
                {
                    // If a whole pass yields nothing the source is empty, so the loop ends instead
                    // of spinning forever.
                    var passStart = i;
                    while (i < count && enumerator.MoveNext())
                    {
                        yield return enumerator.Current;
                        i++;
                    }

                    if (i == passStart)
                        yield break;
                    // Each pass starts a new enumeration, so the source must give the same items
                    // every time it is enumerated; for items a, b and count 5 the output is a, b,
                    // a, b, a. The finished pass's enumerator is disposed first.
                    enumerator.Dispose();
                    enumerator = source.GetEnumerator();
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        public static int IndexOf<T>(this IEnumerable<T> enumeration, T value) where T : IEquatable<T>
        {
            return IndexOf(enumeration, value, EqualityComparer<T>.Default);
        }

        public static int IndexOf<T>(this IEnumerable<T> enumeration, T value, IEqualityComparer<T> comparer)
        {
            var index = 0;
            foreach (var item in enumeration)
            {
                if (comparer.Equals(item, value))
                    return index;
                index++;
            }

            return -1;
        }

        public static int IndexOf<T>(this IEnumerable<T> enumeration, T value, int startIndex) where T : IEquatable<T>
        {
            return IndexOf(enumeration, value, startIndex, EqualityComparer<T>.Default);
        }

        public static int IndexOf<T>(this IEnumerable<T> enumeration, T value, int startIndex, IEqualityComparer<T> comparer)
        {
            // Count() and ElementAt are evaluated on every step, so a source that is not a list is
            // walked many times and must enumerate the same way each time.
            for (var i = startIndex; i < enumeration.Count(); i++)
            {
                var item = enumeration.ElementAt(i);
                if (comparer.Equals(item, value))
                    return i;
            }

            return -1;
        }

        public static int IndexOfPrevious<T>(this IEnumerable<T> items, T value, int fromIndex)
        {
            // Searches backwards from the item just before fromIndex, so the item at fromIndex
            // itself is never matched.
            for (var i = fromIndex - 1; i > -1; i--)
            {
                var item = items.ElementAt(i);
                if (EqualityComparer<T>.Default.Equals(item, value))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Yields the seed first and then each following value, so count items include the seed;
        /// for seed 1, count 3 and x * 2 the output is 1, 2, 4.
        /// </summary>
        public static IEnumerable<T> Iterate<T>(T source, int count, Func<T, T> iterator)
        {
            for (var i = 0; i < count; i++)
            {
                yield return source;
                source = iterator(source);
            }
        }

        public static IEnumerable<T> Repeat<T>(T source, int count)
        {
            for (var i = 0; i < count; i++)
            {
                yield return source;
            }
        }

        /// <summary>
        /// Creates a <see cref="DataSet"/> using the given enumeration of items.
        /// </summary>
        /// <typeparam name="T">
        /// The <see cref="Type"/> of the items in the given enumeration.
        /// </typeparam>
        /// <param name="items">
        /// The enumeration of items to have in the created data set.
        /// </param>
        /// <param name="tableName">
        /// A tables name for the created data set.
        /// </param>
        /// <returns>
        /// A <see cref="DataSet"/> with the given enumeration of items in it.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when <paramref name="items"/> or <paramref name="tableName"/> is null or invalid.
        /// </exception>
        public static DataSet ToDataSet<T>(this IEnumerable<T> items, string tableName)
        {
            items.ThrowIfNull("items");
            tableName.ThrowIfNullOrEmpty("tableName");

            var result = new DataSet();
            var table = ToDataTable(items, tableName);
            result.Tables.Add(table);
            return result;
        }

        /// <summary>
        /// Creates a <see cref="DataTable"/> using the given enumeration of items.
        /// </summary>
        /// <typeparam name="T">
        /// The <see cref="Type"/> of the items in the given enumeration.
        /// </typeparam>
        /// <param name="items">
        /// The enumeration of items to have in the created data table.
        /// </param>
        /// <param name="tableName">
        /// A name for the created data table.
        /// </param>
        /// <returns>
        /// A <see cref="DataTable"/> with the given enumeration of items in it.
        /// </returns>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items, string tableName)
        {
            // Use reflection to get T properties
            var properties = typeof(T).GetProperties();

            // Create table
            var table = DataHelpers.CreateDataTable<T>(tableName, properties);

            // Fill table
            foreach (var item in items)
            {
                // The same property array is used for the columns and for each row, so column
                // order and values line up.
                table.Rows.Add(DataHelpers.FillDataRow(table.NewRow(), item, properties));
            }

            // Return table
            return table;
        }

        /// <summary>
        /// Generates a read only <see cref="ReadOnlyCollection{T}"/> from the give <see cref="IEnumerable{T}"/>.
        /// </summary>
        /// <typeparam name="T">
        /// The <see cref="Type"/> of the items within the given <paramref name="value">enumeration</paramref>.
        /// </typeparam>
        /// <param name="value">
        /// The <see cref="IEnumerable{T}"/> of items that will be used to generate the <see cref="ReadOnlyCollection{T}"/>.
        /// </param>
        /// <returns>
        /// A <see cref="ReadOnlyCollection{T}"/> of the items found in the given <paramref name="value">enumeration</paramref>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="value"/> is null.
        /// </exception>
        public static ReadOnlyCollection<T> AsReadOnly<T>(this IEnumerable<T> value)
        {
            value.ThrowIfNull("value");
            // The items are copied into a new list first, so later changes to the source do not
            // show through the returned collection.
            return new ReadOnlyCollection<T>(new List<T>(value));
        }
    }
}
