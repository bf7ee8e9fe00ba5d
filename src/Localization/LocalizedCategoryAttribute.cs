/*
 * Category attribute whose text is produced by GetLocalizedString, which passes the given category
 * name to SR.GetUncustomizedString with null as its first argument.
 */
using System;
using System.ComponentModel;

namespace Lanvitec.Core.Localization
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category)
            : base(category)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return SR.GetUncustomizedString(null, value);
        }
    }
}
