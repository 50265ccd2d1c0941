// A stand-in for the Unity engine, not the engine: the static services the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public static class Time {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Input {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = new HashSet<KeyCode>();
        internal static float scroll;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !last.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && last.Contains(key); }
        /// <summary>
        /// Horizontal is the raw held D or right arrow minus A or left arrow, with none of Unity's
        /// smoothing, and any other name but the scroll wheel gives 0, where Unity throws for an
        /// axis that is not set up.
        /// </summary>
        public static float GetAxis(string axis) {
            if (axis == "Mouse ScrollWheel") return scroll;
            if (axis != "Horizontal") return 0;
            return (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1 : 0);
        }
    }

    public static class Screen {
        public static int width = 1024, height = 768;
        public static bool showCursor = true;
    }

    public static class Application {
        public static string loadedLevelName = "";
        internal static string pending;
        internal static bool quit;

        public static void LoadLevel(string name) {
            if (Engine.levels.ContainsKey(name)) pending = name;
            else Console.WriteLine("Error: level '" + name + "' is not in the build settings");
        }
        public static void Quit() { quit = true; }
    }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class GUI {
        internal static bool inGUI;
        public static Color color = Color.white;

        internal static void Check() {
            if (!inGUI) throw new ArgumentException("You can only call GUI functions from inside OnGUI.");
        }
        public static void DrawTexture(Rect position, Texture2D image) {
            Check();
            Engine.draws.Add((image, color));
        }
    }

    public static class GUILayout {
        public static void BeginArea(Rect screenRect) { GUI.Check(); }
        public static void EndArea() { GUI.Check(); }
        /// <summary>
        /// Only records the text; nothing is drawn.
        /// </summary>
        public static void Label(string text) {
            GUI.Check();
            if (text != null) Engine.labels.Add(text);
        }
    }

    public static class Physics2D {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2) {
            ignored.Add((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
        }

        // The first active collider whose box comes within radius of the point, on a layer in the mask.
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
            return Engine.Colliders().FirstOrDefault(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Engine.Distance(c, point) <= radius);
        }
    }
}
