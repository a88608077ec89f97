/*
 * The half of Plugin that the BepInAutoPlugin generator writes, written here by hand: the loader
 * finds the plug-in by this attribute. Id and Name are the assembly's name, Version the project's.
 */
using BepInEx;

namespace EnemyAttackSpeedFixes
{
    [BepInPlugin(Id, Name, Version)]
    partial class Plugin
    {
        public const string Id = "EnemyAttackSpeedFixes";
        public const string Name = "EnemyAttackSpeedFixes";
        public const string Version = "1.0.0";
    }
}
