/*
 * Assembly-level attribute naming a style resource through its constructor and carrying a WPF base
 * color; several may be applied to one assembly.
 */
using System;
using System.Windows.Media;

namespace ResourceBase {
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
    public class StyleResourceAttribute : Attribute, IResourceAttribute {
        public string Name { get; set; }
        public string Description { get; set; }
        public string ResourceClassPath { get; set; }

        public Color BaseColor { get; set; }

        public StyleResourceAttribute(string name) {
            this.Name = name;
        }
    }
}
