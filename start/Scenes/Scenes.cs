using UnityEngine;
using UnityEngine.SceneManagement;
using Quatabex.Utility;
using SeldeZa.Vibration;

namespace Quatabex.Start
{
    /// <summary>The scene builders: each makes the GameObjects a Unity scene file would hold and sets their fields.</summary>
    public static partial class Scenes
    {
        public const string Boot = "Boot";

        public static void Register()
        {
            SceneManager.Register(Boot, BuildBoot);
        }

        static void BuildBoot()
        {
            var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);

            new GameObject("ControllerVibration").AddComponent<ControllerVibration>()
                .SetField("_lowFrequency", 0.2f).SetField("_medFrequency", 0.4f)
                .SetField("_highFrequency", 0.7f).SetField("_veryHighFrequency", 1f);

            new GameObject("CullingManager").AddComponent<CullingManager>()
                .SetField("contactLayerMask", (LayerMask)(-1)).SetField("callbackLayerMask", (LayerMask)(-1));

            var farCrate = new GameObject("FarCrate");
            farCrate.transform.position = new Vector3(40, 0, 0);
            farCrate.AddComponent<BoxCollider2D>();
            farCrate.AddComponent<SpriteRenderer>().sprite = Sprite.Blank("Crate");

            var hint = new GameObject("Hint");
            hint.AddComponent<SpriteRenderer>().sprite = Sprite.Blank("Hint");
            new GameObject("HintHider").AddComponent<ToggleOtherGameObjects>().SetField("gameObjects", new[] { hint });
        }
    }
}
