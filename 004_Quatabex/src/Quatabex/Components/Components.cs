namespace Quatabex.Components
{
    // The reusable components' namespace, which OpenGameMenuScript and Placeable import; none of its types is
    // used by the files here.
    internal static class ComponentsNamespace
    {
    }
}
