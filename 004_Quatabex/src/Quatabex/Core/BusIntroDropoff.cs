/*
 * Two steps, each called by a command: BusDriveOff tweens the bus to a target and hides it when
 * the tween completes, and IntroEnd hands control to the player. A flag guards each step, so each
 * runs at most once. IntroEnd works whether the bus hasn't left yet, is still moving or is already
 * gone, and in each of these cases a present bus ends up hidden with its engine sound stopped.
 */
using DG.Tweening;
using FMODUnity;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The end of the intro: the bus that brought the player drives off (a dialogue command), then the intro ends
    /// and the player gets control (another dialogue command).
    /// </summary>
    public class BusIntroDropoff : SingletonFindableMonobehavior<BusIntroDropoff>
    {
        [Header("References")]
        [SerializeField] private Transform bus;
        [SerializeField] private Transform driveOffTarget;
        [SerializeField] private StudioEventEmitter busEngineEmitter;

        [Header("Settings")]
        [SerializeField] private float driveOffDuration = 4f;
        [SerializeField] private Ease driveOffEase = Ease.InQuad;

        [Header("Asset References")]
        [Tooltip("Optional: raised when the intro ends.")]
        [SerializeField] private GameEvent introEndedEvent;

        private Tween _driveOffTween;

        public bool HasDrivenOff { get; private set; }
        public bool IntroEnded { get; private set; }

        public void BusDriveOff()
        {
            // With no bus assigned it returns without setting HasDrivenOff, so a later call can
            // still run if a bus has been set by then.
            if (HasDrivenOff || !bus)
            {
                return;
            }

            HasDrivenOff = true;
            if (busEngineEmitter) busEngineEmitter.Play();

            // With no target it falls back to a point 30 units to the right of the bus.
            Vector3 target = driveOffTarget ? driveOffTarget.position : bus.position + Vector3.right * 30f;
            _driveOffTween = bus.DOMove(target, driveOffDuration).SetEase(driveOffEase).OnComplete(ParkBusAway);
        }

        public void IntroEnd()
        {
            if (IntroEnded)
            {
                return;
            }

            IntroEnded = true;

            // The bus is gone for good once the intro is over
            if (_driveOffTween != null && _driveOffTween.active)
            {
                // Kill(true) completes the tween, so the bus jumps to its target and OnComplete
                // still calls ParkBusAway.
                _driveOffTween.Kill(true);
            }
            else if (bus && !HasDrivenOff)
            {
                // Marks the bus as driven off, so a later BusDriveOff can't start the drive again.
                HasDrivenOff = true;
                ParkBusAway();
            }

            var cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (cutsceneManager) cutsceneManager.intro = false;

            if (PlayerController.Instance) PlayerController.Instance.canMove = true;

            if (introEndedEvent) introEndedEvent.Raise();
        }

        private void ParkBusAway()
        {
            // Cleared so that IntroEnd's active-tween check finds nothing to kill.
            _driveOffTween = null;
            if (busEngineEmitter) busEngineEmitter.Stop();
            if (bus) bus.gameObject.SetActive(false);
        }
    }
}
