// Stand-in for the host editor's API (namespace UnityEditor), with only the members the plug-in calls.
// Host plays the editor's frame loop in text: each control prints one line, and one user action a frame,
// aimed at a control by its label, is taken by the first enabled control with that label.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityEditor
{
    public static class Host
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        internal static readonly Dictionary<string, object> session = new Dictionary<string, object>();
        internal static readonly Stack<bool> disabledGroups = new Stack<bool>();
        internal static readonly Stack<bool> changeChecks = new Stack<bool>();
        internal static bool changed;
        private static string action;

        /// <summary>
        /// Draws one frame of the open page, then of each open window, with the user's action:
        /// "click LABEL", "toggle LABEL" or "type LABEL=TEXT".
        /// </summary>
        public static void Frame(SettingsProvider page, string action = null)
        {
            Host.action = action;
            page.OnGUI("");
            foreach (var window in EditorWindow.open.ToArray())
            {
                Console.WriteLine($"== {window.title} ==");
                window.GetType().GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(window, null);
            }
        }

        /// <summary>The host restarts: preferences, session and windows are gone.</summary>
        public static void Reset()
        {
            prefs.Clear();
            session.Clear();
            EditorWindow.open.Clear();
        }

        internal static void Draw(string line) => Console.WriteLine(disabledGroups.Contains(true) ? line + " (disabled)" : line);

        // Takes the action when it is aimed at this control ("type LABEL=" takes any text after it) and
        // the control is enabled; returns the text after the key, or null.
        internal static string Take(string key)
        {
            if (action == null || disabledGroups.Contains(true) || !action.StartsWith(key) || !key.EndsWith('=') && action != key)
            {
                return null;
            }
            var rest = action.Substring(key.Length);
            action = null;
            return rest;
        }

        internal static T Get<T>(Dictionary<string, object> store, string key, T defaultValue) => store.TryGetValue(key, out var value) ? (T)value : defaultValue;
    }

    public class Editor : UnityEngine.Object
    {
    }

    public enum SettingsScope { User, Project }

    public enum MessageType { Info }

    [AttributeUsage(AttributeTargets.Method)]
    public class SettingsProviderAttribute : Attribute
    {
    }

    public class SettingsProvider
    {
        public readonly string settingsPath;
        public readonly SettingsScope scope;

        public SettingsProvider(string path, SettingsScope scopes)
        {
            settingsPath = path;
            scope = scopes;
        }

        public virtual void OnGUI(string searchContext) { }
    }

    public class EditorWindow : UnityEngine.Object
    {
        internal static readonly List<EditorWindow> open = new List<EditorWindow>();
        internal string title;

        public static T GetWindow<T>(string title) where T : EditorWindow, new()
        {
            var window = open.OfType<T>().FirstOrDefault();
            if (window == null)
            {
                open.Add(window = new T { title = title });
            }
            return window;
        }
    }

    public static class EditorGUI
    {
        public static void BeginDisabledGroup(bool disabled) => Host.disabledGroups.Push(disabled);
        public static void EndDisabledGroup() => Host.disabledGroups.Pop();

        public static void BeginChangeCheck()
        {
            Host.changeChecks.Push(Host.changed);
            Host.changed = false;
        }

        public static bool EndChangeCheck()
        {
            var changed = Host.changed;
            Host.changed |= Host.changeChecks.Pop();
            return changed;
        }
    }

    public static class EditorGUILayout
    {
        public class HorizontalScope : IDisposable
        {
            public void Dispose() { }
        }

        public static void Space() { }

        public static void HelpBox(string message, MessageType type) => Host.Draw(message);

        public static bool ToggleLeft(GUIContent label, bool value) => ToggleLeft(label.text, value);

        public static bool ToggleLeft(string label, bool value)
        {
            if (Host.Take("toggle " + label) != null)
            {
                value = !value;
                Host.changed = true;
            }
            Host.Draw($"[{(value ? "x" : " ")}] {label}");
            return value;
        }

        public static string TextField(GUIContent label, string text)
        {
            var typed = Host.Take($"type {label.text}=");
            if (typed != null && typed != text)
            {
                text = typed;
                Host.changed = true;
            }
            Host.Draw($"{label.text}: {text}");
            return text;
        }
    }

    public static class EditorGUIUtility
    {
        public static float labelWidth;
    }

    public static class EditorPrefs
    {
        public static bool GetBool(string key, bool defaultValue) => Host.Get(Host.prefs, key, defaultValue);
        public static void SetBool(string key, bool value) => Host.prefs[key] = value;
        public static string GetString(string key, string defaultValue) => Host.Get(Host.prefs, key, defaultValue);
        public static void SetString(string key, string value) => Host.prefs[key] = value;
    }

    public static class SessionState
    {
        public static bool GetBool(string key, bool defaultValue) => Host.Get(Host.session, key, defaultValue);
        public static void SetBool(string key, bool value) => Host.session[key] = value;
    }
}
