/*
 * Registers the Visual Scripting page under Project Settings for Unity.
 */
using UnityEditor;

namespace Unity.VisualScripting
{
    public class ProjectSettingsProvider : Editor
    {
        [SettingsProvider]
        public static SettingsProvider CreateProjectSettingProvider() => new ProjectSettingsProviderView();
    }
}
