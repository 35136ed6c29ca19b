/*
 * Settable name, description and class path that each assembly-level resource attribute
 * implements.
 */
namespace ResourceBase {
    public interface IResourceAttribute {
        string Name { get; set; }
        string Description { get; set; }
        string ResourceClassPath { get; set; }
    }
}
