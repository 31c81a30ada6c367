/*
 * Draws the type part of the settings: a toggle for including project scripts, a text field for an
 * additional scripts path, and buttons to manage namespaces or reset. Unlike the assembly section,
 * nothing here is disabled in trial. Only the toggle triggers a codebase refresh. The path is
 * written to the configuration each frame without any refresh.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEditor;
using System.Linq.Expressions;
using UnityObject = UnityEngine.Object;

namespace Unity.VisualScripting
{
    public class TypeOptionsSettings
    {
        private static class Styles
        {
            public static readonly GUIStyle background;
            public static readonly GUIStyle defaultsButton;
            public const float OptionsWidth = 250f;
        }

        public void OnGUI()
        {
            {
                EditorGUI.BeginChangeCheck();
                BoltCore.Configuration.projectScript = EditorGUILayout.ToggleLeft("Include Project Scripts", BoltCore.Configuration.projectScript);
                // The refresh runs only when the project scripts toggle changes. Edits to the path
                // field below fall outside this check.
                if (EditorGUI.EndChangeCheck())
                {
                    EditorCodeBaseTools.UpdateCodebaseSettings();
                }
                GUIContent additionalScriptsLabel = new GUIContent("Additional Scripts Path", "A path relative to the Assets folder, that containines scripts not compiled into Assets/Plugins/Bolt.Generated.Assembly-CSharp.cs ");
                GUILayout.Space(8);
                // Assigned on every GUI pass, so the typed text is stored as-is, keystroke by
                // keystroke.
                BoltCore.Configuration.additionalScriptsPath = EditorGUILayout.TextField(additionalScriptsLabel, BoltCore.Configuration.additionalScriptsPath);
                EditorGUILayout.Space();
                using (new EditorGUILayout.HorizontalScope())
                {
                    GUILayout.FlexibleSpace();
                    if (GUILayout.Button(new GUIContent("Manage Namespaces", "The list of namespaces. Activating namespaces can slow down the build."), GUILayout.ExpandWidth(false)))
                    {
                        TypeOptionsWindow.ShowWindow();
                    }
                    // Enabled by the same assembliesModified flag as the assembly section. The
                    // button calls the same reset, so pressing either one resets both.
                    EditorGUI.BeginDisabledGroup(!EditorCodeBaseTools.assembliesModified);
                    if (GUILayout.Button(new GUIContent("Reset to Conservative Defaults")))
                    {
                        EditorCodeBaseTools.ResetCodebaseToDefaults();
                    }
                    EditorGUI.EndDisabledGroup();
                }
                EditorGUILayout.Space();
            }
        }
    }
}
