using System;

namespace Lanvitec.Core.Extensions.DateTimeOffsetExtensions
{
    /// <summary>
    /// Provides extensions for the DateTimeOffset struct.
    /// </summary>
    internal class NamespaceDoc
    {
        // only defined for documentation purposes
    }
}
