namespace Lanvitec.Core
{
    /// <summary>
    /// Represents the sign of a numeric value.
    /// </summary>
    public enum NumberSign
    {
        /// <summary>
        /// Represents a value that is less than zero.
        /// </summary>
        Negative = -1,

        /// <summary>
        /// Represents a value that is equal to zero.
        /// </summary>
        Zero = 0,

        /// <summary>
        /// Represents a value that is greater than zero.
        /// </summary>
        Positive = 1,
    }
}
