/*
 * Empty internal class that only carries the Lanvitec.Core.IO namespace.
 */
namespace Lanvitec.Core.IO
{
    internal class NamespaceDoc
    {
    }
}
