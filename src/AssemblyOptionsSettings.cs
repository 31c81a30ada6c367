/*
 * Draws the assembly part of the Visual Scripting settings: a toggle for including Unity scripts,
 * a button that opens the assembly management window, and a reset button. The whole section is
 * greyed out while BoltCore.isTrial is true. The toggle writes straight into
 * BoltCore.Configuration, and a codebase refresh follows only when the user actually flips it.
 */
using System;
using System.Linq.Expressions;
using UnityEditor;
using UnityEngine;
using UnityObject = UnityEngine.Object;
namespace Unity.VisualScripting
{
    public class AssemblyOptionsSettings
    {
        private static class Styles
        {
            public static readonly GUIStyle background;
            public static readonly GUIStyle defaultsButton;
            public const float OptionsWidth = 250f;
        }

        public void OnGUI()
        {
            // Paired with the EndDisabledGroup at the end of the method; every control in between
            // is read-only during a trial.
            EditorGUI.BeginDisabledGroup(BoltCore.isTrial);
            {
                EditorGUI.BeginChangeCheck();
                BoltCore.Configuration.codebaseSettings = EditorGUILayout.ToggleLeft("Include Unity Scripts", BoltCore.Configuration.codebaseSettings);
                // True only if the toggle changed since BeginChangeCheck, so the codebase refresh
                // runs once per edit rather than on every repaint.
                if (EditorGUI.EndChangeCheck())
                {
                    EditorCodeBaseTools.UpdateCodebaseSettings();
                }
                EditorGUILayout.Space();
                using (new EditorGUILayout.HorizontalScope())
                {
                    GUILayout.FlexibleSpace();
                    if (GUILayout.Button(new GUIContent("Manage Assemblies", "The list of inspected project assemblies. Activating assemblies can slow down the build."), GUILayout.ExpandWidth(false)))
                    {
                        AssemblyOptionsWindow.ShowWindow();
                    }
                    // Nested inside the trial group, so the reset button is disabled if either no
                    // assemblies were modified or the editor is in trial.
                    EditorGUI.BeginDisabledGroup(!EditorCodeBaseTools.assembliesModified);
                    if (GUILayout.Button(new GUIContent("Reset to Conservative Defaults")))
                    {
                        EditorCodeBaseTools.ResetCodebaseToDefaults();
                    }
                    EditorGUI.EndDisabledGroup();
                }
                EditorGUILayout.Space();
            }
            EditorGUI.EndDisabledGroup();
        }
    }
}
