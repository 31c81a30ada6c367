/*
 * Builds a table of members for each codebase type, meaning each exported type of the selected
 * assemblies whose namespace is listed: its public members plus any PropertyInfos that a named
 * static provider supplies. LoadPropertyInfosFromProjectSettings fills the private
 * customProperties cache, and ReloadAllMemberInfosOnTypes reads it, so the load must run first for
 * a new provider's properties to appear. Both methods clear their table and read the configuration
 * again on each call, so types or providers that are no longer selected drop out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace Unity.VisualScripting
{
    public static class TypeUtility
    {
        private const BindingFlags StaticMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        private static readonly Dictionary<Type, PropertyInfo[]> customProperties = new Dictionary<Type, PropertyInfo[]>();

        /// <summary>
        /// The member infos that the codebase offers, by type: its public members and its custom properties.
        /// </summary>
        public static readonly Dictionary<Type, MemberInfo[]> memberInfos = new Dictionary<Type, MemberInfo[]>();

        private static IEnumerable<Type> codebaseTypes => EditorCodeBaseTools.assemblies.SelectMany(assembly => assembly.GetExportedTypes()).Where(type => BoltCore.Configuration.namespaceOptions.Contains(type.Namespace));

        /// <summary>
        /// Takes, for each codebase type, the PropertyInfos that its static field or parameterless static
        /// method named by the project settings provides.
        /// </summary>
        public static void LoadPropertyInfosFromProjectSettings()
        {
            customProperties.Clear();
            var name = BoltCore.Configuration.customPropertyProviderFieldOrMethodName;
            foreach (var type in codebaseTypes)
            {
                // The field is checked first. A field of the wrong type falls through to the
                // method lookup, and Type.EmptyTypes matches only a parameterless overload.
                var value = type.GetField(name, StaticMembers) is FieldInfo field && typeof(IEnumerable<PropertyInfo>).IsAssignableFrom(field.FieldType) ? field.GetValue(null)
                    : type.GetMethod(name, StaticMembers, Type.EmptyTypes) is MethodInfo method && typeof(IEnumerable<PropertyInfo>).IsAssignableFrom(method.ReturnType) ? method.Invoke(null, null)
                    : null;
                // A provider that returns null fails this test, so its type is left without custom
                // properties.
                if (value is IEnumerable<PropertyInfo> properties)
                {
                    // ToArray runs a lazy sequence once, here, and keeps the result.
                    customProperties[type] = properties.ToArray();
                }
            }
        }

        public static void ReloadAllMemberInfosOnTypes()
        {
            memberInfos.Clear();
            foreach (var type in codebaseTypes)
            {
                // GetMembers with no flags returns public members only. A type without a provider
                // gets an empty array here, so its entry holds only those members.
                memberInfos[type] = type.GetMembers().Concat(customProperties.GetValueOrDefault(type, Array.Empty<PropertyInfo>())).ToArray();
            }
        }
    }
}
