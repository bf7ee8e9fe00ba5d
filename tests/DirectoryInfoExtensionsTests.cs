/*
 * Tests file search helpers on DirectoryInfo against a small tree. The tree is built fresh in a
 * GUID-named temp folder for each test and deleted in Dispose. GetFiles matches only the top
 * folder, while both Find methods descend into subfolders.
 */
using System;
using System.IO;
using System.Linq;
using Lanvitec.Core.Extensions.DirectoryInfoExtensions;
using Xunit;

namespace Lanvitec.Core.Tests
{
    // Each test gets a tree of its own: root/a.txt, root/b.doc, root/sub/c.txt, root/sub/deep/d.log
    public class DirectoryInfoExtensionsTests : IDisposable
    {
        private readonly DirectoryInfo _root = new DirectoryInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));

        public DirectoryInfoExtensionsTests()
        {
            // Creating sub/deep also creates sub, so every file written below has its folder.
            Directory.CreateDirectory(Path.Combine(_root.FullName, "sub", "deep"));
            // Each file's content is its own relative path. The forward slashes in the names are
            // combined into full paths.
            foreach (var file in new[] { "a.txt", "b.doc", "sub/c.txt", "sub/deep/d.log" })
                File.WriteAllText(Path.Combine(_root.FullName, file), file);
        }

        public void Dispose()
        {
            _root.Delete(true);
        }

        [Fact]
        public void GetFilesTakesEveryPattern()
        {
            var names = _root.GetFiles("*.txt", "*.doc").Select(f => f.Name).OrderBy(n => n);

            Assert.Equal(new[] { "a.txt", "b.doc" }, names);
            // An empty pattern list gives no files, not every file.
            Assert.Empty(_root.GetFiles(new string[0]));
        }

        [Fact]
        public void FindFileRecursiveLooksInSubfoldersAndGivesNullWhenNothingMatches()
        {
            // d.log lies two levels down, so the search has to descend to find it.
            Assert.Equal("d.log", _root.FindFileRecursive("*.log").Name);
            Assert.Equal("c.txt", _root.FindFileRecursive(f => f.Name.StartsWith("c")).Name);
            // When nothing matches, both forms give null instead of throwing.
            Assert.Null(_root.FindFileRecursive("*.xml"));
            Assert.Null(_root.FindFileRecursive(f => false));
        }

        [Fact]
        public void FindFilesRecursiveGathersTheWholeTree()
        {
            // c.txt comes from sub, so the results gather the whole tree. OrderBy keeps the check
            // independent of enumeration order.
            Assert.Equal(new[] { "a.txt", "c.txt" }, _root.FindFilesRecursive("*.txt").Select(f => f.Name).OrderBy(n => n));
            Assert.Equal(new[] { "b.doc", "d.log" },
                _root.FindFilesRecursive(f => !f.Name.EndsWith(".txt")).Select(f => f.Name).OrderBy(n => n));
        }
    }
}
