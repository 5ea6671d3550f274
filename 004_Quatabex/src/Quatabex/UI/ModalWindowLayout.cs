namespace Quatabex.UI
{
    /// <summary>Where the modal window puts its image: beside the message or above it.</summary>
    public enum ModalWindowLayout
    {
        Horizontal,
        Vertical
    }
}
