using System;

namespace Lanvitec.Core.Types.Collections
{
    /// <summary>
    /// Both ends are inclusive, and Start is always no greater than End.
    /// </summary>
    public sealed class Range<T> where T : IComparable<T>
    {
        public T End { get; private set; }

        public T Start { get; private set; }

        /// <summary>
        /// The arguments may come in either order, so (7, 3) gives Start 3 and End 7.
        /// </summary>
        public Range(T start, T end)
        {
            //swap values to ensure the collection is valid
            if (start.CompareTo(end) <= 0)
            {
                Start = start;
                End = end;
            }
            else
            {
                Start = end;
                End = start;
            }
        }

        /// <summary>
        ///   Determines if the Value specified is within the defined range
        /// </summary>
        public bool Contains(T value)
        {
            return value.CompareTo(Start) >= 0 && value.CompareTo(End) <= 0;
        }

        /// <summary>
        ///   Returns a range in which is within both ranges.
        ///   Examples: 1-5 and 3-7 would return 3-5
        ///   1-5 and 5-7 would return 5
        ///   1-5 and 6-7 would return null
        /// </summary>
        /// <param name="target">
        ///   The range to find the intersections with
        /// </param>
        /// <returns>
        ///   The intersecting range or null if no intersections.
        /// </returns>
        public Range<T> Intersect(Range<T> target)
        {
            // The three containment tests cover every overlap, including a target that encloses
            // this range. Touching ends give one point, so 1-5 with 5-7 gives 5-5. A null target
            // throws.
            Range<T> result = null;
            //if the ranges overlap
            if (Contains(target.Start) || Contains(target.End) || target.Contains(Start))
            {
                //get the proper start value
                var start = Start.CompareTo(target.Start) >= 0 ? Start : target.Start;
                //get the proper end value
                var end = End.CompareTo(target.End) <= 0 ? End : target.End;

                //intersecting collection is from greatest start, to lowest end
                result = new Range<T>(start, end);
            }
            return result;
        }

        /// <summary>
        ///   Returns the string representation of this range.
        /// </summary>
        public override string ToString()
        {
            // Prints, for example, 3,5.
            return Start + "," + End;
        }
    }
}
