namespace Lanvitec.Core.Conversion
{
    /// <summary>
    /// Contains custom types and process classes used for data and value conversion between different types.
    /// </summary>
    class NamespaceDoc
    {
    }
}
