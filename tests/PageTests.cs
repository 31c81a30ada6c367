/*
 * xUnit tests that drive both settings pages through the text host. Each test draws a frame with
 * one action, then checks either the printed lines or the stored settings. The constructor
 * restores every piece of shared static state, so each test starts from defaults.
 */
using System;
using System.IO;
using System.Reflection;
using Unity.VisualScripting;
using UnityEditor;
using Xunit;

namespace Tests
{
    // A codebase type that provides one of its non-public properties as a custom property.
    public class ProviderType
    {
        /// <summary>
        /// The property is private, so GetMembers alone never returns it. It can only reach
        /// memberInfos through the provider.
        /// </summary>
        private int hidden { get; set; }

        /// <summary>
        /// The method is public, static and parameterless, and PropertyInfo[] is assignable to
        /// IEnumerable&lt;PropertyInfo&gt;, so the loader invokes it when the setting is "Provide".
        /// </summary>
        public static PropertyInfo[] Provide() => new[] { typeof(ProviderType).GetProperty("hidden", BindingFlags.NonPublic | BindingFlags.Instance) };
    }

    public class PageTests
    {
        private readonly SettingsProvider preferences = EditorPreferencesProvider.CreateEditorPreferencesProvider();
        private readonly SettingsProvider project = ProjectSettingsProvider.CreateProjectSettingProvider();

        public PageTests()
        {
            Host.Reset();
            BoltCore.isTrial = true;
            // The next read of BoltCore.Configuration sees this flag and replaces the
            // configuration with fresh defaults. Lists changed by an earlier test therefore don't
            // carry over.
            SessionState.SetBool("DefaultProjectSettings", true);
        }

        /// <summary>
        /// Console output is redirected to a new writer, so the returned text holds only this
        /// frame.
        /// </summary>
        private static string Frame(SettingsProvider page, string action = null)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Host.Frame(page, action);
            return output.ToString();
        }

        [Fact]
        public void BothPagesRegisterAndDrawTheSeparatorThenFiveSections()
        {
            Assert.Equal(("Preferences/Visual Scripting", SettingsScope.User), (preferences.settingsPath, preferences.scope));
            Assert.Equal(("Project/Visual Scripting", SettingsScope.Project), (project.settingsPath, project.scope));
            foreach (var page in new[] { preferences, project })
            {
                // Matches a separator of dashes, then the sections in this order. The Custom
                // Property Provider field is empty by default.
                Assert.Matches("-----\n.*Auto-Save\n(.*\n)*.*Resolve External Member Updates\nCustom Property Provider: \n.*Include Project Scripts\n(.*\n)*.*Include Unity Scripts", Frame(page));
            }
        }

        [Fact]
        public void NoticeShowsUntilDontShowAgainIsClicked()
        {
            Assert.Contains("project settings are", Frame(project));
            Frame(project, "click Don't Show Again");
            Assert.DoesNotContain("project settings are", Frame(project));
        }

        [Fact]
        public void ResetToDefaultSettingsRestoresTheProjectSettings()
        {
            Frame(project, "type Additional Scripts Path=Scripts");
            Assert.Equal("Scripts", BoltCore.Configuration.additionalScriptsPath);
            // The path field is drawn after the reset button, so this same frame already shows the
            // empty default.
            Assert.Contains("Additional Scripts Path: \n", Frame(project, "click Reset to Default Settings"));
            Assert.Equal("", BoltCore.Configuration.additionalScriptsPath);
        }

        [Fact]
        public void BackupPreferencesShowDefaultsAndStoreWhatIsEntered()
        {
            var frame = Frame(preferences);
            Assert.Contains("[x] Auto-Save", frame);
            Assert.Contains($"Backup Directory: {BoltCore.Paths.defaultBackups}\n", frame);
            // Each frame takes one action, so the toggle and the typing need separate frames.
            Frame(preferences, "toggle Auto-Save");
            Frame(preferences, "type Backup Directory=/backups");
            Assert.False(EditorPrefs.GetBool("Bolt.AutoSaveBackup", true));
            Assert.Equal("/backups", EditorPrefs.GetString("Bolt.CustomBackupDirectory", null));
        }

        [Fact]
        public void ProjectSettingsStoreWhatIsEntered()
        {
            // The project settings are also drawn on the Preferences page, and changes made there
            // are stored in BoltCore.Configuration.
            Frame(preferences, "toggle Resolve External Member Updates");
            Frame(preferences, "type Additional Scripts Path=Extra");
            Assert.False(BoltCore.Configuration.resolveExternalReferenceUpdate);
            Assert.Equal("Extra", BoltCore.Configuration.additionalScriptsPath);
        }

        [Fact]
        public void IncludeProjectScriptsEnablesResetToConservativeDefaults()
        {
            // With the defaults in place, the button is drawn disabled, and Host.Take ignores
            // actions aimed at disabled controls, so this click does nothing.
            Assert.Contains("[Reset to Conservative Defaults] (disabled)", Frame(project, "click Reset to Conservative Defaults"));
            Frame(project, "toggle Include Project Scripts");
            Assert.DoesNotContain("Assembly-CSharp", BoltCore.Configuration.assemblyOptions);
            Frame(project, "click Reset to Conservative Defaults");
            Assert.True(BoltCore.Configuration.projectScript);
            Assert.False(EditorCodeBaseTools.assembliesModified);
        }

        [Fact]
        public void ManageNamespacesWindowEditsTheNamespaces()
        {
            // Host.Frame draws open windows after the page, so the window opened by the click
            // already prints in this frame.
            Assert.Contains("[x] UnityEditor", Frame(preferences, "click Manage Namespaces"));
            // The page has no toggle labelled UnityEditor, so this action is taken by the window's
            // toggle.
            Frame(preferences, "toggle UnityEditor");
            Assert.Equal(new[] { "UnityEngine" }, BoltCore.Configuration.namespaceOptions);
        }

        [Fact]
        public void AssemblyOptionsWorkOnlyWithTheTrialCleared()
        {
            // While isTrial is set, both the button and the Include Unity Scripts toggle are
            // disabled, so no window opens and codebaseSettings stays true.
            Assert.Contains("[Manage Assemblies] (disabled)", Frame(project, "click Manage Assemblies"));
            Assert.DoesNotContain("Assembly Options", Frame(project, "toggle Include Unity Scripts"));
            Assert.True(BoltCore.Configuration.codebaseSettings);

            BoltCore.isTrial = false;
            Frame(project, "toggle Include Unity Scripts");
            // Clearing Include Unity Scripts removes UnityEngine and UnityEditor, which leaves
            // only Assembly-CSharp.
            Assert.Equal(new[] { "Assembly-CSharp" }, BoltCore.Configuration.assemblyOptions);
            Assert.Contains("[ ] tests", Frame(project, "click Manage Assemblies"));
            Frame(project, "toggle tests");
            // DrawOptions appends a newly ticked option to the end of the list.
            Assert.Equal(new[] { "Assembly-CSharp", "tests" }, BoltCore.Configuration.assemblyOptions);
        }

        [Fact]
        public void CustomPropertyProviderReloadsMemberInfos()
        {
            // Selecting the test assembly and its namespace makes ProviderType a codebase type.
            BoltCore.Configuration.assemblyOptions.Add("tests");
            BoltCore.Configuration.namespaceOptions.Add("Tests");
            var hidden = typeof(ProviderType).GetProperty("hidden", BindingFlags.NonPublic | BindingFlags.Instance);
            Frame(project, "type Custom Property Provider=Provide");
            Assert.Contains(hidden, TypeUtility.memberInfos[typeof(ProviderType)]);
            // An empty name matches no field or method, so the custom properties are cleared and
            // the hidden property drops out.
            Frame(project, "type Custom Property Provider=");
            Assert.DoesNotContain(hidden, TypeUtility.memberInfos[typeof(ProviderType)]);
        }
    }
}
