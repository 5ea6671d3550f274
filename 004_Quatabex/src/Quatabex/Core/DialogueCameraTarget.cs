using Quatabex.Utility;

namespace Quatabex.Core
{
    /// <summary>
    /// The point a blocking dialogue frames: DialogueUtils puts it between the speakers and adds it to the
    /// camera target group for the length of the dialogue.
    /// </summary>
    public class DialogueCameraTarget : SingletonFindableMonobehavior<DialogueCameraTarget>
    {
    }
}
