using System.Runtime.InteropServices;

using Lanvitec.Core.Localization;

namespace Lanvitec.Core.Localization
{
    /// <summary>
    ///   This class allows you to modify existing resources, and change the default strings used by the framework.
    /// </summary>
    [ComVisible(false)]
    public static class ResourceProvider
    {
        /// <summary>
        ///   Returns a ResourceCustomizer instance.
        /// </summary>
        public static ResourceCustomizer Customizer { get { return ResourceCustomizerLocator.Customizer; } }

        //
        // This class acts as a wrapper for the more dynamic SR class.
        // It also allows you to limit the surface of the names that can be customized
        // without running into naming conflicts with the resource listing from the SR class.
        //
        
        /// <summary>
        ///   Gets a resource string from the SR class.
        ///   The overload takes an additional parameter which is a list of substitution args.
        /// </summary>
        public static string GetString(string name, params object[] args) { return SR.GetString(null, name, args); }

        /// <summary>
        ///   Gets a resource string from the SR class.
        /// </summary>
        public static string GetString(string name) { return SR.GetString(null, name); }

        /// <summary>
        ///   Gets an object from the SR class.
        /// </summary>
        public static object GetObject(string name) { return SR.GetObject(null, name); }
    }
}
