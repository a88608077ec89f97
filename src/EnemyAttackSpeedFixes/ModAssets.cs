/*
 * Loads the animgolemdiff asset bundle from the plugin's folder and keeps it in a static field.
 */
using RoR2;
using System.IO;
using UnityEngine;

namespace EnemyAttackSpeedFixes;

public static class ModAssets
{
    public static AssetBundle AssetBundle;
    public const string BundleName = "animgolemdiff";

    /// <summary>
    /// Requires Plugin.PluginInfo to be set already. The bundle file must sit beside the plugin
    /// assembly.
    /// </summary>
    public static string AssetBundlePath => Path.Combine(Path.GetDirectoryName(Plugin.PluginInfo.Location), ModAssets.BundleName);

    public static void Init()
    {
        AssetBundle = AssetBundle.LoadFromFile(ModAssets.AssetBundlePath);
    }
}
