/*
 * When the option is on, patches the Clay Templar minigun spin-up, spin-down and fire states. In
 * each state, the first read of attackSpeedStat passes through a delegate that halves the part of
 * the stat above 1. The delegate checks the option again and returns the stat unchanged if it is
 * false.
 */
using Mdh.EntityStates.ClayBruiser.Weapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoMod.Cil;
using RoR2;
using System;
using UnityEngine;

namespace EnemyAttackSpeedFixes.NotReallyFixes
{
    [MonoDetourTargets(typeof(EntityStates.ClayBruiser.Weapon.MinigunSpinUp))]
    [MonoDetourTargets(typeof(EntityStates.ClayBruiser.Weapon.MinigunSpinDown))]
    [MonoDetourTargets(typeof(EntityStates.ClayBruiser.Weapon.MinigunFire))]
    internal static class ClayTemplar
    {
        internal static void SetupILHooks()
        {
            if (ConfigOptions.ClayTemplar.HalveAttackSpeedBuff.Value)
            {
                Mdh.EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnEnter.ILHook(HalveAttackSpeedStat);
                Mdh.EntityStates.ClayBruiser.Weapon.MinigunSpinDown.OnEnter.ILHook(HalveAttackSpeedStat);
                Mdh.EntityStates.ClayBruiser.Weapon.MinigunFire.FixedUpdate.ILHook(HalveAttackSpeedStat);
            }
        }

        private static void HalveAttackSpeedStat(ILManipulationInfo info)
        {
            new ILWeaver(info)
                .HalveNextAttackSpeedStat();
        }

        private static ILWeaver HalveNextAttackSpeedStat(this ILWeaver w)
        {
            // Moves the weaver to the first ldfld of attackSpeedStat that follows the current
            // position. Later reads in the same method are left alone. ThrowIfFailure makes setup
            // throw if the method contains no such read.
            w.MatchNextRelaxed(
                x => x.MatchLdfld<EntityStates.BaseState>(nameof(EntityStates.BaseState.attackSpeedStat)) && w.SetCurrentTo(x)
            )
                .ThrowIfFailure();

            // The delegate call takes the loaded stat off the stack and pushes its result, so the
            // code that follows sees the new value. For example, 1.5 becomes 1 + 0.5/2 = 1.25, and
            // 1 stays 1. A value of 0.8 becomes 0.9, so slowdowns are halved as well.
            return w.InsertAfterCurrent([
                w.CreateDelegateCall<Func<float, float>>(attackSpeedStat =>
                    ConfigOptions.ClayTemplar.HalveAttackSpeedBuff.Value
                    ? 1f + (attackSpeedStat - 1f) / 2f
                    : attackSpeedStat
                )
            ]);
        }
    }
}
