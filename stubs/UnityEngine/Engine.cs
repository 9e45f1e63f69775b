// Stand-in for the Unity engine (not Unity's code): the player loop, scene loading and the
// host's entry. The host (the example, the tests) resets the world, registers scene builders,
// sets each frame's input and screen, and steps frames; the game's scripts run as in the player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public string method; public double due; public int frame; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Routine> timers = new List<Routine>();
        static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static (int index, string name)? pendingScene;
        static int frame;

        internal static KeyCode[] keysDown = new KeyCode[0], keysUp = new KeyCode[0];
        internal static Touch[] touches = new Touch[0];

        /// <summary>Handheld.Vibrate calls so far.</summary>
        public static int Vibrations;

        /// <summary>What this frame's OnGUI drew: a label's text or a texture, at its rect, in GUI.color.</summary>
        public static readonly List<(Rect position, string text, Texture image, Color color)> Drawn = new List<(Rect, string, Texture, Color)>();

        /// <summary>Destroys every object and clears scenes, prefs, time, input and the screen.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Destroy(g);
            routines.Clear();
            timers.Clear();
            sceneNames.Clear();
            builders.Clear();
            pendingScene = null;
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Time.time = 0;
            frame = 0;
            Vibrations = 0;
            Drawn.Clear();
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            SetInput();
            SetScreen(1920, 1080, ScreenOrientation.LandscapeLeft);
        }

        /// <summary>The builder creates the scene's objects when build index or name loads.</summary>
        public static void AddScene(int index, string name, Action build)
        {
            sceneNames[index] = name;
            builders[name] = build;
        }

        public static void SetInput(Touch[] touches = null, KeyCode[] down = null, KeyCode[] up = null)
        {
            Engine.touches = touches ?? new Touch[0];
            keysDown = down ?? new KeyCode[0];
            keysUp = up ?? new KeyCode[0];
        }

        public static void SetScreen(int width, int height, ScreenOrientation orientation)
        {
            Screen.width = width;
            Screen.height = height;
            Screen.orientation = orientation;
        }

        /// <summary>One frame of the player loop, `seconds` long before Time.timeScale.</summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Running(false))
            {
                if (!b.started) { b.started = true; Call(b, "Start", null); }
            }
            // Called once each frame here; Unity runs FixedUpdate on its own fixed timestep, zero
            // or more times a frame.
            foreach (MonoBehaviour b in Running(true)) Call(b, "FixedUpdate", null);
            foreach (MonoBehaviour b in Running(true)) Call(b, "Update", null);
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed) routines.Remove(r);
                else if (Runs(r.owner, false) && (r.due >= 0 ? Time.time >= r.due - 1e-4 : frame > r.frame)) Advance(r);
            }
            foreach (Routine t in timers.ToArray())
            {
                if (t.owner.destroyed) timers.Remove(t);
                else if (Runs(t.owner, false) && Time.time >= t.due - 1e-4) { timers.Remove(t); Call(t.owner, t.method, null); }
            }
            Drawn.Clear();
            GUI.color = Color.white;
            foreach (MonoBehaviour b in Running(true)) Call(b, "OnGUI", null);
            if (pendingScene is (int index, string name)) Load(index, name);
            SetInput();
        }

        internal static void LoadScene(int index) => pendingScene = (index, sceneNames.TryGetValue(index, out string name) ? name : "");
        internal static void LoadScene(string name) => pendingScene = (sceneNames.FirstOrDefault(s => s.Value == name, new KeyValuePair<int, string>(-1, name)).Key, name);

        static void Load(int index, string name)
        {
            pendingScene = null;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToArray()) Destroy(g);
            Application.loadedLevel = index;
            Application.loadedLevelName = name;
            if (builders.TryGetValue(name, out Action build)) build();
        }

        internal static void Destroy(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToArray()) Destroy(child.gameObject);
            // Destroyed scripts get no OnDisable or OnDestroy here, where Unity calls both.
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            objects.Remove(g);
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy);

        static bool Runs(MonoBehaviour b, bool started) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy && (b.started || !started);

        // A snapshot, each member checked again when its turn comes.
        static IEnumerable<MonoBehaviour> Running(bool started) =>
            objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray().Where(b => Runs(b, started));

        internal static void Wake(GameObject g)
        {
            foreach (Component c in g.components.ToArray()) Wake(c);
            foreach (Transform child in g.transform.children.ToArray())
            {
                if (child.gameObject.active) Wake(child.gameObject);
            }
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
            if (b.enabled && !b.destroyed) Call(b, "OnEnable", null);
        }

        /// <summary>Unity's serializer leaves no public or [SerializeField] array, string or GUIStyle null.</summary>
        internal static void Serialize(Component c)
        {
            if (!(c is MonoBehaviour)) return;
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(c) != null) continue;
                if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType == typeof(string)) f.SetValue(c, "");
                else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
            }
        }

        /// <summary>A copy of the object, its components and its children, waking as a new object does.</summary>
        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject g = new GameObject(original.name + "(Clone)") { tag = original.tag, active = false };
            g.transform.parent = parent;
            g.transform.localPosition = original.transform.localPosition;
            g.transform.localRotation = original.transform.localRotation;
            g.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Skip(1))
            {
                // A shallow copy: fields still point to the original's objects and share its
                // arrays, where Unity's Instantiate points references within the copied hierarchy
                // at the copies.
                Component copy = c.Copy();
                copy.gameObject = g;
                if (copy is Behaviour b) b.awoken = b.started = false;
                g.components.Add(copy);
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject, g.transform);
            g.SetActive(original.active);
            return g;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => ReferenceEquals(r.owner, owner));

        static void Advance(Routine r)
        {
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            r.due = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : -1;
            r.frame = frame;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) =>
            timers.Add(new Routine { owner = owner, method = method, due = Time.time + time });

        /// <summary>Calls the named method, private or public, with the argument if it takes one.</summary>
        internal static void Call(MonoBehaviour b, string method, object argument)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
                if (result is IEnumerator routine) StartCoroutine(b, routine);
            }
            catch (TargetInvocationException e)
            {
                // The script's exception leaves Step and ends the frame, where Unity logs it and
                // goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
