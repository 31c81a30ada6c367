using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEditor;
namespace Unity.VisualScripting
{
    public static class EditorCodeBaseTools
    {
        private static readonly string[] unityAssemblies = { "UnityEngine", "UnityEditor" };
        private static readonly string[] projectAssemblies = { "Assembly-CSharp" };

        /// <summary>
        /// True while the assembly list, as a set, differs from its default.
        /// </summary>
        public static bool assembliesModified => !new HashSet<string>(BoltCore.Configuration.assemblyOptions).SetEquals(new BoltCoreConfiguration().assemblyOptions);

        /// <summary>
        /// The loaded assemblies that the codebase offers types from.
        /// </summary>
        public static IEnumerable<Assembly> assemblies => AppDomain.CurrentDomain.GetAssemblies().Where(assembly => BoltCore.Configuration.assemblyOptions.Contains(assembly.GetName().Name));

        /// <summary>
        /// Brings the assembly list in line with Include Unity Scripts and Include Project Scripts.
        /// </summary>
        public static void UpdateCodebaseSettings()
        {
            Include(unityAssemblies, BoltCore.Configuration.codebaseSettings);
            Include(projectAssemblies, BoltCore.Configuration.projectScript);
        }

        private static void Include(string[] names, bool included)
        {
            BoltCore.Configuration.assemblyOptions.RemoveAll(names.Contains);
            if (included)
            {
                BoltCore.Configuration.assemblyOptions.AddRange(names);
            }
        }

        public static void ResetCodebaseToDefaults()
        {
            var defaults = new BoltCoreConfiguration();
            BoltCore.Configuration.assemblyOptions = defaults.assemblyOptions;
            BoltCore.Configuration.namespaceOptions = defaults.namespaceOptions;
            BoltCore.Configuration.codebaseSettings = defaults.codebaseSettings;
            BoltCore.Configuration.projectScript = defaults.projectScript;
        }

        /// <summary>
        /// Draws a toggle for each option found or listed; flipping one adds it to the list or takes it out.
        /// </summary>
        internal static void DrawOptions(List<string> options, IEnumerable<string> found)
        {
            foreach (var option in found.Union(options).OrderBy(option => option).ToArray())
            {
                var included = options.Contains(option);
                if (EditorGUILayout.ToggleLeft(option, included) != included)
                {
                    if (included)
                    {
                        options.Remove(option);
                    }
                    else
                    {
                        options.Add(option);
                    }
                }
            }
        }
    }
}
