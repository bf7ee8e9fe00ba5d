namespace Lanvitec.Core.Reflection
{
    /// <summary>
    ///   Classes dedicated to the reflection management of a software system.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
