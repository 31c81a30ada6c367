// Stand-in for the host editor's runtime API (namespace UnityEngine), with only the members the plug-in
// calls. Controls draw themselves as lines of text through UnityEditor.Host.
using UnityEditor;

namespace UnityEngine
{
    public class Object
    {
    }

    public class GUIStyle
    {
    }

    public class GUILayoutOption
    {
    }

    public class GUIContent
    {
        public string text;
        public string tooltip;

        public GUIContent(string text, string tooltip = null)
        {
            this.text = text;
            this.tooltip = tooltip;
        }
    }

    public static class GUILayout
    {
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption();
        public static GUILayoutOption Height(float height) => new GUILayoutOption();

        // An empty box drawn as a rule.
        public static void Box(string text, params GUILayoutOption[] options) => Host.Draw(new string('-', 40));

        public static bool Button(GUIContent content, params GUILayoutOption[] options)
        {
            Host.Draw($"[{content.text}]");
            return Host.Take("click " + content.text) != null;
        }
    }
}
