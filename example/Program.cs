/*
 * Builds the Menu scene, then reads one command per line until quit or end of input. list and show
 * only print objects and run no frames. Every other command first clears held keys with
 * Engine.Hold(), then sets the pointer, scroll or keys and runs its frames. It then prints the
 * level, time, time scale and the last frame's GUI labels and textures.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The host's part: loads Menu and runs frames of the engine stand-in on commands from standard input.
Scenes.Register();
Engine.Load("Menu");
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    string command = words[0];
    if (command == "quit") break;
    if (command == "list") {
        foreach (GameObject g in Engine.Live()) Console.WriteLine(g.name + " [" + g.tag + "] " + g.transform.position);
        continue;
    }
    if (command == "show") {
        Show(GameObject.Find(string.Join(" ", words.Skip(1))));
        continue;
    }
    Engine.Hold();
    int frames = 1;
    if (command == "wait" || command == "scroll" || command == "mouse") {
        // "wait 30" runs 30 frames, "scroll 1" sets the scroll for one frame only, and "mouse 512
        // 384" moves the pointer to that pixel.
        float[] n = words.Skip(1).Select(float.Parse).ToArray();
        if (command == "wait") frames = (int)n[0];
        if (command == "scroll") Engine.scroll = n[0];
        if (command == "mouse") Input.mousePosition = new Vector3(n[0], n[1]);
    }
    else if (command == "hover" || command == "click") {
        GameObject g = GameObject.Find(string.Join(" ", words.Skip(1)));
        if (g == null || Camera.main == null) {
            Console.WriteLine("no such object");
            continue;
        }
        // The world position becomes a viewport fraction and then a pixel. On a 1024×768 screen
        // with a size-5 camera, an object at the camera's x and y lands on pixel 512, 384.
        Vector3 v = Camera.main.WorldToViewportPoint(g.transform.position);
        Input.mousePosition = new Vector3(v.x * Screen.width, v.y * Screen.height);
        // A click first runs one frame with the pointer moved and the button up, so the object
        // gets OnMouseEnter before Mouse0 goes down in the frames run below.
        if (command == "click") {
            Engine.Run(1);
            Engine.Hold(KeyCode.Mouse0);
        }
    }
    else {
        // A trailing number is the frame count, so "RightArrow Space 10" holds both keys for 10
        // frames.
        if (int.TryParse(words[^1], out int n)) {
            frames = n;
            words = words[..^1];
        }
        KeyCode[] keys = new KeyCode[words.Length];
        // TryParse writes each key into keys[i]. One unknown word rejects the whole line before
        // any frame runs.
        if (!words.Select((w, i) => Enum.TryParse(w, out keys[i])).All(ok => ok)) {
            Console.WriteLine("unknown command: " + line);
            continue;
        }
        Engine.Hold(keys);
    }
    Engine.Run(frames);
    Console.WriteLine(Application.loadedLevelName + " t=" + Time.time.ToString("0.00") + " timeScale=" + Time.timeScale
        + " | " + string.Join(" | ", Engine.labels.Select(l => l.Replace("\n", "; ")).Concat(Engine.draws.Select(d => "texture " + d.color))));
}

static void Show(GameObject g) {
    if (g == null) {
        Console.WriteLine("no such object");
        return;
    }
    Renderer r = g.renderer;
    Light l = g.GetComponent<Light>();
    Console.WriteLine(g.name + " position " + g.transform.position + " scale " + g.transform.localScale
        + (r == null ? "" : " colour " + r.material.color + " visible " + r.enabled)
        + (l == null ? "" : " intensity " + l.intensity.ToString("0.##")));
    foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) {
        Console.WriteLine("  " + b.GetType().Name);
        foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)) {
            // Fields declared by engine classes, such as Behaviour.enabled, are skipped, so only
            // script fields print. Engine objects print by name.
            if (f.DeclaringType.Assembly == typeof(GameObject).Assembly) continue;
            object v = f.GetValue(b);
            Console.WriteLine("    " + f.Name + " = " + (v is UnityEngine.Object o ? o.name : v));
        }
    }
}
