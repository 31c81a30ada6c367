using System;
using System.Linq;
using UnityEditor;
namespace Unity.VisualScripting
{
    /// <summary>
    /// Manage Assemblies: a toggle for each loaded or listed assembly, editing assemblyOptions.
    /// </summary>
    public class AssemblyOptionsWindow : EditorWindow
    {
        public static void ShowWindow() => GetWindow<AssemblyOptionsWindow>("Assembly Options");

        private void OnGUI()
        {
            EditorCodeBaseTools.DrawOptions(BoltCore.Configuration.assemblyOptions, AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetName().Name));
        }
    }
}
