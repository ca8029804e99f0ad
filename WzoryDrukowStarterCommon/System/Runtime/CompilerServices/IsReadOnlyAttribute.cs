/*
 * Declares an internal sealed attribute in this namespace, with only a parameterless constructor.
 */
namespace System.Runtime.CompilerServices
{
    internal sealed class IsReadOnlyAttribute : Attribute
    {
        public IsReadOnlyAttribute() {}
    }
}
