/*
 * Tests IList<T> extensions that change lists in place: AddRange, stack-style Push and Pop,
 * chunking with Split, Rotate, Shuffle and Swap. It also covers how they behave on an empty list
 * and on out-of-range arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanvitec.Core.Extensions.IListGenericExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class IListGenericExtensionsTests
    {
        [Fact]
        public void ListWorksAsAStack()
        {
            // Declared as IList<int> so that First and Last resolve to the IList extensions.
            // LINQ's First would throw on the empty list in the next test.
            IList<int> list = new List<int> { 1 };
            list.AddRange(2, 3);
            list.Push(4);

            // Pop removes and returns the last item, 4, leaving 1, 2, 3. RemoveLast below then
            // drops the 3.
            Assert.Equal(4, list.Pop());
            Assert.Equal(1, list.First());
            Assert.Equal(3, list.Last());
            list.RemoveLast();
            Assert.Equal(new[] { 1, 2 }, list);
        }

        [Fact]
        public void EmptyListGivesDefaultsButPopThrows()
        {
            IList<int> list = new List<int>();

            // On an empty list, First and Last give default(int), 0, and RemoveLast does nothing,
            // but Pop throws ArgumentException.
            Assert.Equal(0, list.First());
            Assert.Equal(0, list.Last());
            list.RemoveLast();
            Assert.Throws<ArgumentException>(() => list.Pop());
        }

        [Fact]
        public void SplitMakesChunksOfCountWithAShorterLastOne()
        {
            var chunks = new List<int> { 1, 2, 3, 4, 5 }.Split(2);

            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5 } }, chunks.Select(c => c.ToArray()));
            // An empty list still gives one chunk.
            Assert.Single(new List<int>().Split(2));
        }

        [Fact]
        public void RotateMovesItemsLeftOrRight()
        {
            var left = new[] { 1, 2, 3, 4, 5 };
            var right = new[] { 1, 2, 3, 4, 5 };

            // A left shift by 2 moves the first two items to the end. A right shift by 2 moves the
            // last two items to the front.
            left.Rotate(2, true);
            right.Rotate(2, false);

            Assert.Equal(new[] { 3, 4, 5, 1, 2 }, left);
            Assert.Equal(new[] { 4, 5, 1, 2, 3 }, right);
        }

        [Fact]
        public void RotateRejectsAShiftOutOfRange()
        {
            var items = new[] { 1, 2, 3 };

            // A shift of 0 or one greater than the length throws. A shift equal to the length is
            // allowed and leaves the order as it was.
            Assert.Throws<ArgumentException>(() => items.Rotate(0, true));
            Assert.Throws<ArgumentException>(() => items.Rotate(4, false));
            items.Rotate(3, true);
            Assert.Equal(new[] { 1, 2, 3 }, items);
        }

        [Fact]
        public void ShuffleKeepsTheSameItems()
        {
            var items = Enumerable.Range(1, 50).ToList();

            // Shuffle is random, so the test checks only that the same 50 items remain. Passing
            // null as the random source throws.
            items.Shuffle();

            Assert.Equal(Enumerable.Range(1, 50), items.OrderBy(i => i));
            Assert.Throws<ArgumentNullException>(() => items.Shuffle(null));
        }

        [Fact]
        public void SwapExchangesTwoItems()
        {
            IList<string> list = new List<string> { "a", "b", "c" };

            list.Swap(0, 2);

            Assert.Equal(new[] { "c", "b", "a" }, list);
            // Index 3 is past the end of a three-item list.
            Assert.Throws<ArgumentOutOfRangeException>(() => list.Swap(0, 3));
        }
    }
}
