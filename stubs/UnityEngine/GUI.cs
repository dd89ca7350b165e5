// Stand-in for the Unity engine: the immediate-mode GUI, the screen and the camera. Nothing is
// drawn; each call is recorded for the frame so that the host can print it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    /// <summary>A blank placeholder with a name.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(string name) { this.name = name; }
    }

    public class GUISkin : Object { }

    public enum TextAnchor { UpperLeft, MiddleCenter }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUIContent
    {
        public string text, tooltip;

        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
    }

    /// <summary>One element drawn in a frame: kind, text or texture name, tooltip, alpha of GUI.color.</summary>
    public class Drawn
    {
        public string kind, text, tooltip;
        public float alpha;

        public override string ToString() => kind + (text == "" ? "" : " " + text.Replace("\n", "\\n")) + (tooltip != null ? " [" + tooltip + "]" : "")
            + (alpha < 1 ? " alpha " + (Math.Floor(alpha * 10) / 10).ToString("0.0") : "");
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes are fixed at 960 by 600 here, whereas Unity reports the real window size.
        /// </summary>
        public static int width => 960;
        public static int height => 600;
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color;
        public static string tooltip;
        static Rect clip;
        static float ox, oy;
        static Stack<(float, float, Rect)> groups = new Stack<(float, float, Rect)>();
        static bool used;

        /// <summary>Each script's OnGUI starts from the default state.</summary>
        internal static void Begin(bool firstOfFrame)
        {
            skin = null;
            color = Color.white;
            tooltip = string.Empty;
            clip = new Rect(0, 0, Screen.width, Screen.height);
            ox = oy = 0;
            groups.Clear();
            if (firstOfFrame)
                used = false;
        }

        /// <summary>The part of r, given in the current group, that shows on the screen.</summary>
        static Rect Visible(Rect r)
        {
            float x0 = Math.Max(r.x + ox, clip.x), y0 = Math.Max(r.y + oy, clip.y);
            float x1 = Math.Min(r.x + ox + r.width, clip.x + clip.width), y1 = Math.Min(r.y + oy + r.height, clip.y + clip.height);
            return new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
        }

        static bool Under(Rect r) => Visible(r).Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        /// <summary>
        /// This stub counts a click on the frame the left button goes down, whereas Unity's Button
        /// returns true when the button is released over it.
        /// </summary>
        static bool Pressed(Rect r)
        {
            if (used || !Input.GetKeyDown("mouse 0") || !Under(r))
                return false;
            used = true;
            return true;
        }

        static void Record(string kind, string text, Rect r, GUIContent content = null)
        {
            if (content != null && Under(r))
                tooltip = content.tooltip;
            Engine.drawn.Add(new Drawn { kind = kind, text = text ?? content.text, tooltip = content?.tooltip, alpha = color.a });
        }

        public static void Box(Rect r, string text) => Record("Box", text, r);
        public static void Box(Rect r, GUIContent content) => Record("Box", null, r, content);
        public static void Label(Rect r, string text) => Record("Label", text, r);
        /// <summary>
        /// The style is ignored here, whereas Unity draws the label with it.
        /// </summary>
        public static void Label(Rect r, string text, GUIStyle style) => Record("Label", text, r);
        public static void DrawTexture(Rect r, Texture image) => Record("DrawTexture", image.name, r);
        /// <summary>
        /// The scale mode, blending and aspect are ignored and only the texture's name is recorded,
        /// whereas Unity draws with them.
        /// </summary>
        public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect) => Record("DrawTexture", image.name, r);

        public static bool Button(Rect r, string text)
        {
            Record("Button", text, r);
            return Pressed(r);
        }

        public static bool Button(Rect r, GUIContent content)
        {
            Record("Button", null, r, content);
            return Pressed(r);
        }

        /// <summary>A press inside the bar puts the thumb's middle under the mouse.</summary>
        public static float HorizontalScrollbar(Rect r, float value, float size, float left, float right)
        {
            if (Pressed(r))
            {
                float at = left + (Input.mousePosition.x - r.x - ox) / r.width * (right - left) - size / 2;
                value = Math.Max(left, Math.Min(right - size, at));
            }
            Record("HorizontalScrollbar", value.ToString("0"), r);
            return value;
        }

        public static void BeginGroup(Rect r) => BeginGroup(r, null);

        public static void BeginGroup(Rect r, GUIContent content)
        {
            if (content != null)
                Record("Group", null, r, content);
            groups.Push((ox, oy, clip));
            clip = Visible(r);
            ox += r.x;
            oy += r.y;
        }

        public static void EndGroup() => (ox, oy, clip) = groups.Pop();
    }

    /// <summary>A pinhole camera with a 60 degree vertical view; screen y counts from the bottom.</summary>
    public class Camera : Behaviour
    {
        static readonly float tan = (float)Math.Tan(Math.PI / 6);

        public static Camera main => (Camera)GameObject.FindWithTag("MainCamera")?.GetComponent(typeof(Camera));

        public Ray ScreenPointToRay(Vector3 p)
        {
            float half = Screen.height / 2f;
            Vector3 d = new Vector3((p.x - Screen.width / 2f) / half * tan, (p.y - half) / half * tan, 1);
            return new Ray(transform.position, transform.rotation * d);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float half = Screen.height / 2f;
            return new Vector3(Screen.width / 2f + l.x / l.z / tan * half, half + l.y / l.z / tan * half, l.z);
        }
    }
}
