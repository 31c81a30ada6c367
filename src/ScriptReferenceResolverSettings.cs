/*
 * Draws one toggle that turns resolving external member updates on or off. The value lives in
 * BoltCore.Configuration and is reassigned from the toggle on every GUI pass.
 */
using System;
using UnityEngine;
using UnityEditor;
using System.Linq.Expressions;
using UnityObject = UnityEngine.Object;

namespace Unity.VisualScripting
{
    public class ScriptReferenceResolverSettings
    {
        private static class Styles
        {
            public static readonly GUIStyle defaultsButton;
        }

        public void OnGUI()
        {
            EditorGUILayout.Space();
            GUIContent memberUpdatesLabel = new GUIContent("Resolve External Member Updates", "When scripts are updated externally (e.g. manually or in Git), whether to attempt to resolve the new member names and types to the previously used members.");
            // This width stays in effect for the sections drawn after this one, because labelWidth
            // is static.
            EditorGUIUtility.labelWidth = 280;
            GUILayout.BeginHorizontal();
            GUILayout.Space(8);
            BoltCore.Configuration.resolveExternalReferenceUpdate = EditorGUILayout.ToggleLeft(memberUpdatesLabel, BoltCore.Configuration.resolveExternalReferenceUpdate);
            GUILayout.EndHorizontal();
            EditorGUILayout.Space();
        }
    }
}
