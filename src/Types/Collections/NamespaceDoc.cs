namespace Lanvitec.Core.Types.Collections
{
    /// <summary>
    ///   Classes dedicated to improving collection managment.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
