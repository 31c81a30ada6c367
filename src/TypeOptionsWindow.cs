using System.Linq;
using UnityEditor;
namespace Unity.VisualScripting
{
    /// <summary>
    /// Manage Namespaces: a toggle for each namespace of the codebase's assemblies or of the list, editing
    /// namespaceOptions.
    /// </summary>
    public class TypeOptionsWindow : EditorWindow
    {
        public static void ShowWindow() => GetWindow<TypeOptionsWindow>("Namespace Options");

        private void OnGUI()
        {
            var found = EditorCodeBaseTools.assemblies.SelectMany(assembly => assembly.GetExportedTypes()).Select(type => type.Namespace);
            EditorCodeBaseTools.DrawOptions(BoltCore.Configuration.namespaceOptions, found.Where(name => name != null));
        }
    }
}
