namespace Quatabex.Core
{
    /// <summary>
    /// Marks game components that make up a world object (placeables and the like).
    /// </summary>
    public interface IComponent
    {
    }
}
