/*
 * Checks the joining extensions on double and decimal arrays and on lists: items are separated by
 * the given char with nothing added at the ends, and an empty array gives an empty string.
 */
using System.Collections.Generic;
using Lanvitec.Core.Extensions.DecimalArrayExtensions;
using Lanvitec.Core.Extensions.DoubleArrayExtensions;
using Lanvitec.Core.Extensions.IListGenericExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class ToDelimitedStringTests
    {
        [Fact]
        public void ArraysAndListsJoinWithTheSeparatorBetweenItems()
        {
            Assert.Equal("1;2;3", new double[] { 1, 2, 3 }.ToDelimitedString(';'));
            Assert.Equal("4|5", new decimal[] { 4, 5 }.ToDelimitedString('|'));
            Assert.Equal("a,b", new List<string> { "a", "b" }.ToDelimitedString(','));
            Assert.Equal("", new double[0].ToDelimitedString(';'));
        }

        [Fact]
        public void PrettyStringBracketsTheItems()
        {
            // PrettyString wraps the items in brackets with ", " between them, and an empty list
            // gives "[]".
            Assert.Equal("[1, 2, 3]", new List<int> { 1, 2, 3 }.PrettyString());
            Assert.Equal("[]", new List<int>().PrettyString());
        }
    }
}
