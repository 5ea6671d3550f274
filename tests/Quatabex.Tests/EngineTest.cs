using System;
using System.IO;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatabex.Tests
{
    /// <summary>Each test starts from an empty engine, and can read what the game printed.</summary>
    public abstract class EngineTest : IDisposable
    {
        readonly TextWriter _console = Console.Out;
        protected readonly StringWriter Output = new();

        protected EngineTest()
        {
            EngineLoop.Reset();
            InputFeed.Reset();
            DG.Tweening.DOTween.KillAll();
            Console.SetOut(Output);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            EngineLoop.Reset();
        }

        /// <summary>Boots the start (its assets, scenes and first scene) as `dotnet run --project start` does.</summary>
        protected static void BootStart() => Start.Program.Boot();

        /// <summary>Runs an input script through the start and returns what it printed.</summary>
        protected string RunScript(params string[] lines)
        {
            var printed = new StringWriter();
            Start.Program.Run(new StringReader(string.Join("\n", lines)), printed);
            return printed.ToString();
        }

        protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

        protected static GameObject Make(string name, params Type[] components)
        {
            var go = new GameObject(name);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }
    }
}
