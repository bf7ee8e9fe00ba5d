/*
 * Checks Range<int>: the constructor stores the smaller end first, ToString prints the ends as
 * "low,high", Contains includes both ends, and Intersect yields the shared part or null.
 */
using Lanvitec.Core.Types.Collections;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class RangeTests
    {
        [Fact]
        public void ConstructorOrdersTheEndsAndContainsIncludesThem()
        {
            var range = new Range<int>(7, 3);

            Assert.Equal("3,7", range.ToString());
            Assert.True(range.Contains(3));
            Assert.True(range.Contains(7));
            Assert.False(range.Contains(2));
            Assert.False(range.Contains(8));
        }

        [Fact]
        public void IntersectGivesTheCommonPartOrNull()
        {
            var range = new Range<int>(1, 5);

            Assert.Equal("3,5", range.Intersect(new Range<int>(3, 7)).ToString());
            // Ranges that only touch at 5 intersect in the single-point range 5,5, while a gap, as
            // with 6..7, gives null.
            Assert.Equal("5,5", range.Intersect(new Range<int>(5, 7)).ToString());
            Assert.Equal("1,5", range.Intersect(new Range<int>(0, 9)).ToString());
            Assert.Null(range.Intersect(new Range<int>(6, 7)));
        }
    }
}
