// Plays the host editor: registers the plug-in's [SettingsProvider] pages, opens the one whose path starts
// with the argument (Preferences or Project), and draws a frame, then one a line of input with its action:
// "click LABEL", "toggle LABEL" or "type LABEL=TEXT".
using System.Reflection;
using UnityEditor;

var pages = typeof(Unity.VisualScripting.EditorPreferencesProvider).Assembly.GetTypes()
    .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
    .Where(method => method.IsDefined(typeof(SettingsProviderAttribute)))
    .Select(method => (SettingsProvider)method.Invoke(null, null));
var page = pages.First(provider => provider.settingsPath.StartsWith(args.Length > 0 ? args[0] : "Preferences"));
Console.WriteLine($"# {page.settingsPath}");
Host.Frame(page);
for (string line; (line = Console.ReadLine()) != null;)
{
    Console.WriteLine($"\n# {line}");
    Host.Frame(page, line);
}
