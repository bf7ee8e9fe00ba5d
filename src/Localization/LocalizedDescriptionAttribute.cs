/*
 * Description attribute that, on the first read of Description, replaces its stored text with
 * SR.GetUncustomizedString of that text and then returns it.
 */
using System;
using System.ComponentModel;

namespace Lanvitec.Core.Localization
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private bool _loaded;

        public LocalizedDescriptionAttribute(string description)
            : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!_loaded)
                {
                    // The flag is set before the lookup, so later reads skip it and return the
                    // replaced value.
                    _loaded = true;
                    DescriptionValue = SR.GetUncustomizedString(null, base.Description);
                }
                return base.Description;
            }
        }
    }
}
