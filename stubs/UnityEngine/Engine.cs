// The frame loop of the Unity engine, which this stand-in runs itself (it is not an engine API):
// the host builds the scenes, delivers taps and keys, and reads back what was drawn and logged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// One thing the last repaint drew: a texture by name, a label with its text or a button with
    /// its style's name, with its rect and GUI.color's alpha.
    /// </summary>
    public sealed class Drawn
    {
        public string Kind, Name;
        public Rect Rect;
        public float Alpha;

        public override string ToString() => $"{Kind} {(Kind == "label" ? "\"" + Name + "\"" : Name)} {Rect}" + (Alpha < 1f ? $" alpha {Alpha:0.00}" : "");
    }

    /// <summary>
    /// Runs the scripts as the engine does: Awake when a component is added, then each frame Start
    /// once, Update, the Invoke calls that are due and OnGUI once a GUI event.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// The seconds every frame takes.
        /// </summary>
        public const double FrameTime = 0.02;

        sealed class Call
        {
            public MonoBehaviour Target;
            public string Method;
            public double Due;
        }

        static readonly List<Call> calls = new List<Call>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly GUISkin defaultSkin = new GUISkin();
        static bool used;
        static Vector2 tap;

        public static long FrameCount { get; private set; }
        public static readonly List<GameObject> Objects = new List<GameObject>();

        /// <summary>
        /// What would leave the program: scene loads, quitting, pages opened, screenshots, the
        /// activity indicator, achievement reports, printed messages.
        /// </summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>
        /// What the last repaint drew, in drawing order.
        /// </summary>
        public static readonly List<Drawn> Drawn = new List<Drawn>();

        /// <summary>
        /// Builds the scene of a build index into the emptied scene.
        /// </summary>
        public static Action<int> SceneLoader;

        public static bool QuitRequested;
        internal static int PendingLevel = -1;
        public static string PrefsFile { get; private set; }
        public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;

        /// <summary>
        /// Keeps PlayerPrefs in the file from now on, reading back what it holds.
        /// </summary>
        public static void UsePrefsFile(string file)
        {
            PrefsFile = file;
            PlayerPrefs.Load(file);
        }

        /// <summary>
        /// Empties the scene and builds the one of that build index.
        /// </summary>
        public static void Load(int index)
        {
            Objects.Clear();
            calls.Clear();
            PendingLevel = -1;
            Application.loadedLevel = index;
            SceneLoader?.Invoke(index);
        }

        public static void Frame() => RunFrame(null);

        public static void Wait(double seconds)
        {
            for (long frames = (long)Math.Round(seconds / FrameTime); frames > 0 && !QuitRequested; frames--)
            {
                Frame();
            }
        }

        /// <summary>
        /// A tap at a GUI point: pressed in one frame, released in the next.
        /// </summary>
        public static void Tap(float x, float y)
        {
            Input.pressed = true;
            RunFrame(EventType.MouseDown);
            tap = new Vector2(x, y);
            if (!QuitRequested)
            {
                RunFrame(EventType.MouseUp);
            }
        }

        /// <summary>
        /// A key pressed for one frame.
        /// </summary>
        public static void Key(KeyCode key)
        {
            Input.key = key;
            RunFrame(EventType.KeyDown);
        }

        public static void Reset()
        {
            FrameCount = 0;
            Objects.Clear();
            calls.Clear();
            Log.Clear();
            Drawn.Clear();
            PlayerPrefs.values.Clear();
            PrefsFile = null;
            SceneLoader = null;
            QuitRequested = false;
            PendingLevel = -1;
            Application.loadedLevel = 0;
            Input.key = KeyCode.None;
            Input.pressed = false;
            Screen.width = 1280;
            Screen.height = 720;
            AudioListener.volume = 1;
            Social.user = new SocialPlatforms.Impl.LocalUser();
            GUI.skin = null;
            GUI.color = Color.white;
            GUI.depth = 0;
        }

        static void RunFrame(EventType? input)
        {
            FrameCount++;
            foreach (Behaviour behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                Run(behaviour, "Start");
            }
            foreach (Behaviour behaviour in Live().Where(b => b.started))
            {
                Run(behaviour, "Update");
            }
            double now = FrameCount * FrameTime + 1e-9;
            foreach (Call call in calls.Where(c => c.Due <= now).OrderBy(c => c.Due).ToList())
            {
                if (calls.Remove(call))
                {
                    Run(call.Target, call.Method);
                }
            }
            if (input.HasValue)
            {
                Gui(input.Value);
            }
            Gui(EventType.Layout);
            Drawn.Clear();
            Gui(EventType.Repaint);
            Input.key = KeyCode.None;
            Input.pressed = false;
            if (PendingLevel >= 0)
            {
                Load(PendingLevel);
            }
        }

        static List<Behaviour> Live() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Behaviour>()).Where(b => b.enabled).ToList();

        static void Gui(EventType type)
        {
            Event.current = new Event { type = type };
            used = false;
            foreach (Behaviour behaviour in Live())
            {
                GUI.skin = defaultSkin;
                GUI.color = Color.white;
                Run(behaviour, "OnGUI");
            }
            Event.current = null;
        }

        internal static void Draw(string kind, string name, Rect rect)
        {
            if (Event.current?.type == EventType.Repaint)
            {
                Drawn.Add(new Drawn { Kind = kind, Name = name, Rect = rect, Alpha = GUI.color.a });
            }
        }

        internal static bool Click(Rect rect)
        {
            if (Event.current?.type != EventType.MouseUp || used || !rect.Contains(tap))
            {
                return false;
            }
            used = true;
            return true;
        }

        internal static void Awake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Run(component, "Awake");
            }
        }

        internal static void Queue(MonoBehaviour target, string method, float delay) =>
            calls.Add(new Call { Target = target, Method = method, Due = FrameCount * FrameTime + delay });

        internal static void Cancel(MonoBehaviour target, string method) =>
            calls.RemoveAll(c => c.Target == target && c.Method == method);

        /// <summary>
        /// Calls a script's method by name, as the engine does; an exception is logged and the
        /// frame goes on.
        /// </summary>
        static void Run(Component target, string name)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = methods[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            try
            {
                method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Log.Add($"exception in {type.Name}.{name}: {e.InnerException.Message}");
            }
        }
    }
}
