using System;

namespace Lanvitec.Core.Extensions.DateTimeExtensions
{
    /// <summary>
    /// Provides extensions for the DateTime struct.
    /// </summary>
    internal class NamespaceDoc
    {
        // only defined for documentation purposes
    }
}
