using System.Collections.Generic;
using System.Linq;
using Quatabex.Core;
using Quatabex.Core.YarnCommands;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using Voice = Quatabex.UI.YarnToQuatabexDialogueUI.NPCVoice;

namespace Quatabex.Start
{
    /// <summary>The story's assets: the .yarn scripts shipped with the game, the fisherman and the player as speakers,
    /// the fisherman's dialogue settings, and his two quests with their stages and objectives.</summary>
    public static partial class Assets
    {
        public const string FisherName = "Fisher";
        public const string CanneryQuest = "SQ_Cannery";
        public const string MackerelQuest = "SQ_Mackerel";

        /// <summary>The new game's arrival: the bus drops the player off, the fisherman hands over the wallet and the
        /// planner, the quest and the walking tutorial start.</summary>
        public const string IntroYarn = @"title: Start
---
<<cutscene_start Arrival>>
<<cutscene_zoom 2>>
Player: So this is the harbour. The shop is right behind me.
<<intro_dropoff>>
<<cutscene_target 2>>
Fisher: Ahoy! You must be the new shopkeeper.
<<belonging_give Wallet>>
<<belonging_give PDA>>
Fisher: You dropped these on the bus. Keep your planner handy, it tracks your errands.
<<quest_start SQ_Cannery>>
<<quest_set_objective SQ_Cannery 0 InProgress>>
<<tutorial_start walking>>
<<tutorial_start interact>>
<<intro_end>>
===
";

        /// <summary>The fisherman's errand: the old cannery pipes. A choice by the player, commands and a variable.</summary>
        public const string FisherCanneryYarn = @"title: Start
---
<<face_at Fisher towards Player>>
Fisher: The old cannery pipes are stuck again.
<<quest_set_stage SQ_Cannery 10>>
<<quest_set_objective SQ_Cannery 0 Completed>>
<<quest_set_objective SQ_Cannery 1 InProgress>>
Fisher: Without water through them the fish won't bite. Could you turn the valve?
-> I'll open them right now.
    <<cannery_open_pipes>>
    <<blackboard_run Fisher>>
    <<screenshake 2 0.5>>
    <<set $PipesOpened to true>>
    <<quest_set_objective SQ_Cannery 1 Completed>>
    <<quest_set_stage SQ_Cannery 20>>
    <<quest_complete SQ_Cannery>>
    Fisher: Listen to that! Run and tell the gulls.
    <<tutorial_start sprint>>
-> Maybe later.
    Fisher: Suit yourself. The fish can wait, I suppose.
===
";

        /// <summary>The fisherman's small talk, the fallback when he has nothing new to say.</summary>
        public const string FisherSmallTalkYarn = @"title: Start
---
<<set $FisherTalks to $FisherTalks + 1>>
Fisher: That makes {$FisherTalks} chats, friend. The gulls are loud today.
<<if quest_get_status(""SQ_Cannery"") == ""Completed"">>
    Fisher: And the pipes are running, thanks to you.
<<endif>>
===
";

        /// <summary>Offered after each conversation: it hands the fisherman back to his day.</summary>
        public const string FisherMenuYarn = @"title: Start
---
Fisher: Anything else?
-> What's biting?
    Fisher: Mackerel, mostly. Bring me a bucket some day?
    <<if quest_get_status(""SQ_Mackerel"") == ""Undiscovered"">>
        <<quest_start SQ_Mackerel>>
        <<quest_set_objective SQ_Mackerel 0 InProgress>>
    <<endif>>
-> Goodbye.
    Fisher: Fair winds!
===
";

        /// <summary>Grace's first talk in the shop: the first delivery's tutorials.</summary>
        public const string GraceDeliveryYarn = @"title: Start
---
Grace: Welcome to your shop! I ordered your first wares, the truck is backing up behind the storeroom.
Grace: Carry the crates out of it, then the shelf it brings, and put some apples on a shelf. Take these.
<<belonging_give Backpack>>
<<belonging_give Pockets>>
<<tutorial_start crates>>
===
";

        /// <summary>Grace's talk once the apples are on a shelf: the next deliveries are the player's to order.</summary>
        public const string GraceOrdersYarn = @"title: Start
---
Grace: Well stocked! From now on you order your wares on the office computer, and the truck brings them.
Grace: And a bag for the day's shopping, and sneakers for the errands.
<<belonging_give PlasticBag>>
<<belonging_give Sneakers>>
<<tutorial_start waitdelivery>>
<<tutorial_start emptytruckdelivery>>
===
";

        public const string GraceSmallTalkYarn = @"title: Start
---
Grace: Keep the shelves full and the customers happy.
===
";

        /// <summary>Offered after each conversation with Grace.</summary>
        public const string GraceMenuYarn = @"title: Start
---
Grace: I'll be in the back room if you need me.
===
";

        /// <summary>The driver's words when the tutorial truck opens.</summary>
        public const string GuyDeliveryYarn = @"title: Start
---
Guy: Delivery! Take it all out, I'll wait.
===
";

        /// <summary>The global blackboard key set once the first delivery's wares are on a shelf.</summary>
        public const string ShopRestockedKey = "ShopRestocked";

        public static NPCSettings Grace { get; private set; }
        public static DialogueSettings GraceDialogue { get; private set; }
        public static NPCSettings Guy { get; private set; }
        public static YarnProgram GuyDelivery { get; private set; }
        public static NPCSettings PlayerSpeaker { get; private set; }
        public static NPCSettings Fisher { get; private set; }
        public static DialogueSettings FisherDialogue { get; private set; }
        public static YarnProgram Intro { get; private set; }

        static void RegisterStory()
        {
            PlayerSpeaker = Speaker("Player", Voice.Guy);
            Fisher = Speaker(FisherName, Voice.Fisher);
            Intro = YarnProgram.FromText("Intro", IntroYarn);

            var cannery = new DialogueOption
            {
                yarnProgram = YarnProgram.FromText("FisherCannery", FisherCanneryYarn), priority = 1,
                conditions = new DialogueConditionSet
                {
                    conditions = { new DialogueCondition { variablePath = "$PipesOpened", comparison = DialogueConditionComparison.IsNotDefined } },
                },
            };
            var smallTalk = new DialogueOption { yarnProgram = YarnProgram.FromText("FisherSmallTalk", FisherSmallTalkYarn) }.SetField("isFallback", true);
            FisherDialogue = Make<DialogueSettings>("FisherDialogue");
            FisherDialogue.dialogueOptions = new List<DialogueOption> { cannery, smallTalk };
            FisherDialogue.menuProgram = YarnProgram.FromText("FisherMenu", FisherMenuYarn);

            Grace = Speaker("Grace", Voice.Grace);
            Guy = Speaker("Guy", Voice.Guy);
            GuyDelivery = YarnProgram.FromText("GuyDelivery", GuyDeliveryYarn);
            GraceDialogue = Make<DialogueSettings>("GraceDialogue");
            GraceDialogue.dialogueOptions = new List<DialogueOption>
            {
                new() { yarnProgram = YarnProgram.FromText("GraceDelivery", GraceDeliveryYarn), priority = 2, maxPlayCount = 1, allowFurtherNonFallback = true },
                new()
                {
                    yarnProgram = YarnProgram.FromText("GraceOrders", GraceOrdersYarn), priority = 1, maxPlayCount = 1,
                    conditions = new DialogueConditionSet
                    {
                        conditions = { new DialogueCondition { variablePath = "$" + ShopRestockedKey, comparison = DialogueConditionComparison.IsDefined } },
                    },
                },
                new DialogueOption { yarnProgram = YarnProgram.FromText("GraceSmallTalk", GraceSmallTalkYarn) }.SetField("isFallback", true),
            };
            GraceDialogue.menuProgram = YarnProgram.FromText("GraceMenu", GraceMenuYarn);

            ((List<QuestSetting>)Quests.GetField("quests")).AddRange(new[]
            {
                StoryQuest(CanneryQuest, new[] { 0, 10, 20 }, new[] { 0, 1 }), StoryQuest(MackerelQuest, new[] { 0 }, new[] { 0 }),
            });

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
            quest.stages = stages.Select(stage => new QuestSetting.QuestStage
            {
                stageId = stage, logEntryRef = new LocalizedString("Quests", $"{id}_Stage{stage}"),
            }).ToList();
            quest.objectives = objectives.Select(objective => new QuestSetting.QuestObjective
            {
                objectiveId = objective, objectiveTextRef = new LocalizedString("Quests", $"{id}_Objective{objective}"),
            }).ToList();
            return quest;
        }
    }
}
