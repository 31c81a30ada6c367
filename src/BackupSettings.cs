/*
 * Draws the backup preferences, which are kept in EditorPrefs under the Bolt.* keys. Auto-save
 * defaults to true, and the backup directory defaults to BoltCore.Paths.defaultBackups until a
 * path is typed.
 */
using System;
using System.IO;
using UnityEditor;
using UnityEngine;
using UnityObject = UnityEngine.Object;
namespace Unity.VisualScripting
{
    public class BackupSettings
    {
        private static class Styles
        {
            public static readonly GUIStyle defaultsButton;
        }

        public void OnGUI()
        {
            EditorGUILayout.Space();
            GUIContent autoSaveLabel = new GUIContent("Auto-Save");
            // EditorGUIUtility.labelWidth is static, so this width also holds for controls drawn
            // after this section.
            EditorGUIUtility.labelWidth = 120;
            GUILayout.BeginHorizontal();
            GUILayout.Space(8);
            // The value is read and written back on every GUI pass, so any click is stored
            // immediately with no separate save step.
            EditorPrefs.SetBool("Bolt.AutoSaveBackup", EditorGUILayout.ToggleLeft(autoSaveLabel, EditorPrefs.GetBool("Bolt.AutoSaveBackup", true)));
            GUILayout.EndHorizontal();
            EditorGUILayout.Space();
            GUIContent backupDirectoryLabel = new GUIContent("Backup Directory");
            GUILayout.BeginHorizontal();
            GUILayout.Space(8);
            EditorPrefs.SetString("Bolt.CustomBackupDirectory", EditorGUILayout.TextField(backupDirectoryLabel, EditorPrefs.GetString("Bolt.CustomBackupDirectory", BoltCore.Paths.defaultBackups)));
            GUILayout.EndHorizontal();
            EditorGUILayout.Space();
        }
    }
}
