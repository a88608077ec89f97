/*
 * Stand-in for the mod loader BepInEx: the plug-in base class, its attribute and its info. The
 * constructor does what the loader does before Awake: it reads the concrete class's [BepInPlugin]
 * and gives the plug-in its info, its log source and its config file. The working folder stands
 * for the game's folder.
 */
using BepInEx.Configuration;
using BepInEx.Logging;
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace BepInEx;

public abstract class BaseUnityPlugin : MonoBehaviour
{
    protected BaseUnityPlugin()
    {
        BepInPlugin metadata = GetType().GetCustomAttribute<BepInPlugin>();
        Info = new PluginInfo { Location = GetType().Assembly.Location };
        Logger = new ManualLogSource(metadata.Name);
        Config = new ConfigFile(Path.Combine(Environment.CurrentDirectory, "BepInEx", "config", metadata.GUID + ".cfg"));
    }

    public PluginInfo Info { get; }
    protected ManualLogSource Logger { get; }
    public ConfigFile Config { get; }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public class BepInPlugin(string GUID, string Name, string Version) : Attribute
{
    public string GUID { get; } = GUID;
    public string Name { get; } = Name;
    public string Version { get; } = Version;
}

public class PluginInfo
{
    /// <summary>The path of the plug-in's DLL.</summary>
    public string Location { get; internal set; }
}
