namespace Quatabex.UI
{
    /// <summary>Direction of a screen fade: Out darkens the screen, In brings the picture back.</summary>
    public enum FadeType
    {
        In,
        Out
    }
}
