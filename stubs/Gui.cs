// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.GUI, GUILayout, skins and
// styles). Nothing is drawn: every item is recorded with its kind, texture or text and visible
// screen rect, and the frame's tap goes to the first button or slider that contains it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static GUISkin skin;
        static readonly GUISkin defaultSkin = new GUISkin();
        static readonly Stack<(Vector2, Rect)> groups = new Stack<(Vector2, Rect)>();
        static Vector2 origin;
        static Rect clip;

        internal static void Reset()
        {
            matrix = Matrix4x4.identity;
            skin = defaultSkin;
            groups.Clear();
            origin = new Vector2();
            clip = new Rect(0, 0, Screen.width, Screen.height);
        }

        static Rect ToScreen(Rect r) => new Rect((origin.x + r.x) * matrix.m00 + matrix.m03, (origin.y + r.y) * matrix.m11 + matrix.m13,
            r.width * matrix.m00, r.height * matrix.m11);

        static Rect Clip(Rect r)
        {
            float x = Math.Max(r.x, clip.x), y = Math.Max(r.y, clip.y);
            return new Rect(x, y, Math.Max(0, Math.Min(r.x + r.width, clip.x + clip.width) - x),
                Math.Max(0, Math.Min(r.y + r.height, clip.y + clip.height) - y));
        }

        internal static Rect Draw(string kind, string label, Rect position)
        {
            var visible = Clip(ToScreen(position));
            Player.drawn.Add((kind, label, visible));
            return visible;
        }

        /// <summary>The frame's tap, if it falls in this visible rect and nothing took it first.</summary>
        static Vector2? Take(Rect visible)
        {
            if (!(Input.click is Vector2 tap) || !visible.Contains(tap)) return null;
            Input.click = null;
            return tap;
        }

        internal static bool Press(string kind, string label, Rect position) => Take(Draw(kind, label, position)) != null;

        internal static string Quote(string text) => "\"" + text.Replace("\n", "\\n").Replace("\t", "\\t") + "\"";

        public static bool Button(Rect position, string text, GUIStyle style) => Press("Button", Quote(text), position);
        public static void Box(Rect position, Texture image, GUIStyle style) => Draw("Box", image.name, position);
        public static void Box(Rect position, string text) => Draw("Box", Quote(text), position);
        public static void DrawTexture(Rect position, Texture image) => Draw("Texture", image.name, position);

        public static string TextArea(Rect position, string text, GUIStyle style)
        {
            Draw("TextArea", Quote(text), position);
            return text;
        }

        /// <summary>A tap on the slider sets the value at the tapped x.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
        {
            var bar = ToScreen(position);
            if (Take(Clip(bar)) is Vector2 tap) value = leftValue + (rightValue - leftValue) * (tap.x - bar.x) / bar.width;
            Draw("Slider", value.ToString("0.##", CultureInfo.InvariantCulture), position);
            return value;
        }

        /// <summary>Offsets and clips what follows until EndGroup.</summary>
        public static void BeginGroup(Rect position)
        {
            groups.Push((origin, clip));
            clip = Clip(ToScreen(position));
            origin += new Vector2(position.x, position.y);
        }

        public static void EndGroup() => (origin, clip) = groups.Pop();
    }

    /// <summary>Areas stack items down or across: a texture by its size, a text line 50 high.</summary>
    public static class GUILayout
    {
        const float lineHeight = 50;
        static Vector2 next;
        static float width;
        static bool across;

        public static void BeginArea(Rect screenRect)
        {
            GUI.BeginGroup(screenRect);
            next = new Vector2();
            width = screenRect.width;
        }

        public static void EndArea() => GUI.EndGroup();
        public static void BeginVertical() => across = false;
        public static void EndVertical() { }
        public static void BeginHorizontal() => across = true;
        public static void EndHorizontal() => across = false;

        static Rect Next(float w, float h)
        {
            var r = new Rect(next.x, next.y, w, h);
            if (across) next.x += w; else next.y += h;
            return r;
        }

        public static bool Button(Texture image, GUIStyle style) => GUI.Press("Button", image.name, Next(image.width, image.height));
        public static bool Button(string text, GUIStyle style) => GUI.Press("Button", GUI.Quote(text), Next(width, lineHeight));

        public static string TextArea(string text, GUIStyle style)
        {
            GUI.Draw("TextArea", GUI.Quote(text), Next(width, lineHeight));
            return text;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        /// <summary>A style named in place; the stand-in draws no styles, so the name is not kept.</summary>
        public static implicit operator GUIStyle(string str) => new GUIStyle();
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }
}
