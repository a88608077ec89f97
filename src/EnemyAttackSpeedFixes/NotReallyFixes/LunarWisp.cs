/*
 * Patches the Lunar Wisp FireLunarGuns state according to two separate options. One option pins
 * the duration to baseDuration instead of dividing it by attack speed. The other halves the attack
 * speed bonus seen by OnEnter and FixedUpdate. Both injected pieces read their option again at run
 * time.
 */
using Mdh.EntityStates.LunarWisp;
using Mono.Cecil.Cil;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoMod.Cil;
using RoR2;
using System;

namespace EnemyAttackSpeedFixes.NotReallyFixes
{
    [MonoDetourTargets(typeof(EntityStates.LunarWisp.FireLunarGuns))]
    internal static class LunarWisp
    {
        [MonoDetourHookInitialize]
        internal static void SetupILHooks()
        {
            if (ConfigOptions.LunarWisp.RemoveAttackDurationScaling.Value)
            {
                Mdh.EntityStates.LunarWisp.FireLunarGuns.OnEnter.ILHook(RemoveDurationScaling);
            }
            if (ConfigOptions.LunarWisp.HalveAttackSpeedBuff.Value)
            {
                Mdh.EntityStates.LunarWisp.FireLunarGuns.OnEnter.ILHook(OnEnter_HalveAttackSpeed);
                Mdh.EntityStates.LunarWisp.FireLunarGuns.FixedUpdate.ILHook(FixedUpdate_HalveAttackSpeed);
            }
        }

        private static void RemoveDurationScaling(ILManipulationInfo info)
        {
            // The match predicates below fill these in. The later uses of ! rely on ThrowIfFailure
            // having stopped setup if the pattern was not found.
            Instruction? startOfSkip = null, endOfSkip = null;

            ILWeaver w = new ILWeaver(info);
            // Matches duration = baseDuration / attackSpeedStat and records the instructions where
            // it starts and ends. Code storing baseDuration straight into duration is inserted
            // before it. The original computation is then wrapped in a branch that skips it while
            // the option returns true. With the option on, an illustrative baseDuration of 2 and
            // an attack speed of 2 give a duration of 2. With the option off, the original store
            // runs afterwards and overwrites the value with 1.
            w.MatchRelaxed(
                x => x.MatchLdarg(0) && w.SetCurrentTo(x) && w.SetInstructionTo(ref startOfSkip, x),
                x => x.MatchLdsfld<EntityStates.LunarWisp.FireLunarGuns>(nameof(EntityStates.LunarWisp.FireLunarGuns.baseDuration)),
                x => x.MatchLdarg(0),
                x => x.MatchLdfld<EntityStates.BaseState>(nameof(EntityStates.BaseState.attackSpeedStat)),
                x => x.MatchDiv(),
                x => x.MatchStfld<EntityStates.LunarWisp.FireLunarGuns>(nameof(EntityStates.LunarWisp.FireLunarGuns.duration)) && w.SetInstructionTo(ref endOfSkip, x)
            ).ThrowIfFailure()
            .InsertBeforeCurrent([
                w.Create(OpCodes.Ldarg_0),
                w.Create<EntityStates.LunarWisp.FireLunarGuns>(OpCodes.Ldsfld, nameof(EntityStates.LunarWisp.FireLunarGuns.baseDuration)),
                w.Create<EntityStates.LunarWisp.FireLunarGuns>(OpCodes.Stfld, nameof(EntityStates.LunarWisp.FireLunarGuns.duration))
            ])
            .InsertBranchOverIfTrue(
                startOfSkip!,
                endOfSkip!,
                [w.CreateDelegateCall<Func<bool>>(() => ConfigOptions.LunarWisp.RemoveAttackDurationScaling.Value)]
            );
        }

        /// <summary>
        /// OnEnter and FixedUpdate get their own wrappers but the same rewrite. Each wrapper
        /// changes only the first attackSpeedStat read in its method.
        /// </summary>
        private static void OnEnter_HalveAttackSpeed(ILManipulationInfo info)
        {
            new ILWeaver(info)
                .HalveNextAttackSpeedStat();
        }
        private static void FixedUpdate_HalveAttackSpeed(ILManipulationInfo info)
        {
            new ILWeaver(info)
                .HalveNextAttackSpeedStat();
        }

        /// <summary>
        /// Same rewrite as the Clay Templar version, but it reads the Lunar Wisp option, so the two
        /// enemies can be switched separately.
        /// </summary>
        private static ILWeaver HalveNextAttackSpeedStat(this ILWeaver w)
        {
            w.MatchNextRelaxed(
                x => x.MatchLdfld<EntityStates.BaseState>(nameof(EntityStates.BaseState.attackSpeedStat)) && w.SetCurrentTo(x)
            )
                .ThrowIfFailure();

            // For example, an attack speed of 2 becomes 1.5 when the option is true, and is passed
            // through unchanged when it is false.
            return w.InsertAfterCurrent([
                w.CreateDelegateCall<Func<float, float>>(attackSpeedStat =>
                    ConfigOptions.LunarWisp.HalveAttackSpeedBuff.Value
                    ? 1f + (attackSpeedStat - 1f) / 2f
                    : attackSpeedStat
                )
            ]);
        }
    }
}
