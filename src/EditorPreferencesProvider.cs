/*
 * Registers a Visual Scripting page under Unity's user Preferences. It draws the same five
 * settings sections, in the same order, as the project settings page. It has no reset button or
 * info box.
 */
using UnityEditor;
using UnityEngine;
namespace Unity.VisualScripting
{
    public class EditorPreferencesProvider : Editor
    {
        /// <summary>
        /// Unity finds this static method through the attribute and calls it to create the page.
        /// </summary>
        [SettingsProvider]
        public static SettingsProvider CreateEditorPreferencesProvider() => new EditorPreferencesProviderView();
    }
    internal class EditorPreferencesProviderView : SettingsProvider
    {
        public EditorPreferencesProviderView() : base("Preferences/Visual Scripting", SettingsScope.User)
        {
        }

        /// <summary>
        /// Each section is a new instance per GUI pass. This works because the sections keep no
        /// state of their own and read everything from configuration or EditorPrefs.
        /// </summary>
        public override void OnGUI(string searchContext)
        {
            EditorLayoutTools.DrawSeparator();
            EditorGUILayout.Space();
            new BackupSettings().OnGUI();
            EditorGUILayout.Space();
            new ScriptReferenceResolverSettings().OnGUI();
            EditorGUILayout.Space();
            new CustomPropertyProviderSettings().OnGUI();
            EditorGUILayout.Space();
            new TypeOptionsSettings().OnGUI();
            EditorGUILayout.Space();
            new AssemblyOptionsSettings().OnGUI();
            EditorGUILayout.Space();
        }
    }
}
