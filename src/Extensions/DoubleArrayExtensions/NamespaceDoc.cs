namespace Lanvitec.Core.Extensions.DoubleArrayExtensions
{
    /// <summary>
    /// Provides extensions for the double array class.
    /// </summary>
    internal class NamespaceDoc
    {
        // only defined for documentation purposes
    }
}
