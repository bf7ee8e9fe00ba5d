using System;

namespace Lanvitec.Core.Extensions.DecimalExtensions
{
    /// <summary>
    /// Provides extensions for the Decimal struct.
    /// </summary>
    internal class NamespaceDoc
    {
        // only defined for documentation purposes
    }
}
