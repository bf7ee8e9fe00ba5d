/*
 * Tests searching a list of strings for the next or previous line that contains a given substring.
 */
using System.Collections.Generic;
using Lanvitec.Core.Extensions.IListStringExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class IListStringExtensionsTests
    {
        private static readonly IList<string> Lines = new List<string> { "alpha", "beta", "gamma", "alphabet" };

        [Fact]
        public void IndexOfNextContainingSearchesFromTheStartIndex()
        {
            // The start index itself is searched. From 0 "alpha" is found at 0; from 1 the next
            // match is "alphabet" at 3.
            Assert.Equal(0, Lines.IndexOfNextContaining("alpha", 0));
            Assert.Equal(3, Lines.IndexOfNextContaining("alpha", 1));
            Assert.Equal(-1, Lines.IndexOfNextContaining("delta", 0));
        }

        [Fact]
        public void IndexOfPreviousContainingSearchesBackBeforeTheIndex()
        {
            // The backward search begins just before the given index. Count searches from the last
            // line, 3 finds "beta" at 1, and 0 has nothing before it, so it gives -1.
            Assert.Equal(3, Lines.IndexOfPreviousContaining("bet", Lines.Count));
            Assert.Equal(1, Lines.IndexOfPreviousContaining("bet", 3));
            Assert.Equal(-1, Lines.IndexOfPreviousContaining("alpha", 0));
        }
    }
}
