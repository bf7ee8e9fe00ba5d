/*
 * Tests the IEnumerable<T> extensions: conversion, indexed ForEach, searching, counting, grouping,
 * scanning, zipping, cycling, generating sequences, read-only copies and DataSet building. Several
 * checks run on an endless sequence from Iterate, so they can only finish if the method stops
 * reading once its answer is known. Person's nullable Age shows how ToDataSet types a column and
 * stores an unset value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanvitec.Core.Extensions.IEnumerableGenericExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class IEnumerableGenericExtensionsTests
    {
        /// <summary>
        /// Name and Age become the table's columns. Age is nullable so that one row can leave it
        /// unset.
        /// </summary>
        private class Person
        {
            public string Name { get; set; }
            public int? Age { get; set; }
        }

        [Fact]
        public void ConvertListConvertsEachItem()
        {
            // Each string is converted to the target type, so "42" becomes 42.
            var numbers = new[] { "42", "7" }.ConvertList<string, int>();

            Assert.Equal(new[] { 42, 7 }, numbers);
        }

        [Fact]
        public void ForEachPassesItemsAndIndexesAndRejectsNull()
        {
            var seen = new List<string>();
            // The index passed with each item counts from 0.
            new[] { "a", "b" }.ForEach((item, index) => seen.Add(item + index));

            Assert.Equal(new[] { "a0", "b1" }, seen);
            // A null source and a null action each throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ((IEnumerable<int>)null).ForEach(i => { }));
            Assert.Throws<ArgumentNullException>(() => new[] { 1 }.ForEach((Action<int>)null));
        }

        [Fact]
        public void FindGivesTheFirstMatchOrDefault()
        {
            Assert.Equal(4, new[] { 1, 4, 6 }.Find(i => i % 2 == 0));
            // With no match, Find gives the type's default, which is null for strings.
            Assert.Null(new[] { "a" }.Find(s => s == "b"));
        }

        [Fact]
        public void CountingStopsAtTheLimit()
        {
            // A count of int.MaxValue makes 1, 2, 3, … practically endless, so every call on it
            // has to stop early.
            var endless = ExtMethods.Iterate(1, int.MaxValue, i => i + 1);

            Assert.True(endless.ContainsAtLeast(3));
            Assert.False(new[] { 1, 2 }.ContainsAtLeast(3));
            // AtLeast(2, i > 10) is true once 11 and 12 appear. AtMost(2, …) is false once a third
            // match, 13, appears.
            Assert.True(endless.AtLeast(2, i => i > 10));
            Assert.False(new[] { 1, 2, 3 }.AtLeast(4));
            Assert.False(endless.AtMost(2, i => i > 10));
            // Only 12 exceeds 10, which is one match and within the limit of 1.
            Assert.True(new[] { 1, 12, 3 }.AtMost(1, i => i > 10));
            Assert.True(new[] { 1, 2, 3 }.AtMost(3));
            Assert.False(new[] { 1, 2, 3, 4 }.AtMost(3));
        }

        [Fact]
        public void GroupEveryPadsTheLastGroupWhileClumpShortensIt()
        {
            var items = new[] { 1, 2, 3, 4, 5 };

            // With five items in groups of two, GroupEvery fills the last group with default(int),
            // 0, while Clump leaves it with one item.
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5, 0 } }, items.GroupEvery(2));
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5 } }, items.Clump(2));
            // ToList enumerates the result, and that is where the test expects the throw for a
            // group size of 0.
            Assert.Throws<ArgumentOutOfRangeException>(() => items.GroupEvery(0).ToList());
        }

        [Fact]
        public void ScanZipAndCycleWalkTheirSources()
        {
            // Each item is combined with the next: 1+2=3, 2+3=5. A single item has no pair, so
            // nothing comes out.
            Assert.Equal(new[] { 3, 5 }, new[] { 1, 2, 3 }.Scan((a, b) => a + b));
            Assert.Empty(new[] { 1 }.Scan((a, b) => a + b));
            // Zip ends with the shorter source, so the 3 is dropped.
            Assert.Equal(new[] { "1a", "2b" }, ExtMethods.Zip(new[] { 1, 2, 3 }, new[] { "a", "b" }, (n, s) => n + s));
            // Cycle repeats the source up to 5 items: a, b, a, b, a. An empty source gives nothing
            // instead of looping forever.
            Assert.Equal(new[] { 'a', 'b', 'a', 'b', 'a' }, "ab".Cycle(5));
            Assert.Empty(new int[0].Cycle(5));
        }

        [Fact]
        public void IndexOfSearchesForwardsAndIndexOfPreviousBackwards()
        {
            var items = new[] { "a", "b", "a", "c" };

            Assert.Equal(0, items.IndexOf("a"));
            // The second argument is the start index, so searching from 1 finds the "a" at 2.
            Assert.Equal(2, items.IndexOf("a", 1));
            Assert.Equal(-1, items.IndexOf("x"));
            Assert.Equal(1, items.IndexOf("B", StringComparer.OrdinalIgnoreCase));
            // IndexOfPrevious looks only before the given index. From 2 it finds the "a" at 0, and
            // from 3 it does not see the "c" at 3 itself.
            Assert.Equal(0, items.IndexOfPrevious("a", 2));
            Assert.Equal(-1, items.IndexOfPrevious("c", 3));
        }

        [Fact]
        public void IterateAndRepeatMakeSequences()
        {
            // Iterate yields the seed and then keeps applying the function until it has 3 items:
            // 1, 2, 4.
            Assert.Equal(new[] { 1, 2, 4 }, ExtMethods.Iterate(1, 3, x => x * 2));
            Assert.Equal(new[] { "x", "x" }, ExtMethods.Repeat("x", 2));
        }

        [Fact]
        public void AsReadOnlyCopiesTheItems()
        {
            var source = new List<int> { 1 };
            var copy = source.AsReadOnly<int>();
            // Adding to the source after the call leaves the copy unchanged.
            source.Add(2);

            Assert.Equal(new[] { 1 }, copy);
        }

        [Fact]
        public void ToDataSetMakesAColumnPerPropertyAndDbNullForNull()
        {
            var people = new[] { new Person { Name = "Ann", Age = 30 }, new Person { Name = "Bob" } };

            var table = people.ToDataSet("People").Tables["People"];

            // Age is int?, but its column is typed int, and Bob's unset Age is stored as DBNull.
            Assert.Equal(typeof(int), table.Columns["Age"].DataType);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("Ann", table.Rows[0]["Name"]);
            Assert.Equal(30, table.Rows[0]["Age"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Age"]);
        }

        [Fact]
        public void ToDataSetRejectsAMissingTableName()
        {
            var people = new Person[0];

            // A null table name gives ArgumentNullException and an empty one gives
            // ArgumentException, the same split that ThrowIfNullOrEmpty makes.
            Assert.Throws<ArgumentNullException>(() => people.ToDataSet(null));
            Assert.Throws<ArgumentException>(() => people.ToDataSet(""));
            Assert.Throws<ArgumentNullException>(() => ((Person[])null).ToDataSet("People"));
        }
    }
}
