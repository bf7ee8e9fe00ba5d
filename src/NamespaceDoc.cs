namespace Lanvitec.Core
{
    /// <summary>
    ///   Classes dedicated to the basic programming framework for the product.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
