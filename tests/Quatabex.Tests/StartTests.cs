/*
 * Checks pad rumble. BootWithPad boots, presses a pad button so a gamepad exists, runs a frame and
 * returns the ControllerVibration singleton. Each test then calls VibratePad and follows the motor
 * speeds as EngineLoop advances game time.
 */
using System.Linq;
using SeldeZa.Vibration;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

namespace Quatabex.Tests
{
    public class VibrationTests : EngineTest
    {
        /// <summary>
        /// The South press gives Gamepad.current a device, and NoPad skips it so no pad exists.
        /// </summary>
        static ControllerVibration BootWithPad()
        {
            BootStart();
            InputFeed.Press("<Gamepad>/buttonSouth");
            EngineLoop.Frame();
            return ControllerVibration.instance;
        }

        [Fact]
        public void Rumble_RunsTheMotorsForItsDuration()
        {
            var vibration = BootWithPad();
            // The motors still run at 0.4 s and are off by 0.6 s, either side of the 0.5 passed
            // in.
            vibration.VibratePad(1, 0.5f, false, 1f);
            Assert.Equal(0.4f, Gamepad.current.lowFrequencyMotor);
            EngineLoop.Run(0.4f);
            Assert.Equal(0.4f, Gamepad.current.highFrequencyMotor);
            EngineLoop.Run(0.2f);
            Assert.Equal(0f, Gamepad.current.lowFrequencyMotor);
        }

        [Fact]
        public void DoubleRumble_GoesOnOffOnThenStops()
        {
            var vibration = BootWithPad();
            // With the third argument true, the low motor is on at once, off by 0.2 s, on again by
            // 0.35 s and off by 0.55 s.
            vibration.VibratePad(3, 0.3f, true, 0.5f);
            Assert.Equal(0.5f, Gamepad.current.lowFrequencyMotor);
            EngineLoop.Run(0.2f);
            Assert.Equal(0f, Gamepad.current.lowFrequencyMotor);
            EngineLoop.Run(0.15f);
            Assert.Equal(0.5f, Gamepad.current.lowFrequencyMotor);
            EngineLoop.Run(0.2f);
            Assert.Equal(0f, Gamepad.current.lowFrequencyMotor);
            Assert.Contains("[gamepad] motors 0.5 0.5", Output.ToString());
        }

        [Fact]
        public void NewRumble_StopsTheOldOnesTimer()
        {
            var vibration = BootWithPad();
            vibration.VibratePad(0, 0.3f, false, 1f);
            EngineLoop.Run(0.2f);
            // At 0.4 s, past the first call's 0.3, the low motor still runs at 0.7, so the first
            // call's timer has not stopped the second rumble.
            vibration.VibratePad(2, 0.3f, false, 1f);
            EngineLoop.Run(0.2f);
            Assert.Equal(0.7f, Gamepad.current.lowFrequencyMotor);
        }

        [Fact]
        public void NoPad_NoRumble()
        {
            BootStart();
            ControllerVibration.instance.VibratePad(1, 0.5f, false, 1f);
            Assert.Null(Gamepad.current);
            Assert.DoesNotContain("[gamepad]", Output.ToString());
        }

        [Fact]
        public void SecondVibration_RemovesItself()
        {
            var first = BootWithPad();
            var second = new GameObject("Another").AddComponent<ControllerVibration>();
            EngineLoop.Frame();
            // Unity's overloaded == is needed here: a destroyed component compares equal to null
            // while the C# reference is still set.
            Assert.True(second == null);
            Assert.Same(first, ControllerVibration.instance);
        }
    }
}
