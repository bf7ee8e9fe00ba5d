namespace Lanvitec.Core.Extensions.DecimalArrayExtensions
{
    /// <summary>
    /// Provides extensions for the decimal array class.
    /// </summary>
    internal class NamespaceDoc
    {
        // only defined for documentation purposes
    }
}
