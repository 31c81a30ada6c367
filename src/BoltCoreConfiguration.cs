using System.Collections.Generic;
namespace Unity.VisualScripting
{
    /// <summary>
    /// The project settings that the sections bind, each with its default. The host keeps the asset.
    /// </summary>
    public class BoltCoreConfiguration
    {
        public bool codebaseSettings = true;
        public bool projectScript = true;
        public string additionalScriptsPath = "";
        public string customPropertyProviderFieldOrMethodName = "";
        public bool resolveExternalReferenceUpdate = true;
        // The conservative defaults: the host's assemblies and the project's script assembly, and the
        // host's namespaces.
        public List<string> assemblyOptions = new List<string> { "UnityEngine", "UnityEditor", "Assembly-CSharp" };
        public List<string> namespaceOptions = new List<string> { "UnityEngine", "UnityEditor" };
    }
}
