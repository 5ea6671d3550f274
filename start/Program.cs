using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

namespace Quatabex.Start
{
    /// <summary>
    /// The start: does the host's part that a Unity player does. It registers the scenes and assets, loads the
    /// first scene and runs the engine loop, driven by the input script read from standard input.
    /// </summary>
    public static class Program
    {
        public const string FirstScene = Scenes.Game;

        public static int Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            Boot();
            Run(Console.In, Console.Out);
            return 0;
        }

        /// <summary>Registers the scenes and assets and loads the first scene.</summary>
        public static void Boot()
        {
            Assets.Register();
            Scenes.Register();
            SceneManager.LoadScene(FirstScene);
        }

        /// <summary>Runs the input script: each line is echoed as "> line", then carried out.</summary>
        public static void Run(TextReader input, TextWriter output)
        {
            string line;
            while (!Application.QuitRequested && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                output.WriteLine($"> {line}");
                if (!Execute(line, output)) break;
            }
        }

        static bool Execute(string line, TextWriter output)
        {
            var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                case "wait":
                    if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var seconds))
                    {
                        output.WriteLine($"wait needs seconds, got '{arg}'");
                        return true;
                    }
                    EngineLoop.Run(seconds);
                    return true;
                case "press":
                    InputFeed.Press(arg);
                    EngineLoop.Frame();
                    return true;
                case "release":
                    InputFeed.Release(arg);
                    EngineLoop.Frame();
                    return true;
                case "tap":
                    InputFeed.Press(arg);
                    EngineLoop.Frame();
                    InputFeed.Release(arg);
                    EngineLoop.Frame();
                    return true;
                case "click":
                    void ClickInFrame() { EngineLoop.BeforeUpdate -= ClickInFrame; Click(arg, output); }
                    EngineLoop.BeforeUpdate += ClickInFrame;
                    EngineLoop.Frame();
                    return true;
                case "screen":
                    PrintScreen(output);
                    return true;
                case "quit":
                    Application.Quit();
                    return false;
                default:
                    output.WriteLine($"unknown command '{parts[0]}' (wait S, press/release/tap PATH, click NAME, screen, quit)");
                    return true;
            }
        }

        static void Click(string name, TextWriter output)
        {
            var target = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
                .FirstOrDefault(g => g.name == name && g.GetComponents<IPointerClickHandler>().Length > 0);
            if (target == null)
            {
                output.WriteLine($"no active clickable object named '{name}'");
                return;
            }
            var data = new PointerEventData(EventSystem.current) { pointerPress = target };
            foreach (var handler in target.GetComponents<IPointerClickHandler>())
                if (handler is not Behaviour b || b.isActiveAndEnabled) handler.OnPointerClick(data);
        }

        /// <summary>The renderer stand-in: each active object that shows text or a sprite, with its path; a UI element
        /// moved outside its canvas is not seen.</summary>
        public static void PrintScreen(TextWriter output)
        {
            foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => !OutsideItsCanvas(t)))
                foreach (var shown in t.GetComponents<IShownOnScreen>())
                {
                    if (shown is Behaviour { enabled: false }) continue;
                    var text = shown.Shown();
                    if (text != null) output.WriteLine($"{PathOf(t)}: {text}");
                }
        }

        /// <summary>Whether a UI element's centre lies outside its screen canvas (centred on the canvas, screen-sized).</summary>
        static bool OutsideItsCanvas(Transform t)
        {
            var canvas = t.GetComponentInParent<Canvas>();
            if (canvas == null || canvas.renderMode == RenderMode.WorldSpace) return false;
            var p = canvas.transform.InverseTransformPoint(t.position);
            return Mathf.Abs(p.x) > Screen.width / 2f || Mathf.Abs(p.y) > Screen.height / 2f;
        }

        static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }
}
