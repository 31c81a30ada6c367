using UnityEngine;
namespace Unity.VisualScripting
{
    public static class EditorLayoutTools
    {
        /// <summary>
        /// A thin horizontal line across the page, drawn before the sections.
        /// </summary>
        public static void DrawSeparator()
        {
            GUILayout.Box("", GUILayout.ExpandWidth(true), GUILayout.Height(1));
        }
    }
}
