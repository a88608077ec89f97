/*
 * Holds the user settings as static ConfigEntry fields grouped by enemy, and every setting
 * defaults to false. BindAllConfigOptions must run before any field is read, because each field
 * stays null until it is bound. The hook setup reads these fields once to decide which patches to
 * install. The installed patches then read the same entries again each time they run.
 */
using BepInEx.Configuration;
using MiscFixes.Modules;

#pragma warning disable IDE1006 // Naming Styles
namespace EnemyAttackSpeedFixes
{
    /// <summary>
    /// The class that defines all config options used by the plugin.
    /// </summary>
    public static class ConfigOptions
    {
        /// <summary>
        /// Binds every group in turn. Each group assigns only its own fields, so a new group needs
        /// its call added here.
        /// </summary>
        internal static void BindAllConfigOptions(ConfigFile config)
        {
            ClayTemplar.BindConfigOptions(config);
            StoneTitan.BindConfigOptions(config);
            LunarWisp.BindConfigOptions(config);
        }

        /// <summary>
        /// Group class for options relating to the Clay Templar, duh.
        /// </summary>
        public static class ClayTemplar
        {
            /// <summary>
            /// Section name under which these entries are saved. The section and key together
            /// identify a saved value, so renaming either makes the game fall back to the default.
            /// </summary>
            private const string _sectionName = "Clay Templar";

            /// <summary>
            /// Whether or not to make the Clay Templar's minigun get half the buff value of whatever attack speed boosts they have.
            /// </summary>
            public static ConfigEntry<bool> HalveAttackSpeedBuff;
            
            internal static void BindConfigOptions(ConfigFile config)
            {
                // The patches in ClayTemplar read this entry at setup to decide whether to hook at
                // all. The injected code reads it again every time it runs.
                HalveAttackSpeedBuff = config.BindOption(
                    _sectionName,
                    "Clay Templar Minigun Attack Speed Nerf",
                    "Makes the clay templar minigun attack get half the value of whatever attack speed boosts they have.",
                    false
                );
            }
        }
        /// <summary>
        /// Group class for options relating to the Stone Titan, duh.
        /// </summary>
        public static class StoneTitan
        {
            private const string _sectionName = "Stone Titan";

            /// <summary>
            /// Whether or not to make the Stone Titan laser attack not scale down with attack speed.
            /// </summary>
            public static ConfigEntry<bool> RemoveLaserDamageScaling;

            internal static void BindConfigOptions(ConfigFile config)
            {
                // Defaults to false, so nothing changes unless the user turns it on in the config
                // file.
                RemoveLaserDamageScaling = config.BindOption(
                    _sectionName,
                    "Remove Stone Titan laser damage scaling",
                    "Makes the stone titan laser attack damage not scale down with attack speed.",
                    false
                );
            }
        }
        /// <summary>
        /// Group class for options relating to the Lunar Wisp, duh.
        /// </summary>
        public static class LunarWisp
        {
            private const string _sectionName = "Lunar Wisp";
            
            /// <summary>
            /// Whether or not to make the Lunar Wisp shard attack duration not scale down with attack speed.
            /// </summary>
            public static ConfigEntry<bool> RemoveAttackDurationScaling;
            /// <summary>
            /// Whether or not to make the Lunar Wisp shard attack get half the buff value of whatever attack speed boosts they have.
            /// </summary>
            public static ConfigEntry<bool> HalveAttackSpeedBuff;

            internal static void BindConfigOptions(ConfigFile config)
            {
                // Read once at setup to decide whether to install the duration hook. The hook
                // reads it again to choose between the fixed duration and the scaled one.
                RemoveAttackDurationScaling = config.BindOption(
                    _sectionName,
                    "Remove Lunar Wisp Minigun Duration Scaling",
                    "Makes the lunar wisp shard minigun attack duration no longer decrease with attack speed.",
                    false
                );
                // This option is independent of the duration option. When both are on,
                // FireLunarGuns.OnEnter receives two separate IL hooks.
                HalveAttackSpeedBuff = config.BindOption(
                    _sectionName,
                    "Lunar Wisp Minigun Attack Speed Nerf",
                    "Makes the lunar wisp shard minigun attack get half the value of whatever attack speed boosts it has.",
                    false
                );
            }
        }
    }
}
