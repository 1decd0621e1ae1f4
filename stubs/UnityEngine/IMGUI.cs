// Stand-in for Unity's immediate-mode GUI and its assets. There is no renderer: the Repaint pass of
// each frame records every control drawn with its text and its rectangle on screen (after groups,
// scroll views and GUI.matrix, clipped to the scroll views that hold it), so the host can read the
// screen, click a control, turn the mouse wheel over a scroll view and type into the focused text
// field. Textures, sprites and fonts hold no pixels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseUp, KeyDown, ScrollWheel, Repaint }

    public sealed class Event
    {
        public static Event current { get; } = new Event();
        public EventType type { get; internal set; } = EventType.Repaint;
    }

    public sealed class ExitGUIException : Exception { }

    public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter, MiddleRight }
    public enum TextClipping { Overflow, Clip }
    public enum FontStyle { Normal, Bold }
    public enum ScaleMode { StretchToFill }
    public enum TextureFormat { RGBA32 }
    public enum FilterMode { Point, Bilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private static Texture2D s_white;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public static Texture2D whiteTexture => s_white ?? (s_white = new Texture2D(4, 4, TextureFormat.RGBA32, false));
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public void SetPixel(int x, int y, Color color) { }
        public void Apply() { }
    }

    public static class ImageConversion
    {
        // Accepts the image bytes without decoding them: there are no pixels to fill.
        public static bool LoadImage(Texture2D texture, byte[] data) => data != null && data.Length > 0;
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect textureRect { get; set; }
    }

    public class Font : Object
    {
        public bool dynamic { get; set; }

        // No glyphs are held, so no character is in the face.
        public bool HasCharacter(char c) => false;
    }

    public class GUIContent
    {
        public string text;
        public GUIContent(string text = "") { this.text = text; }
        public static GUIContent none => new GUIContent();
    }

    public class GUIStyleState
    {
        public Color textColor;
        public Texture2D background;
        internal GUIStyleState Copy() => (GUIStyleState)MemberwiseClone();
    }

    public class GUIStyle
    {
        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle;
            alignment = other.alignment; wordWrap = other.wordWrap; clipping = other.clipping; richText = other.richText;
            normal = other.normal.Copy(); hover = other.hover.Copy(); active = other.active.Copy(); focused = other.focused.Copy();
            border = other.border; padding = other.padding; margin = other.margin; overflow = other.overflow;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight;
        }

        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public TextClipping clipping { get; set; }
        public bool richText { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset overflow { get; set; } = new RectOffset();
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
    }

    public sealed class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(), textField = new GUIStyle();
        public GUIStyle verticalScrollbar = new GUIStyle(), verticalScrollbarThumb = new GUIStyle();
        public GUIStyle horizontalScrollbar = new GUIStyle(), horizontalScrollbarThumb = new GUIStyle();
        public GUIStyle verticalScrollbarUpButton = new GUIStyle(), verticalScrollbarDownButton = new GUIStyle();
        public GUIStyle horizontalScrollbarLeftButton = new GUIStyle(), horizontalScrollbarRightButton = new GUIStyle();
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivot)
        {
            float radians = angle * (float)Math.PI / 180f;
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            var to = new Matrix4x4 { m00 = 1f, m11 = 1f, m03 = pivot.x, m13 = pivot.y };
            var turn = new Matrix4x4 { m00 = cos, m01 = -sin, m10 = sin, m11 = cos };
            var back = new Matrix4x4 { m00 = 1f, m11 = 1f, m03 = -pivot.x, m13 = -pivot.y };
            GUI.matrix = to * turn * back * GUI.matrix;
        }
    }

    public static class GUI
    {
        // One control as drawn: its kind (Button, Label, Box, TextField), text and screen rectangle.
        public sealed class Control
        {
            public string Kind;
            public string Text;
            public Rect Rect;
        }

        // How far one notch of the mouse wheel scrolls a scroll view.
        private const float WheelStep = 40f;

        private static readonly Stack<Vector2> Origins = new Stack<Vector2>();
        private static readonly Stack<Rect?> Clips = new Stack<Rect?>();
        private static List<Control> s_pass = new List<Control>();
        private static Vector2 s_origin;
        private static Rect? s_clip;
        private static Vector2? s_click;
        private static Vector2? s_wheelAt;
        private static int s_wheelNotches;
        private static string s_typed;
        private static string s_nextName;
        private static string s_focused = string.Empty;
        private static GUISkin s_skin;

        // The controls of the last pass, in the order they were drawn.
        public static IReadOnlyList<Control> Drawn { get; private set; } = new List<Control>();

        public static GUISkin skin
        {
            get => s_skin ?? (s_skin = new GUISkin());
            set => s_skin = value;
        }

        public static Color color { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static int depth { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        // The host's click at a point on screen, taken by the first button drawn there next pass.
        public static void Click(Vector2 screenPoint) => s_click = screenPoint;

        // The host's typing, taken by the focused text field next pass.
        public static void Type(string text) => s_typed = text;

        // The host's mouse wheel turned at a point on screen, taken by the first scroll view there next
        // pass; a positive number of notches scrolls down.
        public static void Wheel(Vector2 screenPoint, int notches)
        {
            s_wheelAt = screenPoint;
            s_wheelNotches = notches;
        }

        internal static EventType? PendingInput =>
            s_click != null ? EventType.MouseUp : s_typed != null ? EventType.KeyDown : s_wheelAt != null ? EventType.ScrollWheel : (EventType?)null;

        internal static void BeginPass(EventType type)
        {
            Event.current.type = type;
            s_pass = new List<Control>();
            s_origin = Vector2.zero;
            s_clip = null;
            Origins.Clear();
            Clips.Clear();
        }

        internal static void EndPass()
        {
            if (Event.current.type == EventType.Repaint) Drawn = s_pass;
            s_click = null;
            s_typed = null;
            s_wheelAt = null;
        }

        // The rectangle on screen, cut to the scroll views that hold it; null when nothing of it is inside.
        private static Rect? OnScreen(Rect rect)
        {
            Vector2 a = matrix.MultiplyPoint(new Vector2(s_origin.x + rect.x, s_origin.y + rect.y));
            Vector2 b = matrix.MultiplyPoint(new Vector2(s_origin.x + rect.xMax, s_origin.y + rect.yMax));
            var screen = new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
            if (!(s_clip is Rect clip)) return screen;
            float x = Math.Max(screen.x, clip.x), y = Math.Max(screen.y, clip.y);
            float xMax = Math.Min(screen.xMax, clip.xMax), yMax = Math.Min(screen.yMax, clip.yMax);
            return xMax > x && yMax > y ? new Rect(x, y, xMax - x, yMax - y) : (Rect?)null;
        }

        // A control with no part inside its scroll views is not recorded, and null is returned.
        private static Control Record(string kind, Rect rect, string text)
        {
            s_nextName = null;
            if (!(OnScreen(rect) is Rect screen)) return null;
            var control = new Control { Kind = kind, Text = text ?? string.Empty, Rect = screen };
            s_pass.Add(control);
            return control;
        }

        private static bool Hit(Control control)
        {
            if (s_click is Vector2 point && control != null && control.Rect.Contains(point))
            {
                s_click = null;
                return true;
            }
            return false;
        }

        public static bool Button(Rect position, string text, GUIStyle style) => Hit(Record("Button", position, text));
        public static bool Button(Rect position, GUIContent content, GUIStyle style) => Button(position, content.text, style);
        public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text);
        public static void Box(Rect position, GUIContent content, GUIStyle style) => Record("Box", position, content.text);

        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            string controlName = s_nextName ?? string.Empty;
            Control control = Record("TextField", position, text);
            if (Hit(control)) s_focused = controlName;
            if (s_typed != null && controlName.Length > 0 && controlName == s_focused)
            {
                text += s_typed;
                if (text.Length > maxLength) text = text.Substring(0, maxLength);
                if (control != null) control.Text = text;
                s_typed = null;
            }
            return text;
        }

        public static void SetNextControlName(string name) => s_nextName = name;
        public static void FocusControl(string name) => s_focused = name ?? string.Empty;
        public static string GetNameOfFocusedControl() => s_focused;

        public static void BeginGroup(Rect position)
        {
            Origins.Push(s_origin);
            s_origin = new Vector2(s_origin.x + position.x, s_origin.y + position.y);
        }

        public static void EndGroup() => s_origin = Origins.Pop();

        // The wheel turned over the view scrolls it, within its content.
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            Rect? view = OnScreen(position);
            if (s_wheelAt is Vector2 point && view is Rect area && area.Contains(point))
            {
                scrollPosition.y = Math.Clamp(scrollPosition.y + s_wheelNotches * WheelStep, 0f, Math.Max(0f, viewRect.height - position.height));
                s_wheelAt = null;
            }
            Origins.Push(s_origin);
            Clips.Push(s_clip);
            s_origin = new Vector2(s_origin.x + position.x - scrollPosition.x, s_origin.y + position.y - scrollPosition.y);
            s_clip = view ?? new Rect(0f, 0f, 0f, 0f);
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            EndGroup();
            s_clip = Clips.Pop();
        }

        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }
    }
}
