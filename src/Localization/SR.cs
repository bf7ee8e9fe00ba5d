using System.Globalization;
using System.Resources;

namespace Lanvitec.Core.Localization
{
    /// <summary>
    /// Reads the library's resources; customized strings take precedence over them.
    /// </summary>
    internal static class SR
    {
        private static readonly ResourceManager Resources =
            new ResourceManager(AssemblyRef.BaseResourceName, typeof(SR).Assembly);

        /// <summary>
        /// Gets the customized string, else the resource string, else null.
        /// </summary>
        public static string GetString(CultureInfo culture, string name)
        {
            return ResourceCustomizerLocator.Customizer.GetCustomizedString(name) ?? GetUncustomizedString(culture, name);
        }

        /// <summary>
        /// Gets the string as <see cref="GetString(CultureInfo, string)"/> does, formatted with the args.
        /// </summary>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            string format = GetString(culture, name);
            return (format == null) ? null : string.Format(culture, format, args);
        }

        /// <summary>
        /// Gets the resource string, passing over any customization.
        /// </summary>
        public static string GetUncustomizedString(CultureInfo culture, string name)
        {
            return Resources.GetString(name, culture);
        }

        /// <summary>
        /// Gets the resource object.
        /// </summary>
        public static object GetObject(CultureInfo culture, string name)
        {
            return Resources.GetObject(name, culture);
        }
    }
}
