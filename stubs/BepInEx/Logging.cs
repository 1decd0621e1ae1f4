// Stand-in for BepInEx's log source: each line goes to standard output as BepInEx's console
// shows it, e.g. "[Info   :AutoCrafter] text".
namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName) { SourceName = sourceName; }

        public string SourceName { get; }

        public void LogInfo(object data) => Log("Info", data);
        public void LogWarning(object data) => Log("Warning", data);
        public void LogError(object data) => Log("Error", data);

        private void Log(string level, object data) => System.Console.WriteLine($"[{level,-7}:{SourceName}] {data}");
    }
}
