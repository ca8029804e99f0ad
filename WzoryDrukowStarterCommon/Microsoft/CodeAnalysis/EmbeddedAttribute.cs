/*
 * Declares an internal sealed attribute whose only member is a parameterless constructor.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
        public EmbeddedAttribute() {}
    }
}
