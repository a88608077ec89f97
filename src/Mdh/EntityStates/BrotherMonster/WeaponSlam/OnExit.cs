/*
 * Hook helpers for WeaponSlam.OnExit. Prefix, Postfix and ILHook each look up the method through
 * Target and register the given hook with the manager passed in, or with the shared
 * DefaultMonoDetourManager.Instance when none is passed. The hook is applied at once unless
 * applyByDefault is false.
 */
using EntityStates.BrotherMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.BrotherMonster.WeaponSlam
{
    internal static class OnExit
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public delegate void PrefixSignature(global::EntityStates.BrotherMonster.WeaponSlam self);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public delegate void PostfixSignature(global::EntityStates.BrotherMonster.WeaponSlam self);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            // The cast of -1 sets every BindingFlags bit, so public, non-public, static and
            // instance methods are all searched. The empty type array selects the overload that
            // takes no parameters.
            // If the lookup finds nothing, this throws instead of returning null. A missing OnExit
            // therefore fails when a hook is created, not later.
            return typeof(global::EntityStates.BrotherMonster.WeaponSlam).GetMethod("OnExit", (BindingFlags)(-1), null, [], null) ?? throw new MissingMethodException("EntityStates.BrotherMonster.WeaponSlam", "OnExit");
        }
    }
}
