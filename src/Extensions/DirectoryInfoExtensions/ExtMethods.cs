using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lanvitec.Core.Extensions.IEnumerableGenericExtensions;

namespace Lanvitec.Core.Extensions.DirectoryInfoExtensions
{
    /// <summary>
    /// File search helpers for DirectoryInfo. Unreadable folders surface the exceptions thrown by
    /// GetFiles and GetDirectories, and no partial result is returned.
    /// </summary>
    public static class ExtMethods
    {
        #region GetFiles Method

        /// <summary>
        /// Returns a file list from a directory using a list search patterns (e.g. *.txt|*.doc).
        /// </summary>
        /// <param name="directory">The directory to search.</param>
        /// <param name="patterns">The list of search patterns to match against in the directory.</param>
        /// <returns>The collection of files found in the target directory matching the specified patterns.</returns>
        public static FileInfo[] GetFiles(this DirectoryInfo directory, params string[] patterns)
        {
            List<FileInfo> files = new List<FileInfo>();

            // A file that matches more than one pattern is added once per matching pattern, so the
            // result can hold duplicates. If no patterns are passed, the result is an empty array.
            foreach (string pattern in patterns)
                files.AddRange(directory.GetFiles(pattern));

            return files.ToArray();
        }

        #endregion GetFiles Method

        #region FindFileRecursive Methods

        /// <summary>
        /// Recursively locates and returns the first file within a directory and its sub-directories matching the search pattern (e.g. *.txt).
        /// </summary>
        /// <param name="directory">The directory instance from which to start the recursive search.</param>
        /// <param name="pattern">The search pattern to match against in the directory.</param>
        /// <returns>The first file found in the target directory and its sub-directories matching the specified pattern; null is returned if there was no file located.</returns>
        public static FileInfo FindFileRecursive(this DirectoryInfo directory, string pattern)
        {
            // The current directory is checked before any subdirectory, so the search goes
            // depth-first and files nearer the top are found first when a match exists there.
            FileInfo[] files = directory.GetFiles(pattern);

            // The result is the first entry in the order GetFiles returns, which is not sorted.
            if (files.Length > 0)
                return files[0];

            // Each subdirectory's whole tree is searched before the next subdirectory. Recursion
            // depth equals the folder depth.
            foreach (DirectoryInfo subDir in directory.GetDirectories())
            {
                FileInfo file = FindFileRecursive(subDir, pattern);

                if (file != null)
                    return file;
            }

            // Null means no match anywhere in the tree.
            return null;
        }

        /// <summary>
        /// Recursively locates and returns the first file within a directory and its sub-directories matching the specified predicate.
        /// </summary>
        /// <param name="directory">The directory instance from which to start the recursive search.</param>
        /// <param name="predicate">The conditions of the elements to search for.</param>
        /// <returns>The first file found in the target directory and its sub-directories matching the predicate; null is returned if there was no file located.</returns>
        public static FileInfo FindFileRecursive(this DirectoryInfo directory, Func<FileInfo, bool> predicate)
        {
            // Every file in this folder is tested before descending, and the search stops at the
            // first file the predicate accepts.
            foreach (FileInfo file in directory.GetFiles())
            {
                if (predicate(file))
                    return file;
            }

            foreach (DirectoryInfo subDir in directory.GetDirectories())
            {
                FileInfo file = FindFileRecursive(subDir, predicate);

                if (file != null)
                    return file;
            }

            return null;
        }

        #endregion FindFileRecursive Methods

        #region FindFilesRecursive Methods

        /// <summary>
        /// Recursively locates and returns the files within a directory and its sub-directories matching the search pattern (e.g. *.txt).
        /// </summary>
        /// <param name="directory">The target directory from which to start the recursive search.</param>
        /// <param name="pattern">The search pattern to match against in the directory.</param>
        /// <returns>The list of files found in the target directory and its sub-directories matching the specified pattern.</returns>
        public static FileInfo[] FindFilesRecursive(this DirectoryInfo directory, string pattern)
        {
            List<FileInfo> foundFiles = new List<FileInfo>();
            // One list is shared across all recursion levels, which avoids building and merging an
            // array for each folder.
            ExtMethods.FindFilesRecursive(directory, pattern, foundFiles);
            return foundFiles.ToArray();
        }

        private static void FindFilesRecursive(DirectoryInfo directory, string pattern, List<FileInfo> foundFiles)
        {
            // Files of a folder come before those of its subfolders, in depth-first order.
            foundFiles.AddRange(directory.GetFiles(pattern));
            // Uses the ForEach extension from IEnumerableGenericExtensions on the directory array.
            directory.GetDirectories().ForEach(d => ExtMethods.FindFilesRecursive(d, pattern, foundFiles));
        }

        /// <summary>
        /// Recursively locates and returns the files within a directory and its sub-directories matching the specified predicate.
        /// </summary>
        /// <param name="directory">The target directory from which to start the recursive search.</param>
        /// <param name="predicate">The conditions of the elements to search for.</param>
        /// <returns>The list of files found in the target directory and its sub-directories matching the predicate.</returns>
        public static FileInfo[] FindFilesRecursive(this DirectoryInfo directory, Func<FileInfo, bool> predicate)
        {
            List<FileInfo> foundFiles = new List<FileInfo>();
            ExtMethods.FindFilesRecursive(directory, predicate, foundFiles);
            return foundFiles.ToArray();
        }

        private static void FindFilesRecursive(DirectoryInfo directory, Func<FileInfo, bool> predicate, List<FileInfo> foundFiles)
        {
            // Where is evaluated here by AddRange, so the predicate runs once per file as each
            // folder is visited.
            foundFiles.AddRange(directory.GetFiles().Where(predicate));
            directory.GetDirectories().ForEach(d => ExtMethods.FindFilesRecursive(d, predicate, foundFiles));
        }

        #endregion FindFilesRecursive Methods
    }
}
