/*
 * Builds the story's speakers, dialogue settings and quests. RegisterStory creates the speaker
 * settings, then reads each named .yarn script through Yarn. Yarn reads the file anew on every
 * call, from the "Dialogues" folder under the program's base directory. The fisherman's and
 * Grace's dialogue settings list options that are chosen by priority and conditions, with one
 * fallback each. Two quests are appended to the quest list held by Quests. Their stage and
 * objective texts are LocalizedStrings whose keys StoryQuest derives from the quest id; the
 * "Quests" table registered at the end supplies those keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatabex.Core;
using Quatabex.Core.YarnCommands;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using Voice = Quatabex.UI.YarnToQuatabexDialogueUI.NPCVoice;

namespace Quatabex.Start
{
    /// <summary>The story's assets: the .yarn scripts shipped with the game (004_Quatabex's Dialogues folder, copied beside
    /// the program), the fisherman and the player as speakers, the fisherman's dialogue settings, and his two quests with
    /// their stages and objectives.</summary>
    public static partial class Assets
    {
        /// <summary>
        /// Used both for the fisherman's settings name and as his npcName.
        /// </summary>
        public const string FisherName = "Fisher";
        public const string CanneryQuest = "SQ_Cannery";
        public const string MackerelQuest = "SQ_Mackerel";

        /// <summary>The global blackboard key set once the first delivery's wares are on a shelf.</summary>
        public const string ShopRestockedKey = "ShopRestocked";

        /// <summary>
        /// Grace and Guy are the delivery characters; Guy's delivery script is kept as a program
        /// rather than as a dialogue option.
        /// </summary>
        public static NPCSettings Grace { get; private set; }
        public static DialogueSettings GraceDialogue { get; private set; }
        public static NPCSettings Guy { get; private set; }
        public static YarnProgram GuyDelivery { get; private set; }
        public static NPCSettings PlayerSpeaker { get; private set; }
        public static NPCSettings Fisher { get; private set; }
        public static DialogueSettings FisherDialogue { get; private set; }
        public static YarnProgram Intro { get; private set; }
        public static YarnProgram Camper { get; private set; }

        static void RegisterStory()
        {
            // The player speaks with the same voice value as Guy.
            PlayerSpeaker = Speaker("Player", Voice.Guy);
            Fisher = Speaker(FisherName, Voice.Fisher);
            Intro = Yarn("Intro");
            Camper = Yarn("Camper");

            // The cannery talk outranks small talk (priority 1) and is offered only while the Yarn
            // variable $PipesOpened is undefined.
            var cannery = new DialogueOption
            {
                yarnProgram = Yarn("FisherCannery"), priority = 1,
                conditions = new DialogueConditionSet
                {
                    conditions = { new DialogueCondition { variablePath = "$PipesOpened", comparison = DialogueConditionComparison.IsNotDefined } },
                },
            };
            // The fallback option, with no priority or conditions set.
            var smallTalk = new DialogueOption { yarnProgram = Yarn("FisherSmallTalk") }.SetField("isFallback", true);
            FisherDialogue = Make<DialogueSettings>("FisherDialogue");
            FisherDialogue.dialogueOptions = new List<DialogueOption> { cannery, smallTalk };
            FisherDialogue.menuProgram = Yarn("FisherMenu");

            Grace = Speaker("Grace", Voice.Grace);
            Guy = Speaker("Guy", Voice.Guy);
            GuyDelivery = Yarn("GuyDelivery");
            GraceDialogue = Make<DialogueSettings>("GraceDialogue");
            // The delivery talk (priority 2) plays at most once and lets another non-fallback
            // option follow. The orders talk plays once, only after $ShopRestocked is defined.
            // Small talk is the fallback.
            GraceDialogue.dialogueOptions = new List<DialogueOption>
            {
                new() { yarnProgram = Yarn("GraceDelivery"), priority = 2, maxPlayCount = 1, allowFurtherNonFallback = true },
                new()
                {
                    yarnProgram = Yarn("GraceOrders"), priority = 1, maxPlayCount = 1,
                    conditions = new DialogueConditionSet
                    {
                        conditions = { new DialogueCondition { variablePath = "$" + ShopRestockedKey, comparison = DialogueConditionComparison.IsDefined } },
                    },
                },
                new DialogueOption { yarnProgram = Yarn("GraceSmallTalk") }.SetField("isFallback", true),
            };
            GraceDialogue.menuProgram = Yarn("GraceMenu");

            ((List<QuestSetting>)Quests.GetField("quests")).AddRange(new[]
            {
                StoryQuest(CanneryQuest, new[] { 0, 10, 20 }, new[] { 0, 1 }), StoryQuest(MackerelQuest, new[] { 0 }, new[] { 0 }),
            });

            // Keys must match StoryQuest's "{id}_Stage{n}" and "{id}_Objective{n}" forms, e.g.
            // "SQ_Cannery_Stage10".
            LocalizationSettings.RegisterTable("en", "Quests", new Dictionary<string, string>
            {
                [CanneryQuest] = "The old cannery",
                [CanneryQuest + "_Stage0"] = "The fisherman at the harbour wants a word.",
                [CanneryQuest + "_Stage10"] = "The cannery pipes are stuck. The valve is by the pier.",
                [CanneryQuest + "_Stage20"] = "Water runs through the pipes again. The fish are biting.",
                [CanneryQuest + "_Objective0"] = "Talk to the fisherman",
                [CanneryQuest + "_Objective1"] = "Open the cannery pipes",
                [MackerelQuest] = "A bucket for the fisherman", [MackerelQuest + "_Stage0"] = "The fisherman could use a bucket.",
                [MackerelQuest + "_Objective0"] = "Bring the fisherman a bucket",
                ["Talk"] = "Talk", ["QuestStarted"] = "New quest", ["QuestCompleted"] = "Quest completed", ["QuestFailed"] = "Quest failed",
            });
        }

        /// <summary>A shipped .yarn script, read as the importer reads it into a program asset.</summary>
        public static YarnProgram Yarn(string name)
            => YarnProgram.FromText(name, File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "Dialogues", name + ".yarn")));

        /// <summary>
        /// The asset is named with a "Settings" suffix, e.g. "FisherSettings", while npcName stays
        /// the bare name.
        /// </summary>
        static NPCSettings Speaker(string name, Voice voice)
        {
            var settings = Make<NPCSettings>(name + "Settings");
            settings.npcName = name;
            settings.voice = voice;
            return settings;
        }

        static QuestSetting StoryQuest(string id, int[] stages, int[] objectives)
        {
            var quest = Make<QuestSetting>(id);
            quest.id = id;
            quest.questNameRef = new LocalizedString("Quests", id);
            // Stages keep the order of the array. The mackerel quest's single stage 0 reads its
            // log entry from "SQ_Mackerel_Stage0".
            quest.stages = stages.Select(stage => new QuestSetting.QuestStage
            {
                stageId = stage, logEntryRef = new LocalizedString("Quests", $"{id}_Stage{stage}"),
            }).ToList();
            // Objectives are built the same way. An empty array would give an empty list.
            quest.objectives = objectives.Select(objective => new QuestSetting.QuestObjective
            {
                objectiveId = objective, objectiveTextRef = new LocalizedString("Quests", $"{id}_Objective{objective}"),
            }).ToList();
            return quest;
        }
    }
}
