/*
 * Builds the Project Settings page for Visual Scripting. The top of the page has a reset button
 * and an info box the user can dismiss. Both are driven by SessionState flags, which last only for
 * the current editor session. Below a separator, the page stacks the same settings sections that
 * the Preferences page draws. Those sections edit shared configuration, so a change made on either
 * page shows on both.
 */
using UnityEditor;
using UnityEngine;
namespace Unity.VisualScripting
{
    internal class ProjectSettingsProviderView : SettingsProvider
    {
        private static class Styles
        {
            public static readonly GUIStyle defaultsButton;
        }

        /// <summary>
        /// Project scope places the page under Project Settings rather than Preferences.
        /// </summary>
        public ProjectSettingsProviderView() : base("Project/Visual Scripting", SettingsScope.Project)
        {
        }

        public override void OnGUI(string searchContext)
        {
            using (new EditorGUILayout.HorizontalScope())
            {
                GUILayout.FlexibleSpace();
                if (GUILayout.Button(new GUIContent("Reset to Default Settings")))
                {
                    // Only raises a session flag; BoltCore.Configuration, read by the sections below,
                    // resets the settings to their defaults and clears the flag.
                    SessionState.SetBool("DefaultProjectSettings", true);
                }
            }

            // The box is shown until dismissed. Because the flag lives in SessionState, it appears
            // again after the editor restarts.
            if (!SessionState.GetBool("DefaultSettingsWarning", false))
            {
                EditorGUILayout.HelpBox("Visual Scripting project settings are project-related configuration values stored in an asset shared between projects.", MessageType.Info);
                using (new EditorGUILayout.HorizontalScope())
                {
                    GUILayout.FlexibleSpace();
                    if (GUILayout.Button(new GUIContent("Don't Show Again")))
                    {
                        // The next repaint finds the flag set and skips the box.
                        SessionState.SetBool("DefaultSettingsWarning", true);
                    }
                }
            }

            EditorLayoutTools.DrawSeparator();
            EditorGUILayout.Space();

            // backup settings are EditorPref and not saved in the asset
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
