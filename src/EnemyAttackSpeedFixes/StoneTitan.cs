/*
 * When the option is on, patches the Stone Titan laser's FireBullet so that the damage of a tick
 * no longer scales down with attack speed: the read of attackSpeedStat in that computation passes
 * through a delegate that yields 1. The delegate checks the option again and returns the stat
 * unchanged if it is false.
 */
using Mdh.EntityStates.TitanMonster.FireMegaLaser;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoMod.Cil;
using System;

namespace EnemyAttackSpeedFixes
{
    [MonoDetourTargets(typeof(EntityStates.TitanMonster.FireMegaLaser))]
    internal static class StoneTitan
    {
        internal static void SetupILHooks()
        {
            if (ConfigOptions.StoneTitan.RemoveLaserDamageScaling.Value)
            {
                Mdh.EntityStates.TitanMonster.FireMegaLaser.FireBullet.ILHook(RemoveDamageScaling);
            }
        }

        private static void RemoveDamageScaling(ILManipulationInfo info)
        {
            // ThrowIfFailure makes setup throw if FireBullet reads no attackSpeedStat.
            ILWeaver w = new ILWeaver(info);
            w.MatchRelaxed(
                x => x.MatchLdfld<EntityStates.BaseState>(nameof(EntityStates.BaseState.attackSpeedStat)) && w.SetCurrentTo(x)
            ).ThrowIfFailure()
            .InsertAfterCurrent([
                w.CreateDelegateCall<Func<float, float>>(attackSpeedStat =>
                    ConfigOptions.StoneTitan.RemoveLaserDamageScaling.Value
                    ? 1f
                    : attackSpeedStat
                )
            ]);
        }
    }
}
