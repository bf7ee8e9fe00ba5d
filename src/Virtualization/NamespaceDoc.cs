namespace Lanvitec.Core.Virtualization
{
    /// <summary>
    ///   Classes dedicated to the virtualization of computers.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
