namespace Lanvitec.Core.Localization
{
    /// <summary>
    ///   Classes dedicated to the localization and customization of resources.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
