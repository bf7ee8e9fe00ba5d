/*
 * Holds the base resource name and the single shared ResourceCustomizer instance.
 */
using Lanvitec.Core.Localization;

internal class AssemblyRef
{
    public const string BaseResourceName = "Lanvitec.Core.Resources";
}

internal class ResourceCustomizerLocator
{
    internal readonly static ResourceCustomizer Customizer = new ResourceCustomizer();
}
