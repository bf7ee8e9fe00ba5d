namespace Lanvitec.Core.Cryptography
{
    /// <summary>
    /// Represents an enumeration of values that have an impact on how the value of a object ges generated.  The main impact being
    /// if duplicate values will be created repeatedly or not.
    /// </summary>
    public enum ValueGeneration
    {
        /// <summary>
        /// Represents duplicates are not allowed at any given instance.
        /// </summary>
        UniqueValuesOnly=0,
        /// <summary>
        /// Represents duplicates are allowed (even if they are generated on a rare instance.
        /// </summary>
        DuplicatesAllowed,
    }
}
