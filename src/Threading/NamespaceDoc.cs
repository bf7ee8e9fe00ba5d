namespace Lanvitec.Core.Threading
{
    /// <summary>
    ///   Classes dedicated to managing the threads of a system.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
