// Stands in for the Unity engine's immediate-mode GUI (UnityEngine.dll). There is no renderer:
// each repaint records what it would draw in Engine.Drawn, and buttons fire on a tap's release.
namespace UnityEngine
{
    public class GUIStyle
    {
        public string name { get; set; }
        public int fontSize { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
        public GUIStyle button { get; set; } = new GUIStyle { name = "button" };
    }

    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        KeyDown = 4,
        Repaint = 7,
        Layout = 8
    }

    /// <summary>
    /// The GUI event that OnGUI is handling; null outside OnGUI.
    /// </summary>
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type { get; internal set; }
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }

        public static void DrawTexture(Rect position, Texture image) => Engine.Draw("texture", image?.name, position);

        public static void Label(Rect position, string text, GUIStyle style) => Engine.Draw("label", text, position);

        /// <summary>
        /// True in the event where a tap is released over it, unless a button called earlier in
        /// that event took the tap.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("button", style?.name, position);
            return Engine.Click(position);
        }
    }

    public static class GUILayout
    {
        /// <summary>
        /// A button placed by the layout at the top left, sized by the skin's button style.
        /// </summary>
        public static bool Button(Texture image)
        {
            GUIStyle style = GUI.skin.button;
            return GUI.Button(new Rect(0, 0, style.fixedWidth, style.fixedHeight), string.Empty, style);
        }
    }
}
