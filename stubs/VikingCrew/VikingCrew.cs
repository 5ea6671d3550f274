// Stand-in for the VikingCrew tools (not available here): the game imports VikingCrew.Tools.UI and
// VikingCrew.Tools.Progress but uses none of their types; these empty types only make the namespaces exist.
using UnityEngine;

namespace VikingCrew.Tools.UI
{
    public class SpeechBubbleManager : MonoBehaviour { }
}

namespace VikingCrew.Tools.Progress
{
    public static class NamespaceMarker { }
}
