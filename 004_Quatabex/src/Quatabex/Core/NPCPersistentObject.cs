/*
 * Saves and restores an NPC's dialogue state: the Yarn program name of the selected dialogue
 * option, whether non-fallback options are forbidden, and a dialogue day count. All of these live
 * on an NPCDialogue found on the object or its children.
 */
namespace Quatabex.Core
{
    public class NPCPersistentObject : PersistentObject
    {
        private NPCDialogue _npcDialogue;

        protected override void InitReferences()
        {
            _npcDialogue = GetComponentInChildren<NPCDialogue>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new NPCPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            NPCPersistentObjectData castedData = (NPCPersistentObjectData)data;

            DialogueOption selectedOption = _npcDialogue.DialogueOptionSelector.SelectedOption;
            // Without a selected option or program, YarnProgramName keeps its default of null.
            if (selectedOption != null && selectedOption.yarnProgram != null)
            {
                castedData.YarnProgramName = _npcDialogue.DialogueOptionSelector.SelectedOption.yarnProgram.name;
            }
            castedData.IsNonFallbackForbidden = _npcDialogue.DialogueOptionSelector.IsNonFallbackForbidden;
            castedData.DialogueDayCount = _npcDialogue.dialogueDayCount;
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            // Does not call base.LoadDataIntoObject; it applies only the name and prefab address
            // itself, so saved position and rotation are not applied here.
            gameObject.name = data.name;
            PrefabAddress = data.prefabAddress;
            NPCPersistentObjectData castedData = (NPCPersistentObjectData)data;

            _npcDialogue.DialogueOptionSelector.SetOptionByYarnProgramName(castedData.YarnProgramName);
            _npcDialogue.DialogueOptionSelector.SetForbidNonFallback(castedData.IsNonFallbackForbidden);
            _npcDialogue.dialogueDayCount = castedData.DialogueDayCount;
        }
    }
}
