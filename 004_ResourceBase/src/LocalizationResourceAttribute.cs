/*
 * Assembly-level attribute tagging a localization resource with a culture; name, description and
 * class path are optional named properties.
 */
using System;
using System.Globalization;

namespace ResourceBase {
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
    public class LocalizationResourceAttribute : Attribute, IResourceAttribute {
        public CultureInfo Culture { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ResourceClassPath { get; set; }

        public LocalizationResourceAttribute(string culture) {
            // An unrecognized culture name makes CultureInfo throw when the attribute is read.
            this.Culture = new CultureInfo(culture);
        }
    }
}
