using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanvitec.Core.Extensions.IListStringExtensions
{
    /// <summary>
    /// Namespace XML documentation class.
    /// </summary>
    class NamespaceDoc
    {
    }

    /// <summary>
    /// Extensions for the System.Collections.Generic.IList'T' of strings.
    /// </summary>
    public static class ExtMethods
    {
        /// <summary>
        /// Finds the next item in the IList'string' containing the value.
        /// </summary>
        /// <param name="items">Items to look in.</param>
        /// <param name="value">Value to search for.</param>
        /// <param name="startIndex">Starting index to search.</param>
        /// <returns>
        /// Integer of the position next containing the value specified. -1 if not found.
        /// </returns>
        public static int IndexOfNextContaining(this IList<string> items, string value, int startIndex)
        {
            // The start index is inclusive; a start at or past Count returns -1 without looking,
            // while a negative start makes the indexer throw. Matching is ordinal and
            // case-sensitive, and an empty value matches any item.
            for (int positionIndex = startIndex; positionIndex < items.Count; ++positionIndex)
                if (items[positionIndex].Contains(value))
                    return positionIndex;
            return -1;
        }

        /// <summary>
        /// Finds the previous item in the IList'string' containing the value.
        /// </summary>
        /// <param name="items">Items to look in.</param>
        /// <param name="value">Value to search for.</param>
        /// <param name="fromIndex">Last index to search from.</param>
        /// <returns>
        /// Integer of the position previous containing the value specified. -1 if not found.
        /// </returns>
        public static int IndexOfPreviousContaining(this IList<string> items, string value, int fromIndex)
        {
            // The search begins at fromIndex - 1, so fromIndex itself is excluded; passing Count
            // scans the whole list backwards. A fromIndex of 0 or less returns -1 at once.
            for (int positionIndex = (fromIndex - 1); positionIndex > -1; --positionIndex)
                if (items[positionIndex].Contains(value))
                    return positionIndex;
            return -1;
        }
    }
}
