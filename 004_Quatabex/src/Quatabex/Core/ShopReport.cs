/*
 * Fills the journal's daily shop report from GlobalDataManager's shopStatsData and, for a report
 * marked as new, plays it back section by section. Each OnEnable refreshes the marketing-effects
 * panel and starts ShowReport, which resets every field to a placeholder and then runs the
 * performance, approval-rating, items-sold and other-stats coroutines in that order. For a new
 * report it locks the journal tabs and scrolling, scrolls to each section, pops each element in
 * with a punch tween and a sound, and lets the Skip input drop the remaining per-element delays of
 * the current section. Otherwise the same values are written at once, with no tweens or waits.
 * SetIsNewReport has to be called before the component is enabled, and OnDisable clears that flag
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using ScriptableObjectArchitecture;
using UnityEngine.Localization;
using DG.Tweening;
using UnityEngine.InputSystem;
using Quatabex.Utility;
using FMODUnity;

namespace Quatabex.Core
{
    /// <summary>
    /// A MonoBehaviour whose work starts from OnEnable, so showing the report means activating it,
    /// optionally after SetIsNewReport.
    /// </summary>
    public class ShopReport : MonoBehaviour
    {
      
        /// <summary>
        /// Delays between popped elements, in seconds. GetElementWait picks a shorter one as the
        /// shared count grows: counts 1 and 2 wait 0.2, 3 to 5 wait 0.15, 6 to 8 wait 0.12, and 9
        /// or more wait 0.1, so long lists speed up.
        /// </summary>
        private float _elementWaitDuration = 0.2f;
        private float _elementWaitDuration1 = 0.15f;
        private float _elementWaitDuration2 = 0.12f;
        private float _elementWaitDuration3 = 0.1f;
        /// <summary>
        /// Pause between two sections of a new report.
        /// </summary>
        private float _segmentWaitDuration = 1.0f;

        /// <summary>
        /// Punch-tween lengths chosen in PopInElement by count: below 2 (including the default 0)
        /// 0.3, below 5 0.2, below 9 0.17, otherwise 0.15.
        /// </summary>
        private float _animationDuration = 0.3f;
        private float _animationDuration1 = 0.2f;
        private float _animationDuration2 = 0.17f;
        private float _animationDuration3 = 0.15f;
        /// <summary>
        /// Built once in OnEnable and reused on every yield. Realtime waits keep running while
        /// Time.timeScale is zero.
        /// </summary>
        private WaitForSecondsRealtime elementWait;
        private WaitForSecondsRealtime elementWait1;
        private WaitForSecondsRealtime elementWait2;
        private WaitForSecondsRealtime elementWait3;
        private WaitForSecondsRealtime segmentWait;

        [SerializeField] private GameObject YesterdaysReportTitle;
        /// <summary>
        /// Overwritten in every ShowReport by comparing the data's day with the clock's day, so the
        /// inspector value does not last.
        /// </summary>
        [SerializeField] bool isToday = false;
        /// <summary>
        /// Skip prompt. Its active state is also the gate for the Skip input handler set up in
        /// Awake.
        /// </summary>
        [SerializeField] private GameObject skipGO;
        [SerializeField] private ScrollRect scrollRect;
        [SerializeField] private RectTransform handle;
        [SerializeField] private RectTransform performanceSection;
        [SerializeField] private RectTransform customerApprovalRatingSection;
        [SerializeField] private RectTransform itemsSoldSection;
        [SerializeField] private RectTransform otherStatsSection;
        [Tooltip("Choose the animation style for popping in UI elements.")]
        [SerializeField] private PopInStyle popInStyle;
        [Header("Performance")]
        [SerializeField] private Sprite blankReaction;
        [SerializeField] private Sprite loveReaction;
        [SerializeField] private Sprite happyReaction;
        [SerializeField] private Sprite angryReaction;
        /// <summary>
        /// One image per reaction. Counts larger than a list still advance the matching number
        /// text, but no further images appear.
        /// </summary>
        [SerializeField] private List<Image> angryReactions;
        [SerializeField] private List<Image> happyReactions;
        [SerializeField] private List<Image> loveReactions;
        [SerializeField] private TextMeshProUGUI angryNumberTMP;
        [SerializeField] private TextMeshProUGUI happyNumberTMP;
        [SerializeField] private TextMeshProUGUI loveNumberTMP;
        [SerializeField] private IntVariable playerMoney;
        [SerializeField] private TextMeshProUGUI performanceBonusResultTMP;
        /// <summary>
        /// Sum of the 20-coin love bonuses shown this run. ShowOtherStats adds it to the day's
        /// money gained, and ResetReport sets it back to zero.
        /// </summary>
        private int _performanceBonusTotal;
        [Header("Customer Approval Rating")]
        [SerializeField] private CARUpdatedGameEvent carUpdatedGameEvent;
        /// <summary>
        /// Index i shows _data.CARs[i]. daysTitle[0] and daysTitle[1] are labelled with the day
        /// before and two days before the clock's current day.
        /// </summary>
        [SerializeField] private List<TextMeshProUGUI> daysPercentage;
        [SerializeField] private List<TextMeshProUGUI> daysTitle;
        [SerializeField] private TextMeshProUGUI percentageTMP;
        [SerializeField] private TextMeshProUGUI percentageExplainerTMP;
        [SerializeField] private LocalizedString positiveExplainerRef;
        [SerializeField] private LocalizedString normalExplainerRef;
        [SerializeField] private LocalizedString negativeExplainerRef;
        /// <summary>
        /// CAR values below the lower threshold give the Slow spawn rate and values above the upper
        /// one give Fast. Values equal to either threshold count as Normal.
        /// </summary>
        [SerializeField] private int lowerCARThreshold;
        [SerializeField] private int upperCARThreshold;
     
        [Header("Items Sold")]
        [SerializeField] private List<WareMarketingUI> wares;
        [SerializeField] private List<WareMarketingUI> impulseWares;
        [SerializeField] private TextMeshProUGUI moneyFromWaresTMP;
        [SerializeField] private TextMeshProUGUI moneyFromImpulseTMP;
        [SerializeField] private TextMeshProUGUI moneyFromBothTMP;
        [Header("Other Stats")]
        [SerializeField] private TextMeshProUGUI customersTMP;
        [SerializeField] private TextMeshProUGUI itemsSoldTMP;
        [SerializeField] private TextMeshProUGUI impulsePurchasesTMP;
        [SerializeField] private TextMeshProUGUI moneyGainedTMP;
        [Header("Marketing Efforts")]
        [SerializeField] private RectTransform effectsPanel;

        [SerializeField] private GameObject discountyPostersGO;
        [SerializeField] private GameObject noDiscountyPostersGO;
        [SerializeField] private TextMeshProUGUI valueDiscountyPosterTMP;
        [SerializeField] private List<PosterMarketingUI> discountyPosters;
        [SerializeField] private IntVariable NumWaresInTheGame;
        [SerializeField] private GameObject vendorPostersGO;
        [SerializeField] private GameObject noVendorPostersGO;
        [SerializeField] private List<PosterMarketingUI> vendorPosters;
        [SerializeField] private TextMeshProUGUI valueWaresUnlockedTMP;
        [SerializeField] private TextMeshProUGUI valueWaresUnlockedEffectTMP;
        /// <summary>
        /// Layouts forced to rebuild before every pop-in, so an element that was just activated
        /// already has its layout size and place.
        /// </summary>
        [SerializeField] private List<RectTransform> tonOfLayouts;
        [Header("FMOD")]
        [SerializeField] private EventReference startAnimationSound;
        [SerializeField] private EventReference newEntrySound;

        private ShopStatsData _data;
        /// <summary>
        /// Selects the animated, money-crediting path. It is set by SetIsNewReport and cleared in
        /// OnDisable.
        /// </summary>
        private bool _isNewReport = false;
        private PlayerInputActions _inputActions;
        /// <summary>
        /// Set by the Skip input. While it is true, the section's remaining waits and per-element
        /// sounds are left out. ResetSkip clears it at the start of each section.
        /// </summary>
        private bool _skipSection = false;

        /// <summary>
        /// Creates the input actions and subscribes the Skip handler once. The actions are enabled
        /// only while a new report is playing.
        /// </summary>
        private void Awake()
        {
            _inputActions = new PlayerInputActions();
            _inputActions.Dialogue.Skip.started += ctx =>
            {
                // Acts only while the prompt is visible and then hides it, so each section takes
                // at most one skip until ResetSkip shows the prompt again.
                if (skipGO.activeSelf) {
                    _skipSection = true;
                    skipGO.SetActive(false);
                }

            };
        }
        /// <summary>
        /// Must run before the component is enabled, because ShowReport, started from OnEnable,
        /// reads the flag right away.
        /// </summary>
        public void SetIsNewReport()
        {
            _isNewReport = true;
        }
        /// <summary>
        /// Each enable replays the whole report. The wait objects are created only if they are
        /// still null.
        /// </summary>
        private void OnEnable()
        {
            if (elementWait == null)
            {
                elementWait = new WaitForSecondsRealtime(_elementWaitDuration);
            }
            if (elementWait1 == null)
            {
                elementWait1 = new WaitForSecondsRealtime(_elementWaitDuration1);
            }
            if (elementWait2 == null)
            {
                elementWait2 = new WaitForSecondsRealtime(_elementWaitDuration2);
            }
            if (elementWait3 == null)
            {
                elementWait3 = new WaitForSecondsRealtime(_elementWaitDuration3);
            }
            if (segmentWait == null)
            {
                segmentWait = new WaitForSecondsRealtime(_segmentWaitDuration);
            }
            UpdateEffects();

            StartCoroutine(ShowReport());
        }

        /// <summary>
        /// Clearing the flag means a later enable without a new SetIsNewReport shows the report
        /// statically and does not pay the love bonus again.
        /// </summary>
        private void OnDisable()
        {
            _isNewReport = false;
        }

        /// <summary>
        /// Sets up the marketing-effects panel. Each poster refreshes itself through Set, and each
        /// group shows its list if any poster has a positive count; otherwise the group's
        /// empty-state object is shown.
        /// </summary>
        private void UpdateEffects()
        {
            bool show = false;
            foreach (var poster in discountyPosters)
            {
                poster.Set();
                if (poster.count > 0)
                    show = true;
            }
            if (show)
            {
                discountyPostersGO.SetActive(true);
                noDiscountyPostersGO.SetActive(false);
            }
            else
            {
                discountyPostersGO.SetActive(false);
                noDiscountyPostersGO.SetActive(true);
            }
            // The modifier becomes a percentage of reduction. For example, a modifier of 0.8 gives
            // (1 - 0.8) * 100 = 20, shown as "20%".
            valueDiscountyPosterTMP.text = Mathf.RoundToInt((1.0f - PosterManager.Instance.CustomerSpawnModifier()) * 100.0f).ToString() + "%";


            show = false;
            foreach (var poster in vendorPosters)
            {
                poster.Set();
                if (poster.count > 0)
                    show = true;
            }
            if (show)
            {
                vendorPostersGO.SetActive(true);
                noVendorPostersGO.SetActive(false);
            }
            else
            {
                vendorPostersGO.SetActive(false);
                noVendorPostersGO.SetActive(true);
            }

            // Number of unlocked item ids, shown against the game's total, for example "12/40".
            int uniqueItems = GlobalDataManager.Instance.AvailableItemsId.Count;
            valueWaresUnlockedTMP.text = uniqueItems.ToString() + "/" + NumWaresInTheGame.Value.ToString();

            // The same unlocked count is passed to the shopping-list scale, and the result is
            // rounded and shown as a percentage.
            valueWaresUnlockedEffectTMP.text = Mathf.RoundToInt(ShoppingListGenerator.ShoppingListScale(uniqueItems, true)).ToString() + "%";
        }
        /// <summary>
        /// Drives the report: picks the title, resets every field, optionally locks input, and then
        /// awaits the four section coroutines one after another. Each section waits for the
        /// previous one to finish.
        /// </summary>
        public IEnumerator ShowReport()
        {
            RuntimeManager.PlayOneShot(startAnimationSound);
            _data = GlobalDataManager.Instance.shopStatsData;

            // The report counts as today's only when the stored stats carry the clock's current
            // day count, and only then is the title for yesterday's report hidden.
            isToday = _data.dayCount == ClockManager.Instance.dayCount;
            if (isToday)
            {
                YesterdaysReportTitle.SetActive(false);
            }
            else
            {
                YesterdaysReportTitle.SetActive(true);

            }
            // Runs before any section, so values from an earlier showing never stay visible under
            // the new animation.
            ResetReport();
            _skipSection = false;
            skipGO.SetActive(false);

            // A new report plays with the journal tabs locked, vertical scrolling off and the
            // scrollbar handle hidden, so the player cannot move away while the automatic
            // scrolling runs. It also enables the Skip input.
            if (_isNewReport)
            {
                _inputActions.Enable();
                JournalUI.Instance.LockTabs(true);
                scrollRect.vertical = false;
                handle.gameObject.SetActive(false);
            }

            // Between sections a new report waits segmentWait, one second.
            yield return StartCoroutine(ShowPerformance());
            if (_isNewReport)
            {
                yield return segmentWait;
            }
            yield return StartCoroutine(ShowCustomerApprovalRating());
            if (_isNewReport)
            {
                yield return segmentWait;
            }
            yield return StartCoroutine(ShowItemsSold());
            if (_isNewReport)
            {
                yield return segmentWait;
            }
            yield return StartCoroutine(ShowOtherStats());

            // Undoes the locks from the start. The scroll rect is disabled here and re-enabled one
            // frame later by waitThenEnableScrollRect.
            if (_isNewReport)
            {
                _skipSection = false;
                skipGO.SetActive(false);
                _inputActions.Disable();
                JournalUI.Instance.LockTabs(false);
                handle.gameObject.SetActive(true);
                scrollRect.vertical = true;
                scrollRect.enabled = false;
                StartCoroutine(waitThenEnableScrollRect());
            }
        }

        private IEnumerator waitThenEnableScrollRect()
        {
            yield return null;
            scrollRect.enabled = true;

        }

        /// <summary>
        /// Sets every report field to its placeholder. Reaction images and number labels are
        /// deactivated, texts become "-", and ware slots are hidden. Day titles are rebuilt from
        /// the clock's current day.
        /// </summary>
        private void ResetReport()
        {
            for (int i = 0; i < angryReactions.Count; i++)
            {
                angryReactions[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < happyReactions.Count; i++)
            {
                happyReactions[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < loveReactions.Count; i++)
            {
                loveReactions[i].gameObject.SetActive(false);
            }
            angryNumberTMP.gameObject.SetActive(false);
            happyNumberTMP.gameObject.SetActive(false);
            loveNumberTMP.gameObject.SetActive(false);
            _performanceBonusTotal = 0;
            performanceBonusResultTMP.text = "+0 <sprite name=\"coin\">";

            // Indexes 0 to 2 are used directly, so daysPercentage needs at least three entries and
            // daysTitle at least two.
            daysPercentage[0].text = "-";
            daysPercentage[1].text = "-";
            daysPercentage[2].text = "-";
            daysTitle[0].text = ClockManager.Instance.DayCountToDayOfWeekLocalizedString(ClockManager.Instance.dayCount - 1);
            daysTitle[1].text = ClockManager.Instance.DayCountToDayOfWeekLocalizedString(ClockManager.Instance.dayCount - 2);

            percentageTMP.text = CAR + "-";
            percentageExplainerTMP.text = "-";
            
            for (int i = 0; i < wares.Count; i++)
            {
                wares[i].Hide();
            }
            for (int i = 0; i < impulseWares.Count; i++)
            {
                impulseWares[i].Hide();
            }
            moneyFromWaresTMP.text = "-";
            moneyFromImpulseTMP.text = "-";
            moneyFromBothTMP.text = "-";

            customersTMP.text = "-";
            itemsSoldTMP.text = "-";
            moneyGainedTMP.text = "-";
        }
        

        /// <summary>
        /// Shows an element. It always activates it, but only a new report goes on to animate it.
        /// It stops any running tween on the transform, resets the scale (to one when
        /// useDefaultScale is set), rebuilds layouts, plays the entry sound unless the section is
        /// skipped, and punches the scale by 0.4 for a length chosen by count. SetUpdate(true)
        /// makes the tween ignore Time.timeScale.
        /// </summary>
        private void PopInElement(Transform t, bool useDefaultScale = false, int count = 0)
        {
            if (!t.gameObject.activeSelf)
            {
                t.gameObject.SetActive(true);
            }
            if (!_isNewReport)
            {
                return;
            }
            t.DOKill();
            Vector3 originalScale = useDefaultScale ? Vector3.one : t.localScale;
            t.localScale = originalScale;
            ForceRebuildLayouts();

            if (!_skipSection)
            {
                RuntimeManager.PlayOneShot(newEntrySound);
            }

            float duration = _animationDuration3;
            if (count < 2)
            {
                duration = _animationDuration;
            }
            else if (count < 5)
            {
                duration = _animationDuration1;
            }
            else if (count < 9)
            {
                duration = _animationDuration2;
            }
            if (!_isNewReport)
            {
                duration = _animationDuration;
            }
            t.DOPunchScale(Vector3.one * 0.4f, duration, 10, 1.0f).SetUpdate(true);
        }


        /// <summary>
        /// Counts angry, happy and love opinions and reveals them group by group. A single count
        /// runs across all three groups, so the tempo keeps rising. For example, 2 angry and 3
        /// happy reach count 5, and the waits are 0.2, 0.2, 0.15, 0.15, 0.15, plus a 0.2 pause
        /// after each non-empty group.
        /// </summary>
        private IEnumerator ShowPerformance()
        {

            if (_isNewReport)
            {
                // Scrolls this section into view before anything in it is revealed.
                yield return ScrollToSectionAnimated(performanceSection, 20);
            }
            ResetSkip();
            int angry = 0;
            int happy = 0;
            int love = 0;
            for (int i = 0; i < _data.customerOpinions.Count; i++)
            {
                if (_data.customerOpinions[i] == ShopStatsData.Angry)
                {
                    angry++;
                }
                else if (_data.customerOpinions[i] == ShopStatsData.Happy)
                {
                    happy++;
                }
                else if (_data.customerOpinions[i] == ShopStatsData.Love)
                {
                    love++;
                }
            }
            int count = 0;
            for (int i = 0; i < angry; i++)
            {
                count++;
                if (i < angryReactions.Count)
                {
                    PopInElement(angryReactions[i].transform, count: count);
                }

                // The number text is updated on every step, even while skipping, so it always ends
                // on the full count, for example "x3".
                angryNumberTMP.text = string.Format("x{0}", 1 + i);
                if (_isNewReport && !_skipSection)
                {
                    PopInElement(angryNumberTMP.transform, true, count);
                    yield return GetElementWait(count);
                }

            }
            // After a skip, the number label is popped once at the end instead of on each step.
            if (_isNewReport && _skipSection && angry > 0)
            {
                PopInElement(angryNumberTMP.transform, true);
            }

            if (angry > 0 && _isNewReport && !_skipSection)
            {
                yield return elementWait;
            }

            for (int i = 0; i < happy; i++)
            {
                count++;
                if (i < happyReactions.Count)
                {
                    PopInElement(happyReactions[i].transform, count: count);
                }

                happyNumberTMP.text = string.Format("x{0}", 1 + i);
                if (_isNewReport && !_skipSection)
                {
                    PopInElement(happyNumberTMP.transform, true, count);
                    yield return GetElementWait(count);
                }

            }
            if (_isNewReport && _skipSection && happy > 0)
            {
                PopInElement(happyNumberTMP.transform, true);
            }

            if (happy > 0 && _isNewReport && !_skipSection)
            {
                yield return elementWait;
            }

            for (int i = 0; i < love; i++)
            {
                count++;
                if (i < loveReactions.Count)
                {
                    PopInElement(loveReactions[i].transform, count: count);
                }

                loveNumberTMP.text = string.Format("x{0}", 1 + i);

                // The money is credited only for a new report, so viewing the report again does
                // not pay twice. The displayed bonus total adds up either way.
                if (_isNewReport)
                {
                    playerMoney.Value += 20;
                }
                _performanceBonusTotal += 20;
                // Shows the running bonus. The third love reaction, for example, shows +60.
                performanceBonusResultTMP.text = string.Format("+{0} <sprite name=\"coin\">",(1+i) * 20);
                if (_isNewReport && !_skipSection)
                {
                    PopInElement(performanceBonusResultTMP.transform, true, count);
                    PopInElement(loveNumberTMP.transform, true, count);
                    yield return GetElementWait(count);
                }

            }
            if (_isNewReport && _skipSection && love > 0)
            {
                PopInElement(performanceBonusResultTMP.transform, true);
                PopInElement(loveNumberTMP.transform, true);
            }
            // Pop-ins stay silent while skipping, so one entry sound marks the end of a skipped
            // section.
            if (_skipSection)
            {
                RuntimeManager.PlayOneShot(newEntrySound);
            }
            if (_isNewReport)
            {
                yield return null;
            }
        }

        /// <summary>
        /// Serialized with a default, but overwritten with the three-day average each time the
        /// approval section runs.
        /// </summary>
        [SerializeField] private int CAR = 25;

        /// <summary>
        /// Shows the three stored daily ratings, their average and an explainer. It also raises the
        /// CAR event and, when a Shop exists, sets the shop's customer spawn rate.
        /// </summary>
        private IEnumerator ShowCustomerApprovalRating()
        {
            if (_isNewReport)
            {
                yield return ScrollToSectionAnimated(customerApprovalRatingSection, 20);
            }
            ResetSkip();
            // A missing list is replaced with three zeros. The code below reads indexes 0 to 2, so
            // the list needs at least three entries.
            if (_data.CARs == null)
            {
                _data.CARs = new List<int>() { 0, 0, 0, };
            }
            // CeilToInt leaves the integer sum unchanged, and the division by 3 is integer
            // division, so it truncates. For example, 70 + 80 + 91 = 241 gives 80.
            CAR = Mathf.CeilToInt((float)(_data.CARs[0] + _data.CARs[1] + _data.CARs[2])) / 3;
            carUpdatedGameEvent.Raise(CAR);
            // The daily values are filled from index 2 down to index 0, each followed by a wait
            // unless skipped.
            daysPercentage[2].text = _data.CARs[2].ToString() + "%";
            PopInElement(daysPercentage[2].transform);
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            daysPercentage[1].text = _data.CARs[1].ToString() + "%";
            PopInElement(daysPercentage[1].transform);
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            daysPercentage[0].text = _data.CARs[0].ToString() + "%";
            PopInElement(daysPercentage[0].transform);
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            percentageTMP.text = CAR.ToString() + "%";
            PopInElement(percentageTMP.transform);
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            // Spawn rate and explainer are set only when a Shop instance exists. Without one, the
            // explainer keeps its "-" placeholder.
            if (Utility.SingletonFindableMonobehavior<Shop>.Instance != null)
            {
                if (CAR < lowerCARThreshold)
                {
                    Shop.Instance.spawnRateType = Shop.SpawnRateType.Slow;
                    percentageExplainerTMP.text = negativeExplainerRef.GetLocalizedString();
                }
                else if (CAR > upperCARThreshold)
                {
                    Shop.Instance.spawnRateType = Shop.SpawnRateType.Fast;
                    percentageExplainerTMP.text = positiveExplainerRef.GetLocalizedString();
                }
                else
                {
                    Shop.Instance.spawnRateType = Shop.SpawnRateType.Normal;
                    percentageExplainerTMP.text = normalExplainerRef.GetLocalizedString();
                }
                // Rebuilds the explainer's parent layout at once, so the new localized text has
                // its size before it pops in.
                LayoutRebuilder.ForceRebuildLayoutImmediate(percentageExplainerTMP.transform.parent.GetComponentInParent<RectTransform>());
                PopInElement(percentageExplainerTMP.transform);

            }
            if (_skipSection)
            {
                RuntimeManager.PlayOneShot(newEntrySound);
            }
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            if (_isNewReport)
            {
                yield return null;
            }
        }

        /// <summary>
        /// Lists wares and impulse buys, each sorted by quantity in descending order and limited to
        /// the number of UI slots. It counts each unit up one at a time while adding its purchase
        /// price to the income text.
        /// </summary>
        private IEnumerator ShowItemsSold()
        {
            if (_isNewReport)
            {
                yield return ScrollToSectionAnimated(itemsSoldSection, 20);
            }
            ResetSkip();

            int wareIncome = 0;
            int count = 0;

            // Only the item types that fit in the slots are shown and added to wareIncome.
            var sortedItems = _data.itemsSold.OrderByDescending(kvp => kvp.Value).ToList();

            for (int i = 0; i < wares.Count; i++)
            {
                if (i < sortedItems.Count)
                {
                    int quantity = sortedItems[i].Value;

                    wares[i].gameObject.SetActive(true);
                    CommercialItem cItem =
                    ItemDatabase.Instance.GetItem(sortedItems[i].Key) as CommercialItem;
                    if (cItem != null)
                    {    
                        wares[i].image.sprite = cItem.sprite;
                    }
                    // Steps one unit at a time. For 3 units priced 5, the slot shows x1, x2, x3
                    // and the income shows +5, +10, +15.
                    for (int j = 1; j <= quantity; j++)
                    {
                        wares[i].countTMP.text = "x" + j.ToString();
                        wareIncome += cItem.CustomerPurchasePrice;
                        moneyFromWaresTMP.text = string.Format("+{0} <sprite name=\"coin\">", wareIncome);
                        if (_isNewReport && !_skipSection)
                        {
                            // count is advanced only on animated steps and carries on into the
                            // impulse list, so the tempo keeps speeding up across both lists.
                            count++;
                            PopInElement(wares[i].t, true, count);
                            PopInElement(moneyFromWaresTMP.transform, true, count);
                            yield return GetElementWait(count);
                        }
                    }
                    // When skipped, each filled slot is popped once with its final count.
                    if (_isNewReport && _skipSection)
                    {
                        PopInElement(wares[i].t, true);
                    }
                }
            }
            if (_isNewReport && _skipSection)
            {
                PopInElement(moneyFromWaresTMP.transform, true);
            }
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }

            // Same walk as for wares, but over impulse purchases and their own slots and income
            // total.
            int impulseIncome = 0;
            var sortedImpulse = _data.impulseSold.OrderByDescending(kvp => kvp.Value).ToList();
            for (int i = 0; i < impulseWares.Count; i++)
            {
                if (i < sortedImpulse.Count)
                {
                    int quantity = sortedImpulse[i].Value;

                    impulseWares[i].gameObject.SetActive(true);
                    CommercialItem cItem = 
                        ItemDatabase.Instance.GetItem(sortedImpulse[i].Key) as CommercialItem;
                    if (cItem != null)
                    {
                        impulseWares[i].image.sprite = cItem.sprite;
                    }
                    for (int j = 1; j <= quantity; j++)
                    {
                        impulseWares[i].countTMP.text = "x" + j.ToString();
                        impulseIncome += cItem.CustomerPurchasePrice;
                        moneyFromImpulseTMP.text = string.Format("+{0} <sprite name=\"coin\">", impulseIncome);
                        if (_isNewReport & !_skipSection)
                        {
                            count++;
                            PopInElement(impulseWares[i].t, true, count);
                            PopInElement(moneyFromImpulseTMP.transform, true, count);
                            yield return GetElementWait(count);
                        }
                    }
                    if (_isNewReport && _skipSection)
                    {
                        PopInElement(impulseWares[i].t, true);
                    }
                }
            }
            if (_isNewReport && _skipSection)
            {
                PopInElement(moneyFromImpulseTMP.transform, true);
            }
            // The combined total is popped for new reports and is set just after, in the same
            // frame, so it shows the sum of both incomes.
            if (_isNewReport)
            {
                PopInElement(moneyFromBothTMP.transform);
            }
            moneyFromBothTMP.text = string.Format("+{0} <sprite name=\"coin\">", wareIncome + impulseIncome);
            if (_skipSection)
            {
                RuntimeManager.PlayOneShot(newEntrySound);
            }
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            if (_isNewReport)
            {
                yield return null;


            }
        }
        /// <summary>
        /// Writes customer count, items sold and money gained, each popped in with a wait unless
        /// skipped.
        /// </summary>
        private IEnumerator ShowOtherStats()
        {
            if (_isNewReport)
            {
                yield return ScrollToSectionAnimated(otherStatsSection, 20);
            }
            ResetSkip();
            customersTMP.text = _data.nCustomers.ToString() ?? "";
            PopInElement(customersTMP.transform);
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            itemsSoldTMP.text = _data.totalItemsSold.ToString() ?? "";
            PopInElement(itemsSoldTMP.transform);
            if (_isNewReport & !_skipSection)
            {
                yield return elementWait;
            }
            // Money gained includes this run's love bonus. For example, 300 from the stats plus
            // two love reactions shows 340.
            moneyGainedTMP.text = (_data.moneyGained + _performanceBonusTotal).ToString() + " <sprite name=\"coin\">";
            PopInElement(moneyGainedTMP.transform);
            if (_skipSection)
            {
                RuntimeManager.PlayOneShot(newEntrySound);
            }
            yield return null;
        }

        /// <summary>
        /// Resumes the clock and unlocks the journal tabs.
        /// </summary>
        public void CloseReport()
        {
            ClockManager.Instance.Resume();
            JournalUI.Instance.LockTabs(false); 
        }

        /// <summary>
        /// Moves the scroll view so a section's top sits near paddingTop below the view's top. It
        /// waits one frame and forces a canvas update so positions reflect the current layout, then
        /// maps the section's world position into the content's local space through Camera.main.
        /// </summary>
        private IEnumerator ScrollToSectionAnimated(RectTransform section, float paddingTop = 20f)
        {
            yield return null;
            Canvas.ForceUpdateCanvases();

            RectTransform contentRT = scrollRect.content;
            RectTransform viewportRT = scrollRect.viewport;

            // Gets the target section position in content space
            Vector2 sectionLocalPos;
            Vector2 worldPos = (Vector2)section.position;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(
                contentRT,
                Camera.main.WorldToScreenPoint(worldPos),
                Camera.main, 
                out sectionLocalPos
            );

            float contentHeight = contentRT.rect.height;
            float viewportHeight = viewportRT.rect.height;

            // Now calculates the scroll position so the section's top is at the desired paddingTop.
            float desiredScroll = -sectionLocalPos.y
                                + (section.rect.height * (1 - section.pivot.y))
                                - paddingTop;


            // The offset becomes a fraction of the scrollable height, clamped to 0 to 1 and
            // flipped, because verticalNormalizedPosition is 1 at the top. For example, an offset
            // of 250 over a scrollable height of 1000 gives 0.75.
            float scrollableDistance = contentHeight - viewportHeight;
            float normalized =
                1f - Mathf.Clamp01(desiredScroll / scrollableDistance);


            // New reports tween over 0.6 seconds with unscaled time and wait for the tween to
            // finish. Otherwise the position is set at once.
            if (_isNewReport)
            {
                Tween scrollTween = DOTween.To(
                    () => scrollRect.verticalNormalizedPosition,
                    v => scrollRect.verticalNormalizedPosition = v,
                    normalized,
                    0.6f
                ).SetEase(Ease.InOutCubic).SetUpdate(true);


                yield return scrollTween.WaitForCompletion();
            }
            else
            {
                scrollRect.verticalNormalizedPosition = normalized;
            }
        }
        /// <summary>
        /// Maps the running count to one of the cached waits, which shortens the delay as more
        /// elements have appeared.
        /// </summary>
        private WaitForSecondsRealtime GetElementWait(int count)
        {
            if (count < 3)
            {
                return elementWait;
            }
            else if (count < 6)
            {
                return elementWait1;

            }
            else if (count < 9)
            {
                return elementWait2;

            }
            else
            {
                return elementWait3;

            }
        }

        /// <summary>
        /// Starts each section unskipped and shows the skip prompt again, but only for a new
        /// report. A static report never shows the prompt.
        /// </summary>
        private void ResetSkip()
        {       
            if (_isNewReport)
            {
                _skipSection = false;
                skipGO.SetActive(true);


            }
        }

        /// <summary>
        /// Forces canvases and every listed layout, then the scroll content, to rebuild at once, so
        /// sizes are final before a punch tween starts.
        /// </summary>
        private void ForceRebuildLayouts()
        {
            Canvas.ForceUpdateCanvases();
            foreach (RectTransform layout in tonOfLayouts)
            {
                LayoutRebuilder.ForceRebuildLayoutImmediate(layout);

            }
            LayoutRebuilder.ForceRebuildLayoutImmediate(scrollRect.content);

        }

        /// <summary>
        /// Styles offered in the inspector for popInStyle.
        /// </summary>
        private enum PopInStyle
        {
            Bounce,
            Elastic,
            Punch,
            FadeIn,
            ScaleUpFast,
        }
    }
}
