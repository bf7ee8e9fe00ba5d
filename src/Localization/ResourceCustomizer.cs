using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Lanvitec.Core.Extensions.StringExtensions;

namespace Lanvitec.Core.Localization
{
    /// <summary>
    ///   Allows you to specify customized strings that take precedence over those defined in resources.
    /// </summary>
    [ComVisible(false)]
    public sealed class ResourceCustomizer
    {
        private Hashtable _customizedStrings;

        /// <summary>
        /// The table is created on first access, so the members that use this property never see
        /// null.
        /// </summary>
        private Hashtable CustomizedStrings
        {
            get
            {
                if (this._customizedStrings == null)
                {
                    this._customizedStrings = new Hashtable();
                }
                return this._customizedStrings;
            }
        }

        /// <summary>
        /// Incremented on every set and reset, even one that changes nothing, so comparing two
        /// values shows whether anything may have changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CustomizedStringsVersion { get; private set; }

        /// <summary>
        ///  Gets a customized string.  If the string has not been customized, null is returned.
        /// </summary>
        public string GetCustomizedString(string name)
        {
            // A null name makes Hashtable throw ArgumentNullException.
            if (!(CustomizedStrings.Contains(name))) return null;

            return CustomizedStrings[name] as string;
        }

        /// <summary>
        ///   Clears all string customizations.
        /// </summary>
        public void ResetAllCustomizedStrings()
        {
            // Nothing was ever stored, so the version is left unchanged.
            if (_customizedStrings == null) return;

            _customizedStrings.Clear();
            CustomizedStringsVersion++;
        }

        /// <summary>
        ///   Clears the customized value specified.
        /// </summary>
        public void ResetCustomizedString(string name)
        {
            SetCustomizedString(name, null);
        }

        /// <summary>
        ///   Adds a new customized value.
        /// </summary>
        public void SetCustomizedString(string name, string customizedText)
        {
            // Clear any existing customization for this name.
            if (CustomizedStrings.Contains(name))
                CustomizedStrings.Remove(name);

            // Text rejected by IsNotEmpty leaves the name uncustomized. ResetCustomizedString uses
            // this by passing null.
            if (customizedText.IsNotEmpty())
                CustomizedStrings.Add(name, customizedText);
            
            // Bump our version.
            CustomizedStringsVersion++;
        }
    }
}
