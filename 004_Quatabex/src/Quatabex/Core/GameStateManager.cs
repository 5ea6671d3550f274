/*
 * Keeps the game state in one static property, pauses the ClockManager while the state is Paused,
 * and raises GameStateChanged after each real change.
 */
using System;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Holds the current <see cref="GameState"/> and tells listeners when it changes.
    /// </summary>
    public static class GameStateManager
    {
        public static GameState GameState { get; private set; } = GameState.Default;

        public static event Action GameStateChanged;

        private static bool _clockPausedByState;

        public static void SetGameState(GameState gameState)
        {
            // Game and Passive share Default's value, so setting either while in Default is a
            // no-op and raises no event.
            if (GameState == gameState)
            {
                return;
            }

            GameState = gameState;
            // A paused game stops the running clock until it is resumed
            var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
            // The flag records that this class paused the clock. Leaving Paused resumes it only
            // then, so a clock already paused by something else stays paused afterwards.
            if (gameState == GameState.Paused && clock && !clock.IsPaused)
            {
                clock.Pause();
                _clockPausedByState = true;
            }
            else if (gameState != GameState.Paused && _clockPausedByState)
            {
                _clockPausedByState = false;
                if (clock) clock.Resume();
            }
            if (Debug.isDebugBuild)
            {
                Debug.Log($"[{nameof(GameStateManager)}] Game state: {gameState}");
            }
            GameStateChanged?.Invoke();
        }
    }
}
