// Stand-in for Febucci Text Animator (not available here): the game only holds a reference to the typewriter
// component, so it has no members; Febucci.UI.Actions is imported but none of its types is used.
using UnityEngine;

namespace Febucci.UI
{
    public class TextAnimatorPlayer : MonoBehaviour { }
}

namespace Febucci.UI.Actions
{
    // No type of this namespace is used: this empty class only makes the namespace exist for `using`.
    public static class NamespaceMarker { }
}
