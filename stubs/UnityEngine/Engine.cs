// A stand-in for the Unity engine, not the engine: the host side that runs frames, physics,
// messages and level loads. example/ and tests/ drive it; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        internal static Dictionary<string, Action> levels = new Dictionary<string, Action>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<string> printed = new HashSet<string>();
        static HashSet<KeyCode> next = new HashSet<KeyCode>();
        static Collider2D over;
        static double clock, fixedTime;
        static int frame;
        const float Step2D = 0.02f;

        // Labels and draws of the last frame's OnGUI; the scroll of the next frame.
        public static List<string> labels = new List<string>();
        public static List<(Texture2D texture, Color color)> draws = new List<(Texture2D, Color)>();
        public static float scroll;
        public static bool quit { get { return Application.quit; } }

        internal class Routine {
            public MonoBehaviour owner;
            public IEnumerator it;
            public double wake;
            public int frame;
        }

        public static void Register(string name, Action build) { levels[name] = build; }
        public static void Hold(params KeyCode[] keys) { next = new HashSet<KeyCode>(keys); }

        public static void Reset() {
            objects.Clear(); doomed.Clear(); routines.Clear(); contacts.Clear(); printed.Clear();
            labels.Clear(); draws.Clear(); next.Clear(); Input.held.Clear(); Input.last.Clear();
            Physics2D.ignored.Clear();
            over = null; clock = fixedTime = 0; frame = 0; scroll = 0;
            Time.time = 0; Time.timeScale = 1;
            Screen.width = 1024; Screen.height = 768;
            Application.pending = null; Application.quit = false;
        }

        // Every object not kept by DontDestroyOnLoad goes; the level's builder makes the new ones.
        public static void Load(string name) {
            foreach (GameObject g in objects.ToList())
                if (!g.gone && g.transform.parent == null && !g.kept) Kill(g);
            Application.loadedLevelName = name;
            levels[name]();
        }

        public static IEnumerable<GameObject> Live() {
            return objects.Where(g => !g.gone && g.activeInHierarchy).ToList();
        }

        public static void Run(int frames = 1) {
            for (int i = 0; i < frames && !quit; i++) Frame();
        }

        static void Frame() {
            frame++;
            // deltaTime is always timeScale / 60, a fixed 60 frames a second, unlike Unity, where
            // it follows real elapsed time.
            float dt = Time.timeScale / 60f;
            clock += dt;
            Time.time = (float)clock;
            Time.deltaTime = dt;
            List<MonoBehaviour> all = Behaviours().ToList();
            // Objects made during a frame get Awake and Start only at the start of the next frame.
            // Unity calls Awake at once inside AddComponent or Instantiate.
            foreach (MonoBehaviour b in all.Where(b => !b.awoken)) {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in all.Where(b => !b.started && b.enabled)) {
                b.started = true;
                Send(b, "Start");
            }
            Input.last = Input.held;
            Input.held = next;
            Input.scroll = scroll;
            scroll = 0;
            Pointer();
            fixedTime += dt;
            while (fixedTime >= Step2D - 1e-6) {
                fixedTime -= Step2D;
                Time.deltaTime = Step2D;
                Each("FixedUpdate");
                Physics();
            }
            Time.deltaTime = dt;
            Each("Update");
            foreach (Routine r in routines.ToList())
                if (r.frame < frame && clock + 1e-6 >= r.wake && !r.owner.gone) {
                    routines.Remove(r);
                    Step(r);
                }
            labels.Clear();
            draws.Clear();
            GUI.inGUI = true;
            GUI.color = Color.white;
            // OnGUI runs once a frame here; Unity calls it at least twice a frame, for its layout
            // and repaint events.
            Each("OnGUI");
            GUI.inGUI = false;
            foreach (Object o in doomed.ToList()) {
                if (o is GameObject g) Kill(g);
                else if (o is Component c) {
                    c.gone = true;
                    c.gameObject.comps.Remove(c);
                }
            }
            doomed.Clear();
            routines.RemoveAll(r => r.owner.gone);
            if (Application.pending != null) {
                string name = Application.pending;
                Application.pending = null;
                Load(name);
            }
        }

        static void Kill(GameObject g) {
            foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
            g.gone = true;
            foreach (Component c in g.comps) c.gone = true;
            g.transform.parent = null;
            objects.Remove(g);
        }

        static IEnumerable<MonoBehaviour> Behaviours() {
            return Live().SelectMany(g => g.comps.OfType<MonoBehaviour>());
        }

        static void Each(string message) {
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
                if (b.enabled && !b.gone && b.gameObject.activeInHierarchy) Send(b, message);
        }

        static void SendAll(GameObject g, string message, object arg = null) {
            foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToList()) Send(b, message, arg);
        }

        // The nearest declaration of the message on the class or its bases, private included.
        static void Send(MonoBehaviour b, string message, object arg = null) {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo m)) {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message);
                methods[(type, message)] = m;
            }
            if (m == null) return;
            try {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e) {
                Report(e.InnerException, b, message);
            }
        }

        // Each distinct exception is printed once, as the console's collapse shows it.
        static void Report(Exception e, MonoBehaviour b, string where) {
            string text = e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + where + ")";
            if (printed.Add(text)) Console.WriteLine(text + " on " + b.gameObject.name);
        }

        internal static void Step(Routine r) {
            try {
                if (!r.it.MoveNext()) return;
            }
            catch (Exception e) {
                Report(e, r.owner, "coroutine");
                return;
            }
            r.frame = frame;
            r.wake = clock + (r.it.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        internal static IEnumerable<BoxCollider2D> Colliders() {
            return Live().SelectMany(g => g.comps.OfType<BoxCollider2D>());
        }

        static (Vector3 c, float w, float h) Box(BoxCollider2D b) {
            Vector3 s = b.transform.lossyScale;
            return (b.transform.position, b.size.x * Math.Abs(s.x) / 2, b.size.y * Math.Abs(s.y) / 2);
        }

        internal static float Distance(BoxCollider2D b, Vector2 p) {
            var (c, w, h) = Box(b);
            float dx = Math.Max(Math.Abs(p.x - c.x) - w, 0), dy = Math.Max(Math.Abs(p.y - c.y) - h, 0);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        static bool Ignored(Collider2D a, Collider2D b) {
            int x = a.gameObject.layer, y = b.gameObject.layer;
            return Physics2D.ignored.Contains((Math.Min(x, y), Math.Max(x, y)));
        }

        /// <summary>
        /// Only box colliders exist here. Bodies are pushed out only of solid colliders without a
        /// Rigidbody2D, so two bodies pass through each other, unlike in Unity.
        /// </summary>
        static void Physics() {
            List<BoxCollider2D> cols = Colliders().ToList();
            foreach (Rigidbody2D rb in Live().Select(g => g.GetComponent<Rigidbody2D>()).Where(r => r != null)) {
                Vector2 g = Physics2D.gravity, v = rb.velocity;
                v = new Vector2(v.x + (g.x * rb.gravityScale + rb.force.x / rb.mass) * Step2D, v.y + (g.y * rb.gravityScale + rb.force.y / rb.mass) * Step2D);
                rb.force = new Vector2(0, 0);
                rb.transform.position = rb.transform.position + (Vector3)v * Step2D;
                BoxCollider2D own = rb.GetComponent<BoxCollider2D>();
                if (own != null && !own.isTrigger)
                    foreach (BoxCollider2D c in cols)
                        if (!c.isTrigger && c.GetComponent<Rigidbody2D>() == null && !Ignored(own, c)) {
                            var (p, w, h) = Box(own);
                            var (q, w2, h2) = Box(c);
                            float dx = p.x - q.x, dy = p.y - q.y, ox = w + w2 - Math.Abs(dx), oy = h + h2 - Math.Abs(dy);
                            if (ox <= 0 || oy <= 0) continue;
                            if (ox < oy) {
                                rb.transform.position = p + new Vector3(Math.Sign(dx) * ox, 0);
                                v.x = 0;
                            }
                            else {
                                rb.transform.position = p + new Vector3(0, Math.Sign(dy) * oy);
                                v.y = 0;
                            }
                        }
                rb.velocity = v;
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++) {
                    BoxCollider2D a = cols[i], b = cols[j];
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null || Ignored(a, b)) continue;
                    var (p, w, h) = Box(a);
                    var (q, w2, h2) = Box(b);
                    if (w + w2 - Math.Abs(p.x - q.x) >= -1e-3 && h + h2 - Math.Abs(p.y - q.y) >= -1e-3) now.Add((a, b));
                }
            foreach (var (a, b) in now) {
                if (a.isTrigger || b.isTrigger) {
                    string message = contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    SendAll(a.gameObject, message, b);
                    SendAll(b.gameObject, message, a);
                }
                else if (!contacts.Contains((a, b))) {
                    SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
                    SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
                }
            }
            foreach (var (a, b) in contacts)
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && !a.gone && !b.gone) {
                    SendAll(a.gameObject, "OnTriggerExit2D", b);
                    SendAll(b.gameObject, "OnTriggerExit2D", a);
                }
            contacts = now;
        }

        // The pointer's pixel through Camera.main; the first collider box holding that point is under it.
        static void Pointer() {
            Camera cam = Camera.main;
            Collider2D hit = null;
            if (cam != null) {
                Vector3 p = cam.ViewportToWorldPoint(new Vector3(Input.mousePosition.x / Screen.width, Input.mousePosition.y / Screen.height, 0));
                hit = Colliders().FirstOrDefault(c => Distance(c, p) == 0);
            }
            if (hit != over) {
                if (over != null) SendAll(over.gameObject, "OnMouseExit");
                if (hit != null) SendAll(hit.gameObject, "OnMouseEnter");
                over = hit;
            }
            if (hit != null && Input.GetKeyDown(KeyCode.Mouse0)) SendAll(hit.gameObject, "OnMouseDown");
        }
    }
}
