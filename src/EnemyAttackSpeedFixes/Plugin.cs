/*
 * BepInEx entry point. Awake stores the plugin info, starts logging, binds the config, installs
 * the patches and loads assets, and that order is required.
 */
using BepInEx;
using EnemyAttackSpeedFixes.NotReallyFixes;
using MonoDetour.DetourTypes;
using System.Runtime.CompilerServices;

namespace EnemyAttackSpeedFixes
{
	[BepInAutoPlugin]
	internal partial class Plugin : BaseUnityPlugin
    {
        public static PluginInfo PluginInfo { get; private set; }

        public void Awake()
		{
			// ModAssets reads PluginInfo.Location, so this must be set before ModAssets.Init runs.
			PluginInfo = Info;
			Log.Init(Logger);

			// Must come before the SetupILHooks calls, which read the bound entries.
			ConfigOptions.BindAllConfigOptions(Config);

            StoneTitan.SetupILHooks();
            ClayTemplar.SetupILHooks();
            LunarWisp.SetupILHooks();
            ModAssets.Init();
        }
    }
}
