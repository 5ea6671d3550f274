/*
 * Ends each in-game day and starts the next. Update watches the clock: it posts a warning once at
 * the alert time and starts the transition at the end time, and TransitionToNextDay starts it on
 * request unless one is already running. The transition freezes game time and input, fades to
 * black, advances the day count and clock, and loads the wake-up level. It then fades back in,
 * restores time and input, raises the day events and saves.
 */
using DG.Tweening;
using FMODUnity;
using Quatabex.Utility;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Localization;

namespace Quatabex.Core
{
	public class DailyLoopHandler : SingletonFindableMonobehavior<DailyLoopHandler>
	{
		public enum SleepType
		{
			timeForced,
			doorSleep
		}

		[Header("Settings")]
		[SerializeField][ExposedScriptableObject] private DailyLoopSettings dailyLoopSettings;

		[Header("References")]
		[SerializeField] private PersistenceSystem persistenceSystem;
		[SerializeField] private ScriptableObjectArchitecture.GameEvent sleepStartedEvent;
		[SerializeField] private ScriptableObjectArchitecture.GameEvent sleepEndedEvent;
		[SerializeField] private ScriptableObjectArchitecture.GameEvent transitionedToNewDayEvent;
		[SerializeField] private ScriptableObjectArchitecture.IntVariable dirtCleanedToday;
		[SerializeField] private ScriptableObjectArchitecture.IntVariable friendshipEventsToday;

		[SerializeField] private StudioEventEmitter tickTockFmod;

		public float fadingDurationInSeconds = 3f;
		public float pureBlackDurationInSeconds = 2f;
		public UnityEvent onDayTransitioned;

		private bool _alertedLoop = false;
		private bool _transitioning = false;

		[SerializeField] private CanvasGroup transitionMessages;
		[SerializeField] private GameObject threeDaysLaterGO;

		public SleepType sleepType = SleepType.timeForced;

		[SerializeField] private LocalizedString gettingSleepyRef;
		[SerializeField] private LocalizedString gettingSleepyBodyRef;

		#region Properties
		public bool IsTransitioning
        {
			get { return _transitioning; }
        }
		#endregion

		private void Update()
		{
			// The coroutine sets _transitioning before its first yield, so the next frame does not
			// start a second transition.
			if (_transitioning == false && SingletonFindableMonobehavior<ClockManager>.Instance.NormalizedClockTime >= SingletonFindableMonobehavior<ClockManager>.Instance.HoursAndMinutes2NormalizedTime(dailyLoopSettings.sceneEndTime.x, dailyLoopSettings.sceneEndTime.y))
			{
				sleepType = SleepType.timeForced;
				SingletonFindableMonobehavior<InteractionSystem>.Instance.SwitchInteractionMode(InteractionSystem.SpecialInteractMode.None);
				SingletonFindableMonobehavior<UI.CleaningUI>.Instance.HideUI(true);

				StartCoroutine(nameof(DayToDayTransition));
			}
			else if (_alertedLoop == false && SingletonFindableMonobehavior<ClockManager>.Instance.NormalizedClockTime >= SingletonFindableMonobehavior<ClockManager>.Instance.HoursAndMinutes2NormalizedTime(dailyLoopSettings.sceneEndAlertTime.x, dailyLoopSettings.sceneEndAlertTime.y))
			{
				// _alertedLoop makes this post once per day; the transition resets it.
				Messages.PostMessage(gettingSleepyRef.GetLocalizedString(), gettingSleepyBodyRef.GetLocalizedString(), 8);
				_alertedLoop = true;
			}
		}

		public bool TransitionToNextDay()
		{
			if (_transitioning)
			{
				return false;
			}

			sleepType = SleepType.timeForced;
			StartCoroutine(nameof(DayToDayTransition));
			return true;
		}

		private IEnumerator DayToDayTransition()
		{
			sleepStartedEvent.Raise();

			// Reset data
			dirtCleanedToday.Value = 0;
			friendshipEventsToday.Value = 0;

			ClockManager clockManagerInstance = SingletonFindableMonobehavior<ClockManager>.Instance;
			// Game time stays stopped until the end of the transition, so the waits and tweens
			// below use unscaled time.
			Time.timeScale = 0;
			tickTockFmod.Play();
			_transitioning = true;
			clockManagerInstance.Pause();
			SingletonFindableMonobehavior<InteractionSystem>.Instance.canInteract = false;
			GameStateManager.SetGameState(GameState.PlayerInputPaused);

			SingletonFindableMonobehavior<LateOpeningTeleporter>.Instance.ResetLateBooleans();

			yield return SingletonFindableMonobehavior<UI.TransitionManager>.Instance.DoFade(UI.FadeType.Out, fadingDurationInSeconds, true, Ease.Linear);

			threeDaysLaterGO.SetActive(SingletonFindableMonobehavior<GlobalDataManager>.Instance.Show3DaysLater);

			float actualPureBlackDurationInSeconds = pureBlackDurationInSeconds;

			if (SingletonFindableMonobehavior<GlobalDataManager>.Instance.Show3DaysLater)
			{
				actualPureBlackDurationInSeconds += 2f;
			}

			// The fade in takes 0.5 s, the hold is the black duration minus 1 and the fade out
			// takes 0.5 s, so the messages finish as the wait ends: 2 s gives 0.5 + 1 + 0.5, and
			// with three days later the total is 4 s.
			transitionMessages.DOFade(1f, 0.5f).SetUpdate(true).OnComplete(() => transitionMessages.DOFade(0f, 0.5f).SetUpdate(true).SetDelay(actualPureBlackDurationInSeconds - 1));

			yield return new WaitForSecondsRealtime(actualPureBlackDurationInSeconds);

			// The three-days-later flag is cleared only when the day count increases.
			if (dailyLoopSettings.increaseDayCount)
			{
				if (SingletonFindableMonobehavior<GlobalDataManager>.Instance.Show3DaysLater)
				{
					clockManagerInstance.dayCount += 3;
					SingletonFindableMonobehavior<GlobalDataManager>.Instance.Show3DaysLater = false;
				}
				else
				{
					clockManagerInstance.dayCount++;
				}
			}

			// DayOfWeek is read after the day count changes, so it is the new day's; Sunday always
			// starts at 9:00.
			if (SingletonFindableMonobehavior<ClockManager>.Instance.DayOfWeek == System.DayOfWeek.Sunday)
			{
				clockManagerInstance.SetTime(9, 0);
			}
			else
			{
				clockManagerInstance.SetTime(dailyLoopSettings.wakingUpStartTime.x, dailyLoopSettings.wakingUpStartTime.y);
			}

			yield return SingletonFindableMonobehavior<LevelManager>.Instance.SwitchToLevelCoroutine(dailyLoopSettings.wakeUpLevel + "@" + dailyLoopSettings.wakeUpLevelEntry);
			// Movement stays locked after the level loads until the fade in has finished.
			PlayerController.Instance.canMove = false;

			yield return SingletonFindableMonobehavior<UI.TransitionManager>.Instance.DoFade(UI.FadeType.In, 1f, true, Ease.Linear);
			PlayerController.Instance.canMove = true;
			GameStateManager.SetGameState(GameState.Default);
			SingletonFindableMonobehavior<InteractionSystem>.Instance.SetCanInteractNextFrame();

			SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
			UI.InventoryManagerUI.Instance.HideUI(false);

			SingletonFindableMonobehavior<UI.TransitionManager>.Instance.inLevelTransition = false;
			_alertedLoop = false;
			_transitioning = false;
			Time.timeScale = 1;

			if (SingletonFindableMonobehavior<ClockManager>.Instance.DayOfWeek == System.DayOfWeek.Sunday)
			{
				SingletonFindableMonobehavior<ClockManager>.Instance.SetTimeMultiplier(ClockManager.ClockMultiplierType.Sunday);
			}
			else
			{
				SingletonFindableMonobehavior<ClockManager>.Instance.SetTimeMultiplier(ClockManager.ClockMultiplierType.Morning);
			}

			// The day events fire only when the settings advance the day count; the sleep-ended
			// event and the save happen every time.
			if (dailyLoopSettings.increaseDayCount)
			{
				transitionedToNewDayEvent.Raise();

				if (onDayTransitioned != null)
				{
					onDayTransitioned.Invoke();
				}
			}

			sleepEndedEvent.Raise();
			persistenceSystem.SaveJsonData();
		}
	}
}
