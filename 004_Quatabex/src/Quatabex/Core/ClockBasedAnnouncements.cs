/*
 * Posts timed in-game messages around each shop opening time from the shop settings schedule,
 * polled every frame against the clock singleton. It keeps one next opening entry for the current
 * day. It announces once when the configured lead time is reached and once at the start time.
 * After the forgot-to-open window it moves to the following entry. Any non-closed shop status, or
 * DisableForgotToOpenShop, suppresses pending messages until AllowNewAnnouncements resets the
 * flags on a new day or entry.
 */
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
public class ClockBasedAnnouncements : SingletonFindableMonobehavior<ClockBasedAnnouncements>
{
	# region MONO
	
	[Header("Settings")]
	[SerializeField, ExposedScriptableObject] private ShopSettings shopSettings;
	
	[Header("Variable Assets")]
	[SerializeField] private ShopStatusVariable shopStatusVariable;
	[SerializeField] private LocalizedString shopWillOpenRef;
	[SerializeField] private LocalizedString shopWillOpenBodyRef;
	[SerializeField] private LocalizedString forgotToOpenShopRef;
	[SerializeField] private LocalizedString forgotToOpenShopBodyRef;
	
	private ShopOpeningTimeEntry _nextTimeOpeningEntry;
	private ClockManager _clockManagerCache;
	/// <summary>
	/// Set when the schedule has no further entry; Update does nothing more until the day count
	/// changes.
	/// </summary>
	private bool _noMoreEntriesForToday;
	private bool _shopAboutToOpenAnnounced;
	private bool _shopCanBeOpenAnnounced;
	public bool forgotToOpenShopSkip;
	
	protected override void Awake()
	{
		base.Awake();

		_clockManagerCache = SingletonFindableMonobehavior<ClockManager>.Instance;
		shopStatusVariable.AddListener(OnAnyShopStatusChanged);
	}

	protected override void OnDestroy()
	{
		shopStatusVariable.RemoveListener(OnAnyShopStatusChanged);
		base.OnDestroy();
	}

	void OnAnyShopStatusChanged()
	{
		if (shopStatusVariable.Value != ShopStatus.Closed)
		{
			forgotToOpenShopSkip = true;
		}
	}

	public void DisableForgotToOpenShop()
	{
		forgotToOpenShopSkip = true;
	}
	
	/// <summary>
	/// Starting at -1 makes the first Update count as a day change, which resets every flag.
	/// </summary>
	private int _currentDayCount = -1;
	
	private void Update()
	{
		// Check if day count has changed
		var dayCount = SingletonFindableMonobehavior<ClockManager>.Instance.dayCount;
		if (_currentDayCount != dayCount)
		{
			_currentDayCount = dayCount;
			
			AllowNewAnnouncements();
		}
		
		if (_noMoreEntriesForToday)
		{
			return;
		}

		// Fetch next entry if none is selected
		if (_nextTimeOpeningEntry == null)
		{
			_nextTimeOpeningEntry = shopSettings.GetNextOpeningTimeEntry(_clockManagerCache.DayOfWeek,
																		 _clockManagerCache.GetClockHours(),
																		 _clockManagerCache.GetClockMinutes());
			if (_nextTimeOpeningEntry == null)
			{
				_noMoreEntriesForToday = true;
				return;
			}
		}
		
		int currentMinutes = _clockManagerCache.GetTotalMinutes();
		// Example: an entry starting at 540 minutes (09:00) with a lead of 15 minutes posts from
		// minute 525 onward.
		if (!_shopAboutToOpenAnnounced && !forgotToOpenShopSkip && currentMinutes >= (_nextTimeOpeningEntry.StartTotalMinutes - shopSettings.aboutToOpenNotificationMinutes))
		{
			_shopAboutToOpenAnnounced = true;
			Messages.PostMessage(shopWillOpenRef.GetLocalizedString(), 
								 shopWillOpenBodyRef.GetLocalizedString(), 
								 8);
		}
		
		// Post notification when shop can now open
		if (!_shopCanBeOpenAnnounced && !forgotToOpenShopSkip && currentMinutes >= _nextTimeOpeningEntry.StartTotalMinutes)
		{
			Messages.PostMessage(forgotToOpenShopRef.GetLocalizedString(),
								forgotToOpenShopBodyRef.GetLocalizedString(),
								8);
			_shopCanBeOpenAnnounced = true;
		}
		
		// With a forgot window of 30 minutes, an entry at 540 is kept until minute 570. The search
		// then starts at that entry's end time, so the next entry found begins after it.
		if (currentMinutes >= _nextTimeOpeningEntry.StartTotalMinutes + shopSettings.forgotToOpenNotificationMinutes)
		{
			_nextTimeOpeningEntry = shopSettings.GetNextOpeningTimeEntry(_clockManagerCache.DayOfWeek,
				_nextTimeOpeningEntry.endClockTime.x, _nextTimeOpeningEntry.endClockTime.y);
			if (_nextTimeOpeningEntry == null)
			{
				_noMoreEntriesForToday = true;
				return;
			}
			// Clears forgotToOpenShopSkip too, so a skip only covers the entry it was set for.
			AllowNewAnnouncements();
		}
	}
	
	void AllowNewAnnouncements()
	{
		_shopAboutToOpenAnnounced = false;
		_shopCanBeOpenAnnounced = false;
		forgotToOpenShopSkip = false;
		_noMoreEntriesForToday = false;
	}
	
	# endregion
}
}
