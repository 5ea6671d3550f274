/*
 * Save record of an NPC's dialogue selection and dialogue day count.
 */
namespace Quatabex.Core
{
    public class NPCPersistentObjectData : PersistentObjectData
    {
        public string YarnProgramName;
        public bool IsNonFallbackForbidden;
        public int DialogueDayCount;
    }
}
