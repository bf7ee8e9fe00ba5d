namespace Lanvitec.Core.Conversion
{
    /// <summary>
    /// Provides for denoting the boundary arrangement direction operators for value sorting and rearranging under various circumstances.
    /// </summary>
    public enum Endianness
    {
        /// <summary>
        /// Represents the method of sorting that starts at the end (or right) portion of the entity.
        /// </summary>
        LittleEndian = 0,

        /// <summary>
        /// Represents the method of sorting that starts at the front (or left) portion of the entity.
        /// </summary>
        BigEndian,
    }
}
