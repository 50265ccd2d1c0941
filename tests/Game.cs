using UnityEngine;

/// <summary>
/// Drives the example's scenes: load, hold keys for some frames, point at objects.
/// </summary>
static class Game {
    public static void Load(string scene) {
        Engine.Reset();
        Scenes.Register();
        Engine.Load(scene);
        Engine.Run(1);
    }

    public static void Press(int frames, params KeyCode[] keys) {
        Engine.Hold(keys);
        Engine.Run(frames);
        Engine.Hold();
    }

    public static void Wait(int frames) { Press(frames); }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static Vector3 At(string name) { return Find(name).transform.position; }
    public static T Get<T>(string name) where T : class { return Find(name).GetComponent<T>(); }

    public static void Hover(string name) {
        Vector3 v = Camera.main.WorldToViewportPoint(At(name));
        Input.mousePosition = new Vector3(v.x * Screen.width, v.y * Screen.height);
        Wait(1);
    }

    public static void Click(string name) {
        Hover(name);
        Press(1, KeyCode.Mouse0);
    }
}
