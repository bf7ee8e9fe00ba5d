namespace Lanvitec.Core.Extensions.DirectoryInfoExtensions
{
    /// <summary>
    /// Provides extensions for the DirectoryInfo class.
    /// </summary>
    internal class NamespaceDoc
    {
        // only defined for documentation purposes
    }
}
