/*
 * Keeps the in-game clock as seconds into a day plus a day counter. Update advances it by the
 * active multiplier and wraps into the next day. Hours, minutes, total minutes and day of week all
 * derive from rawClockTime divided by dayDurationInSeconds. The multiplier mode is stored apart
 * from the live rate, so Pause zeroes the rate and Resume restores it from the mode. Awake builds
 * the day-name table, registers for saving and binds blackboard keys to the clock. Progression
 * starts disabled until EnableTimeProgression is called. SetTime cancels any SimulateTime
 * interpolation in progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
	public class ClockManager : SingletonFindableMonobehavior<ClockManager>, ISavable
	{
		# region MONO
		[Header("Settings")]
		[SerializeField] Vector2Int newGameClockTime = new Vector2Int(20, 0);
		/// <summary>
		/// At 1440, one real second equals one game minute at multiplier 1.
		/// </summary>
		public float dayDurationInSeconds = 1440;
		[SerializeField] float defaultslowMultiplier = 0.6f;
		[SerializeField] float defaultClockMultiplier = 0.75f;
		[SerializeField] float defaultFastMultiplier = 1.5f;
		[SerializeField] float SundayMultiplier = 1.5f;
		public float timelapseMultiplier = 5f;
		 
		[Header("References")]
		[SerializeField, ExposedScriptableObject] TimeOfDaySettings timeOfDaySettings;
		[SerializeField, ExposedScriptableObject]  StateOfDaySettings stateOfDaySettings;
		
		[Header("Runtime Only")]
		public int dayCount;
		public float rawClockTime; // time in seconds

		public System.DayOfWeek DayOfWeek => DayCountToDayOfWeek(dayCount);
		public float NormalizedClockTime => (rawClockTime / dayDurationInSeconds);
		public float ClockTime => NormalizedClockTime * 24f;
		/// <summary>
		/// True when the rate is effectively zero or progression is disabled, even with a nonzero
		/// rate.
		/// </summary>
		public bool IsPaused => _clockTimeMultiplier <= Single.Epsilon || _timeProgressionDisabled;
		/// <summary>
		/// Starts true, so the clock stands still until EnableTimeProgression.
		/// </summary>
		private bool _timeProgressionDisabled = true;
		public float DayPlusNormalizedTime => dayCount + NormalizedClockTime;

		/// <summary>
		/// StartingDay is Sunday, so day 0 is Sunday, 1 is Monday and 8 is Monday again. The +7
		/// keeps the remainder non-negative down to dayCount -7.
		/// </summary>
		public static System.DayOfWeek DayCountToDayOfWeek(int dayCount) => (System.DayOfWeek) ((dayCount + 7 + (int)StartingDay)%7);

		[SerializeField] LocalizedString mondayRef;
		[SerializeField] LocalizedString tuesdayRef;
		[SerializeField] LocalizedString wednesdayRef;
		[SerializeField] LocalizedString thursdayRef;
		[SerializeField] LocalizedString fridayRef;
		[SerializeField] LocalizedString saturdayRef;
		[SerializeField] LocalizedString sundayRef;
		private Dictionary<System.DayOfWeek, LocalizedString> LocalizedDayOfTheWeek;
		
		/// <summary>
		/// All seven days are mapped in Awake, so the lookup succeeds for any dayCount once Awake
		/// has run.
		/// </summary>
		public string DayCountToDayOfWeekLocalizedString(int dayCount) => LocalizedDayOfTheWeek[DayCountToDayOfWeek(dayCount)].GetLocalizedString();

		[SerializeField] PersistenceSystem persistenceSystem; 
		
		protected override void Awake()
		{
			LocalizedDayOfTheWeek = new()
			{
				{ System.DayOfWeek.Monday, mondayRef },
				{ System.DayOfWeek.Tuesday, tuesdayRef },
				{ System.DayOfWeek.Wednesday, wednesdayRef },
				{ System.DayOfWeek.Thursday, thursdayRef },
				{ System.DayOfWeek.Friday, fridayRef },
				{ System.DayOfWeek.Saturday, saturdayRef },
				{ System.DayOfWeek.Sunday, sundayRef },
			};
			
			_clockTimeMultiplier = defaultClockMultiplier;
			
			base.Awake();
			persistenceSystem.RegisterSavable(this);
			
			// The Hours setter keeps the current minutes and the Minutes setter keeps the current
			// hours. Values outside SetTime's ranges throw.
			GlobalDataManager.Instance.Blackboard.BindKeyToVariable("Hours",
			                                                        () => GetClockHours(),
			                                                        (value) =>
			                                                        {
				                                                        SetTime((int) value, GetClockMinutes());
			                                                        });
			GlobalDataManager.Instance.Blackboard.BindKeyToVariable("Minutes",
																	() => GetClockMinutes(),
																	(value) =>
																	{
																		SetTime(GetClockHours(), (int) value);
																	});
			GlobalDataManager.Instance.Blackboard.BindKeyToVariable("TotalMinutes",
				                                                    () => GetTotalMinutes(),
				                                                    (value) =>
				                                                    {
					                                                    // Example: 605 becomes 10:05. Any value of 1440 or
					                                                    // more gives hour 24 or more, and SetTime throws.
					                                                    SetTime((int) value / 60, (int) value % 60);
				                                                    });
			// These three keys are read-only; writing to them throws.
			GlobalDataManager.Instance.Blackboard.BindKeyToVariable("TimeOfDay",
				                                                    () => GetTimeOfDay().ToString(),
				                                                    _ => throw new InvalidOperationException());
			GlobalDataManager.Instance.Blackboard.BindKeyToVariable("DayCount",
				                                                    () => dayCount,
				                                                    _ => throw new InvalidOperationException());
			GlobalDataManager.Instance.Blackboard.BindKeyToVariable("DayOfWeek",
				                                                    () => DayOfWeek.ToString(),
				                                                    _ => throw new InvalidOperationException());
			
			// Every Awake starts from new-game defaults; LoadFromSaveData replaces time and day
			// when called.
			InitializeNewGameData();
		}
		
		protected override void OnDestroy()
		{
			base.OnDestroy();
			persistenceSystem.UnregisterSavable(this);
		}
		# endregion

		# region Accessors
		/// <summary>
		/// Example with a 1440-second day: rawClockTime 810 gives normalized 0.5625, so hours 13,
		/// total minutes 810 and minutes 30.
		/// </summary>
		public int GetClockHours() => Mathf.FloorToInt(NormalizedClockTime * 24);
		public int GetClockMinutes() => Mathf.FloorToInt(NormalizedClockTime * 24 * 60) % 60;
		public int GetTotalMinutes() => Mathf.FloorToInt(NormalizedClockTime * 24 * 60);
		# endregion

		# region Utils
		public static int ClockTimeToTotalMinutes(int hours, int minutes) => hours * 60 + minutes;
		# endregion

		# region Clock Control

		#region CM Timeline

		public static float EditorClockTime;

		public static Vector2Int FromWhatever(float time)
		{
			return new Vector2Int(0, 0);
		}

		#endregion

		public void Pause()
		{
			// Only the rate is zeroed; the mode stays so Resume can restore the matching rate.
			_clockTimeMultiplier = 0;
		}
        
		public void Resume()
		{
			switch (_multiplierMode)
			{
				case ClockMultiplierType.Morning:
					_clockTimeMultiplier = defaultslowMultiplier;
					break;
                case ClockMultiplierType.Open:
                    _clockTimeMultiplier = defaultFastMultiplier;  
                    break;
				case ClockMultiplierType.Afternoon:
					_clockTimeMultiplier = defaultClockMultiplier;
					break;
                case ClockMultiplierType.Sunday:
                    _clockTimeMultiplier = SundayMultiplier;  
                    break;
                case ClockMultiplierType.Timelapse:
                    _clockTimeMultiplier = timelapseMultiplier;
                    break;
				default:
					break;
			}
			// SetTimeMultiplier() determines which multiplier to use when the clock starts again
		}

		/// <summary>
		/// Sunday gets its own rate, and every other day starts in the Morning mode.
		/// </summary>
		public void SetNewDayMultiplier()
		{
			if (DayOfWeek == DayOfWeek.Sunday)
			{
				SetTimeMultiplier(ClockMultiplierType.Sunday);
			}
			else
			{
				SetTimeMultiplier(ClockMultiplierType.Morning);
			}
		}
		
		public void SetTimeMultiplier(ClockMultiplierType multiplierType)
		{
			_multiplierMode = multiplierType;
            
			// only resume multiplier if we're not in the main menu or in player bedroom
			if(LevelManager.Instance.CurrentLevelName != "PlayerCamper" && LevelManager.Instance.CurrentLevelName != "MainMenu")
			{
				Resume();
			}
		}
		
		/// <summary>
		/// Returns the mode's rate and also copies it into the live rate unless the clock is
		/// paused. Example: mode Open while paused returns 1.5 and the rate stays 0.
		/// </summary>
		public float GetCurrentMultiplier()
		{
            
			var currentMultiplier = _clockTimeMultiplier;

			switch (_multiplierMode)
			{
				case ClockMultiplierType.Morning:
					currentMultiplier = defaultslowMultiplier;
					break;
				case ClockMultiplierType.Open:
					currentMultiplier = defaultFastMultiplier; 
					break;
				case ClockMultiplierType.Afternoon:
					currentMultiplier = defaultClockMultiplier;
					break;
				case ClockMultiplierType.Sunday:
					currentMultiplier = SundayMultiplier; 
					break;
				case ClockMultiplierType.Timelapse:
					currentMultiplier = timelapseMultiplier;
					break;
				default:
					break;
			}

			if (_clockTimeMultiplier != 0)
			{
				_clockTimeMultiplier = currentMultiplier;
			}

			return currentMultiplier;
		}

		public void SetTime(int hours, int minutes)
		{
			if (hours < 0 || hours >= 24)
				throw new ArgumentException($"Invalid parameter {nameof(hours)}: {hours}. It's expected to be in [0;24[.");
			if (minutes < 0 || minutes >= 60)
				throw new ArgumentException($"Invalid parameter {nameof(minutes)}: {minutes}. It's expected to be in [0;60[.");

			// Cancels a running simulation so its coroutine does not overwrite this time on its
			// next frame.
			if (_isSimulatingTime)
			{
				_breakSimulateTime = true;
			}

			// Example: 13:30 is 810 / 1440 = 0.5625, which is 810 seconds on a 1440-second day.
			float normalizedTime = (hours * 60 + minutes) / (24f * 60);
			rawClockTime = normalizedTime * dayDurationInSeconds;
		}

		private bool _isSimulatingTime;
		private bool _breakSimulateTime;
		
		public void SimulateTime(int hours, int minutes, float duration)
		{
			if (hours < 0 || hours >= 24)
				throw new ArgumentException($"Invalid parameter {nameof(hours)}: {hours}. It's expected to be in [0;24[.");
			if (minutes < 0 || minutes >= 60)
				throw new ArgumentException($"Invalid parameter {nameof(minutes)}: {minutes}. It's expected to be in [0;60[.");
			if (duration <= 0)
				throw new ArgumentException($"Invalid parameter {nameof(duration)}: {duration}. It's expected to be greater than 0.");

			StartCoroutine(SimulateTimeCoroutine(hours, minutes, duration));
		}

		private IEnumerator SimulateTimeCoroutine(int hours, int minutes, float duration)
		{
			_isSimulatingTime = true;
			float currentClockTime = rawClockTime;
			float normalizedTime = (hours * 60 + minutes) / (24f * 60);
			float targetClockTime = normalizedTime * dayDurationInSeconds;

			var outInterval = new Vector2(currentClockTime, targetClockTime);
			var inInterval = new Vector2(0, duration);

			float timer = 0;
			while (timer <= duration)
			{
				// A SetTime call during simulation ends the coroutine here and leaves SetTime's
				// value in place.
				if (_breakSimulateTime)
				{
					_breakSimulateTime = false;
					_isSimulatingTime = false;
					yield break;
				}
				timer += Time.deltaTime;
				rawClockTime = Num.Map(timer, inInterval, outInterval);
				yield return null;
			}

			// Snaps to the exact target, since the last loop step leaves timer past duration.
			rawClockTime = targetClockTime;
			_isSimulatingTime = false;
		}

		void Update()
		{
			if (_timeProgressionDisabled)
			{
				return;
			}
			
			rawClockTime += _clockTimeMultiplier * Time.deltaTime;
			// Example with a 1440-second day: 1441.2 wraps to 1.2 and dayCount increases by one.
			if (rawClockTime > dayDurationInSeconds)
			{
				rawClockTime = Mathf.Repeat(rawClockTime, dayDurationInSeconds);
				dayCount++;
			}
		}

		/// <summary>
		/// Converts Hours and Minutes to the time format in day in a normalized [0;1[ range.
		/// Hours must be between 0 and 23. Minutes between 0 and 59. Other values will result in undefined behaviour.
		/// </summary>
		public float HoursAndMinutes2NormalizedTime(int hours, int minutes)
		{
			return (hours * 60 + minutes) / (24f * 60);
		}

		public void GetClockHoursAndMinutes(out int hours, out int minutes)
		{
			hours = GetClockHours();
			minutes = GetClockMinutes();
		}

		public TimeOfDay GetTimeOfDay()
		{
			return timeOfDaySettings.GetTimeOfDayGivenClockTime(GetTotalMinutes());
		}
		
		public StateOfDay GetStateOfDay()
		{
			return stateOfDaySettings.GetStateOfDayGivenClockTime(GetTotalMinutes());
		}
		
		public void DisableTimeProgression()
		{
			_timeProgressionDisabled = true;
		}

		public void EnableTimeProgression()
		{
			_timeProgressionDisabled = false;
		}
		# endregion

		# region Data Saving

		/// <summary>
		/// Day 0 counts as Sunday in DayCountToDayOfWeek.
		/// </summary>
		static readonly System.DayOfWeek StartingDay = System.DayOfWeek.Sunday;
		
		public void InitializeNewGameData()
		{
			dayCount = 0;
			SetTime(newGameClockTime.x, newGameClockTime.y);
			
			_multiplierMode = ClockMultiplierType.Sunday; //start at this mode for New Game. Other mode gets set at start of day scene if the day of week is not sunday
		}

		public void PopulateSaveData(SaveData saveData)
		{
			// We don't need to save multipliers as it's re-determined by SetTimeMultiplier called by Cutscene Trigger at the start of the day
			saveData.rawClockTime = rawClockTime;
			saveData.dayCount = dayCount;
		}

		public void LoadFromSaveData(SaveData saveData)
		{
			rawClockTime = saveData.rawClockTime;
			dayCount = saveData.dayCount;
		}
		# endregion

		# region Multiplier Type
		public enum ClockMultiplierType
		{
			Morning,
			Open,
			Afternoon,
			Sunday,
			Timelapse,
		}

		/// <summary>
		/// The mode chooses which configured rate applies. _clockTimeMultiplier is the rate Update
		/// actually uses, and it is zero while paused.
		/// </summary>
		ClockMultiplierType _multiplierMode;
		float _clockTimeMultiplier;
		# endregion
	}
}
