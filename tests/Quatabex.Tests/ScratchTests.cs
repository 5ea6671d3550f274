using System.IO;
using System.Linq;
using Quatabex.Core;
using UnityEngine;
using Xunit;
namespace Quatabex.Tests
{
    public class ScratchTests : EngineTest
    {
        [Fact]
        public void Scratch()
        {
            BootStart();
            var log = "";
            foreach (var line in File.ReadAllLines("/tmp/demo/script.txt"))
            {
                log += RunScript(line);
                if (PlayerController.Instance) log += "   @" + PlayerController.Instance.transform.position + " " + Quatabex.Utility.SingletonFindableMonobehavior<LevelManager>.Instance?.CurrentLevelName + " " + (ClockManager.Instance ? ClockManager.Instance.GetClockHours() + ":" + ClockManager.Instance.GetClockMinutes() : "") + "\n";
            }
            File.WriteAllText("/tmp/demo/scratch.txt", log + "\n=====\n" + Output);
        }
    }
}
