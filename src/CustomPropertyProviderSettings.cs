/*
 * Shows the name of the field or method used as a custom property provider and stores it in
 * BoltCore.Configuration. Type member data is reloaded whenever the text changes.
 */
using System;
using UnityEngine;
using UnityEditor;
using System.Linq.Expressions;
using UnityObject = UnityEngine.Object;

namespace Unity.VisualScripting
{
    public class CustomPropertyProviderSettings
    {
        private static class Styles
        {
            public static readonly GUIStyle defaultsButton;
        }

        public void OnGUI()
        {
            EditorGUILayout.Space();
            GUIContent customPropertyProviderLabel = new GUIContent("Custom Property Provider");
            EditorGUIUtility.labelWidth = 80;
            GUILayout.BeginHorizontal();
            GUILayout.Space(8);
            string newStringValue = EditorGUILayout.TextField(customPropertyProviderLabel, BoltCore.Configuration.customPropertyProviderFieldOrMethodName);
            // Compared every frame, so both reloads run once for each keystroke that alters the
            // name and not on plain repaints.
            if (newStringValue != BoltCore.Configuration.customPropertyProviderFieldOrMethodName)
            {
                BoltCore.Configuration.customPropertyProviderFieldOrMethodName = newStringValue;
                // Called only after the new name is stored in the configuration.
                TypeUtility.LoadPropertyInfosFromProjectSettings();
                TypeUtility.ReloadAllMemberInfosOnTypes();
            }
            GUILayout.EndHorizontal();
            EditorGUILayout.Space();
        }
    }
}
