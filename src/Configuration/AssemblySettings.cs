using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Lanvitec.Core.Configuration
{
    /// <summary>
    /// Provides support for acquiring configuration settings that are customizable and localized to a specific .NET assembly.
    /// </summary>
    public class AssemblySettings
    {
        /// <summary>
        /// Stays null when no config file is found, it cannot be read, or it has no
        /// assemblySettings element. The indexer allows for this.
        /// </summary>
        private IDictionary _settings;

        /// <summary>
        /// Creates a new instance of the <see cref="AssemblySettings"/> class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AssemblySettings()
            : this(Assembly.GetCallingAssembly())
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="AssemblySettings"/> class.
        /// </summary>
        /// <param name="asm">The associated assembly.</param>
        public AssemblySettings(Assembly asm)
        {
            this._settings = GetConfig(asm);
        }

        /// <summary>
        /// Fetches the value of the specified setting.
        /// </summary>
        /// <param name="key">The name which uniquely identifies the setting.</param>
        /// <returns>The value of the setting.</returns>
        public string this[string key]
        {
            get
            {
                // A null dictionary, a missing key or a non-string value all give an empty string,
                // so callers never receive null.
                string result = string.Empty;
                if (this._settings != null)
                {
                    result = (this._settings[key] as string);
                }
                return (result ?? string.Empty);
            }
        }

        /// <summary>
        /// Reloads the current configuration data from the application configuration file of this assembly.
        /// </summary>
        public void Reload()
        {
            // Reads the config of whichever assembly calls Reload, which may not be the assembly
            // this instance was first built for.
            this._settings = GetConfig(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Reloads the current configuration data from the application configuration file of the assembly specified.
        /// </summary>
        /// <param name="asm">The <see cref="Assembly"/> that holds the application configuration.</param>
        public void Reload(Assembly asm)
        {
            this._settings = GetConfig(asm);
        }

        /// <summary>
        /// Reads the configuration data that belongs to the current assembly.
        /// </summary>
        /// <returns>A dictionary containing key-value pairs of the configuration settings.</returns>
        public static IDictionary GetConfig()
        {
            return GetConfig(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Reads the configuration data that belongs to the specified assembly.
        /// </summary>
        /// <param name="asm">The assembly that holds the associated configuration settings.</param>
        /// <returns>A dictionary containing key-value pairs of the configuration settings.</returns>
        public static IDictionary GetConfig(Assembly asm)
        {
            string configAddress = (asm.CodeBase + ".config");
            try
            {
                XmlDocument doc = new XmlDocument();
                // A document containing a DTD throws here and ends up in the empty catch, so the
                // result is null.
                using (XmlTextReader reader = new XmlTextReader(configAddress) { DtdProcessing = DtdProcessing.Prohibit })
                    doc.Load(reader);

                XmlNodeList nodeList = doc.GetElementsByTagName("assemblySettings");
                foreach (XmlNode node in nodeList)
                {
                    if (node.LocalName == "assemblySettings")
                    {
                        // Only the first matching element is used. DictionarySectionHandler turns
                        // its add, remove and clear children into key/value pairs.
                        return (new DictionarySectionHandler().Create(null, null, node) as IDictionary);
                    }
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
