namespace Lanvitec.Core.Configuration
{
    /// <summary>
    /// Contains classes used to retrieve config settings.
    /// </summary>
    class NamespaceDoc
    {
    }
}
