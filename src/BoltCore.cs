using System.IO;
using UnityEditor;
namespace Unity.VisualScripting
{
    public static class BoltCore
    {
        /// <summary>
        /// Trial check: the assembly options stay greyed out while it is set.
        /// </summary>
        public static bool isTrial = true;

        private static BoltCoreConfiguration configuration = new BoltCoreConfiguration();

        /// <summary>
        /// The project settings. While "Reset to Default Settings" has raised DefaultProjectSettings, they go
        /// back to their defaults and the flag is cleared.
        /// </summary>
        public static BoltCoreConfiguration Configuration
        {
            get
            {
                if (SessionState.GetBool("DefaultProjectSettings", false))
                {
                    SessionState.SetBool("DefaultProjectSettings", false);
                    configuration = new BoltCoreConfiguration();
                }
                return configuration;
            }
        }

        public static class Paths
        {
            public static string defaultBackups => Path.Combine(Directory.GetCurrentDirectory(), "Backups");
        }
    }
}
