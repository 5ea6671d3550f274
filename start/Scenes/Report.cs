/*
 * Builds the game scene's ordering and marketing parts. BuildOrderManagers gives the LevelManager
 * its persistence system, adds a PosterManager if there is none, adds the MarketingReportOpener
 * and builds the challenge banner. The shop report is built only if "PDA/Pages/MarketingTab"
 * exists under the HUD, the page BuildPda creates, so BuildPda must run first. BuildShopReport
 * lays out a scrolling report of five sections and wires a ShopReport to their texts and images.
 * It then hands that report to the JournalUI and to OpenGameMenuScript, whose shopReport
 * MarketingReportOpener checks before opening it.
 */
using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.UI;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>What the game scene holds for ordering and marketing: the poster manager (the effects of the posters
        /// hung), the day's shop report in the PDA's marketing tab (opened anew when the shop has closed), the banner of a
        /// reached challenge, and the level loading that brings back what was spawned in a level (delivered crates, hung
        /// posters, challenges).</summary>
        static void BuildOrderManagers(Transform hud)
        {
            var managers = GameObject.Find("Managers");
            managers.GetComponent<LevelManager>().SetField("persistenceSystem", Assets.Persistence);
            // The check keeps a PosterManager that is already on Managers instead of adding a
            // second one.
            if (!managers.GetComponent<PosterManager>())
                managers.AddComponent<PosterManager>().SetField("posterEffects", Assets.Get<PosterCollection>("PosterEffects"))
                    .SetField("transitionedToNewDayEvent", Assets.Get<GameEvent>("TransitionedToNewDay"));
            // The opener watches ShopStatus and starts the game menu's OpenMarketing only when the
            // status goes from IsClosing to Closed.
            managers.AddComponent<MarketingReportOpener>().SetField("shopStatus", Assets.Get<ShopStatusVariable>("ShopStatus"));

            var banner = Ui("ChallengeBanner", hud);
            var box = Ui("ChallengeReached", banner.transform);
            UiText("ChallengeReachedTitle", box.transform, "Challenge reached!");
            // The banner's view gets the box and its text and reward fields, which start empty.
            banner.AddComponent<ChallengeBoxView>().SetField("box", box).SetField("textTMP", UiText("ChallengeReachedText", box.transform, ""))
                .SetField("rewardTMP", UiText("ChallengeReachedReward", box.transform, ""));

            // Transform.Find also matches inactive children, so this works even though the PDA is
            // inactive at this point.
            var page = hud.Find("PDA/Pages/MarketingTab");
            if (page) BuildShopReport(page, hud);
        }

        /// <summary>The shop report: the customers' reactions (a bonus for each love), the approval rating of the last
        /// three days and what it does to the customers, the wares sold, the day's numbers and the marketing (posters,
        /// wares unlocked).</summary>
        static void BuildShopReport(Transform page, Transform hud)
        {
            var report = Ui("ShopReport", page);
            var scroll = report.AddComponent<ScrollRect>();
            var viewport = Ui("ReportViewport", report.transform);
            var content = Ui("ReportContent", viewport.transform);
            scroll.viewport = (RectTransform)viewport.transform;
            scroll.content = (RectTransform)content.transform;
            // Section makes a child of the scroll content. Sections are created in call order:
            // performance, approval, wares sold, other stats, marketing.
            RectTransform Section(string name) => (RectTransform)Ui(name, content.transform).transform;

            var performance = Section("Performance");
            // Each mood gets a row of five images, named e.g. "Angry" + "Reaction" + i, using the
            // sprite "AngryReaction". Angry, Happy and Love together make 15 images.
            List<Image> Reactions(string mood)
            {
                var row = Ui(mood + "Reactions", performance);
                var list = new List<Image>();
                for (int i = 0; i < 5; i++) list.Add(UiImage(mood + "Reaction" + i, row.transform, mood + "Reaction"));
                return list;
            }
            var approval = Section("ApprovalRating");
            // Today's rating, then the two days before, under their weekday.
            UiText("ApprovalTodayTitle", approval, "Today");
            // days holds three texts (index 0 for today, 1 and 2 for the two days before), while
            // titles holds only two. Today's title is the fixed "Today" text above.
            var days = new List<TextMeshProUGUI> { UiText("ApprovalToday", approval, "-") };
            var titles = new List<TextMeshProUGUI>();
            for (int i = 1; i < 3; i++)
            {
                titles.Add(UiText("ApprovalDay" + i + "Title", approval, ""));
                days.Add(UiText("ApprovalDay" + i, approval, "-"));
            }
            var explainer = Ui("ApprovalExplainer", approval);
            var sold = Section("WaresSold");
            // Ware builds a sold-ware slot with a blank icon and an empty count text. The report
            // gets three regular slots and two impulse slots.
            WareMarketingUI Ware(string name)
            {
                var go = Ui(name, sold);
                var ware = go.AddComponent<WareMarketingUI>();
                ware.image = UiImage(name + "Icon", go.transform, "Blank");
                ware.countTMP = UiText(name + "Count", go.transform, "");
                ware.t = go.transform;
                return ware;
            }
            var stats = Section("OtherStats");
            var marketing = Section("Marketing");
            // Each poster counter stores the item's StringId, a locked sprite and a 30%-alpha
            // colour. Its icon uses the sprite named after the entry itself, e.g.
            // "DiscountyPoster".
            PosterMarketingUI PosterCount(string name, GameObject section, WallableItem item)
            {
                var entry = Ui(name + "Count", section.transform).AddComponent<PosterMarketingUI>()
                    .SetField("posterItemStringId", item.StringId).SetField("notUnlockedSprite", Art("PosterLocked"))
                    .SetField("transColor", new Color(1, 1, 1, 0.3f));
                return entry.SetField("image", UiImage(name + "Icon", entry.transform, name))
                    .SetField("countTMP", UiText(name + "Number", entry.transform, ""));
            }
            var posters = Ui("DiscountyPosters", marketing);
            var poster = PosterCount("DiscountyPoster", posters, Assets.Poster);
            var vendors = Ui("VendorPosters", marketing);
            var colaPoster = PosterCount("ColaPoster", vendors, Assets.ColaPoster);

            var playerMoney = Assets.Get<IntVariable>("PlayerMoney");
            // The helper calls inside this chain (Reactions, Ware, UiText) run in argument order,
            // so the rows and texts they create are appended to their sections in that order. The
            // thresholds 40 and 70 are passed along with the three explainer texts, and
            // tonOfLayouts starts as an empty list.
            var shopReport = report.AddComponent<ShopReport>().SetField("YesterdaysReportTitle", UiText("YesterdaysReport", report.transform, "Yesterday's report").gameObject)
                .SetField("skipGO", UiText("SkipReport", report.transform, "Skip").gameObject).SetField("scrollRect", scroll)
                .SetField("handle", (RectTransform)Ui("ReportHandle", report.transform).transform).SetField("performanceSection", performance)
                .SetField("customerApprovalRatingSection", approval).SetField("itemsSoldSection", sold).SetField("otherStatsSection", stats)
                .SetField("blankReaction", Art("BlankReaction")).SetField("loveReaction", Art("LoveReaction")).SetField("happyReaction", Art("HappyReaction"))
                .SetField("angryReaction", Art("AngryReaction")).SetField("angryReactions", Reactions("Angry")).SetField("happyReactions", Reactions("Happy"))
                .SetField("loveReactions", Reactions("Love")).SetField("angryNumberTMP", UiText("AngryCount", performance, ""))
                .SetField("happyNumberTMP", UiText("HappyCount", performance, "")).SetField("loveNumberTMP", UiText("LoveCount", performance, ""))
                .SetField("playerMoney", playerMoney).SetField("performanceBonusResultTMP", UiText("LoveBonus", performance, ""))
                .SetField("carUpdatedGameEvent", Assets.Get<CARUpdatedGameEvent>("CARUpdated")).SetField("daysPercentage", days).SetField("daysTitle", titles)
                .SetField("percentageTMP", UiText("ApprovalRating", approval, "")).SetField("percentageExplainerTMP", UiText("ApprovalEffect", explainer.transform, ""))
                .SetField("positiveExplainerRef", OrderText("PositiveExplainer")).SetField("normalExplainerRef", OrderText("NormalExplainer"))
                .SetField("negativeExplainerRef", OrderText("NegativeExplainer")).SetField("lowerCARThreshold", 40).SetField("upperCARThreshold", 70)
                .SetField("wares", new List<WareMarketingUI> { Ware("SoldWare0"), Ware("SoldWare1"), Ware("SoldWare2") })
                .SetField("impulseWares", new List<WareMarketingUI> { Ware("ImpulseWare0"), Ware("ImpulseWare1") })
                .SetField("moneyFromWaresTMP", UiText("MoneyFromWares", sold, "")).SetField("moneyFromImpulseTMP", UiText("MoneyFromImpulse", sold, ""))
                .SetField("moneyFromBothTMP", UiText("MoneyFromSales", sold, "")).SetField("customersTMP", UiText("CustomersServed", stats, ""))
                .SetField("itemsSoldTMP", UiText("ItemsSold", stats, "")).SetField("impulsePurchasesTMP", UiText("ImpulsePurchases", stats, ""))
                .SetField("moneyGainedTMP", UiText("MoneyGained", stats, "")).SetField("effectsPanel", marketing)
                .SetField("discountyPostersGO", posters).SetField("noDiscountyPostersGO", UiText("NoDiscountyPosters", marketing, "No posters up").gameObject)
                .SetField("valueDiscountyPosterTMP", UiText("PosterEffect", posters.transform, "")).SetField("discountyPosters", new List<PosterMarketingUI> { poster })
                .SetField("NumWaresInTheGame", Assets.Get<IntVariable>("NumWaresInTheGame")).SetField("vendorPostersGO", vendors)
                .SetField("noVendorPostersGO", UiText("NoVendorPosters", marketing, "No vendor posters").gameObject)
                .SetField("vendorPosters", new List<PosterMarketingUI> { colaPoster }).SetField("valueWaresUnlockedTMP", UiText("WaresUnlocked", marketing, ""))
                .SetField("valueWaresUnlockedEffectTMP", UiText("WaresUnlockedEffect", marketing, "")).SetField("tonOfLayouts", new List<RectTransform>())
                .SetField("startAnimationSound", Assets.Sound("UI/ReportStart")).SetField("newEntrySound", Assets.Sound("UI/ReportEntry"));
            // The close button calls the report's own CloseReport.
            UiButton("CloseReportButton", report.transform, shopReport.CloseReport);

            hud.Find("PDA").GetComponent<JournalUI>().shopReport = shopReport;
            // MarketingReportOpener opens the report only when the game menu's shopReport is set,
            // so the report opens automatically only after this assignment.
            hud.GetComponent<OpenGameMenuScript>().shopReport = shopReport;
        }
    }
}
