namespace Lanvitec.Core.Extensions.IEnumerableGenericExtensions
{
    /// <summary>
    /// Namespace XML documentation class.
    /// </summary>
    class NamespaceDoc
    {
    }
}
