/*
 * Assembly-level attribute naming an object resource; the name comes from the constructor, and one
 * assembly may carry several of these attributes.
 */
using System;

namespace ResourceBase {
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
    public class ObjectResourceAttribute : Attribute, IResourceAttribute {
        public string Name { get; set; }
        public string Description { get; set; }
        public string ResourceClassPath { get; set; }

        public ObjectResourceAttribute(string name) {
            this.Name = name;
        }
    }
}
