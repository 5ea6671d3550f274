using System;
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

        public static void SetGameState(GameState gameState)
        {
            if (GameState == gameState)
            {
                return;
            }

            GameState = gameState;
            if (Debug.isDebugBuild)
            {
                Debug.Log($"[{nameof(GameStateManager)}] Game state: {gameState}");
            }
            GameStateChanged?.Invoke();
        }
    }
}
