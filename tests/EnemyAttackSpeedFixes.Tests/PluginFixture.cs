using System;
using System.IO;
using Xunit;

namespace EnemyAttackSpeedFixes.Tests;

/// <summary>
/// The hooks are global, so the whole run has one Awake, by the example's path, in a game folder
/// whose config file turns every setting on.
/// </summary>
public sealed class PluginFixture
{
    public string ConfigPath { get; }

    public PluginFixture()
    {
        string gameFolder = Directory.CreateTempSubdirectory().FullName;
        ConfigPath = Path.Combine(gameFolder, "BepInEx", "config", "EnemyAttackSpeedFixes.cfg");
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
        File.WriteAllText(ConfigPath, """
            [Clay Templar]
            Clay Templar Minigun Attack Speed Nerf = true
            [Stone Titan]
            Remove Stone Titan laser damage scaling = true
            [Lunar Wisp]
            Remove Lunar Wisp Minigun Duration Scaling = true
            Lunar Wisp Minigun Attack Speed Nerf = true
            """);
        string previous = Environment.CurrentDirectory;
        Environment.CurrentDirectory = gameFolder;
        try { Host.LoadPlugin(Host.PluginPath); }
        finally { Environment.CurrentDirectory = previous; }
    }
}

[CollectionDefinition("Plugin")]
public sealed class PluginCollection : ICollectionFixture<PluginFixture>
{
}
