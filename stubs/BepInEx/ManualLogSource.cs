/*
 * Stand-in for BepInEx's log source: each call prints [Level: Source] text to the console.
 */
using System;

namespace BepInEx.Logging;

public class ManualLogSource(string sourceName)
{
    public string SourceName { get; } = sourceName;

    public void LogError(object data) => Log("Error", data);
    public void LogFatal(object data) => Log("Fatal", data);
    public void LogDebug(object data) => Log("Debug", data);
    public void LogInfo(object data) => Log("Info", data);
    public void LogMessage(object data) => Log("Message", data);
    public void LogWarning(object data) => Log("Warning", data);

    private void Log(string level, object data) => Console.WriteLine($"[{level}: {SourceName}] {data}");
}
