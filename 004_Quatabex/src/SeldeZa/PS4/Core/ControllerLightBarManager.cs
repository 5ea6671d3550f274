/*
 * Keeps one manager per game, found in the scene or created on first access, and maps game events
 * to colors. Each event takes the color of its first matching entry in eventColors and falls back
 * to defaultColor. The event and its color are then kept as the current state.
 */
using System;
using UnityEngine;

namespace SeldeZa.PS4.Core
{
    /// <summary>
    /// Colors the PlayStation controller's light bar after what happens in the game. Here it keeps the color the
    /// light bar would show; no console controller is driven.
    /// </summary>
    public class ControllerLightBarManager : MonoBehaviour
    {
        public enum GameEvent
        {
            Default,
            CashRegisterDay,
            CashRegisterNight
        }

        [Serializable]
        public class EventColor
        {
            public GameEvent gameEvent;
            public Color color = Color.white;
        }

        private static ControllerLightBarManager _instance;

        [SerializeField] private Color defaultColor = new Color(0.35f, 0.2f, 0.6f);
        [SerializeField] private EventColor[] eventColors =
        {
            new EventColor { gameEvent = GameEvent.CashRegisterDay, color = new Color(1f, 0.85f, 0.3f) },
            new EventColor { gameEvent = GameEvent.CashRegisterNight, color = new Color(0.2f, 0.3f, 0.9f) }
        };

        public GameEvent CurrentEvent { get; private set; } = GameEvent.Default;
        public Color CurrentColor { get; private set; }

        /// <summary>
        /// Reads the field instead of the instance getter, so callers can check for a manager
        /// without creating one.
        /// </summary>
        public static bool HasInstance => _instance;

        /// <summary>The manager; one is created (and kept across scenes) when none exists yet.</summary>
        public static ControllerLightBarManager instance
        {
            get
            {
                if (!_instance)
                {
                    _instance = FindObjectOfType<ControllerLightBarManager>();
                    if (!_instance)
                    {
                        // No manager in the scene: a new GameObject carrying it is made and kept
                        // across scene loads. AddComponent runs its Awake, which registers it.
                        var go = new GameObject(nameof(ControllerLightBarManager));
                        DontDestroyOnLoad(go);
                        _instance = go.AddComponent<ControllerLightBarManager>();
                    }
                }
                return _instance;
            }
        }

        private void Awake()
        {
            if (_instance && _instance != this)
            {
                // Only the duplicate component is removed, not its GameObject, and it does not
                // take over the instance.
                Destroy(this);
                return;
            }
            _instance = this;
            CurrentColor = defaultColor;
        }

        public void ChangeColorGameEvent(GameEvent gameEvent)
        {
            CurrentEvent = gameEvent;
            CurrentColor = ColorOf(gameEvent);
        }

        private Color ColorOf(GameEvent gameEvent)
        {
            if (eventColors != null)
            {
                foreach (var eventColor in eventColors)
                {
                    if (eventColor != null && eventColor.gameEvent == gameEvent)
                        return eventColor.color;
                }
            }
            // Default has no entry in the list's initial values, so it gets defaultColor, as does
            // an event without an entry or a null list.
            return defaultColor;
        }
    }
}
