/*
 * Provides one static class per hooked game method, grouped in namespaces that mirror the game
 * type, so a caller picks a hook point by path, such as
 * Mdh.EntityStates.TitanMonster.FireFist.OnEnter, and passes a typed delegate. Every class has the
 * same shape. Target finds the method by reflection each time it is called. Prefix, Postfix and
 * ILHook pass that MethodBase and the caller's delegate or manipulator to a MonoDetourManager,
 * using the shared default instance when none is given. No class caches anything or shares state
 * with another, so a missing game method throws MissingMethodException only when that particular
 * hook is requested.
 */
using EntityStates;
using MonoDetour;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

using UnityEngine;
#region Mdh.EntityStates.TitanMonster.FireMegaLaser.FixedUpdate


namespace Mdh.EntityStates.TitanMonster.FireMegaLaser {
    /// <summary>
    /// Hook point for FireMegaLaser's per-tick update. The namespace mirrors the game type and the
    /// class name is the method, so each class stands for exactly one target method.
    /// </summary>
    internal static class FixedUpdate {
        /// <summary>
        /// Registers hook as a PrefixDetour on Target(). When manager is null, the shared
        /// DefaultMonoDetourManager.Instance receives the hook; config and applyByDefault are
        /// forwarded unchanged.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The manager expression is evaluated first, but Target() still runs before Hook is
            // entered, so a missing method throws here and nothing is registered.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Same call with PostfixDetour. PostfixSignature and PrefixSignature have the same shape
        /// but are distinct delegate types, so an already built PrefixSignature cannot be passed
        /// here without a conversion.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Takes a MonoDetour.Cil Manipulator instead of a typed delegate, so no parameter check
        /// guards it; whatever the manipulator expects must be present in the actual body of
        /// FixedUpdate.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // Resolved again on every call, with nothing cached. DeclaredOnly drops members
            // inherited from base states, so FixedUpdate must be declared on FireMegaLaser itself.
            // Type.EmptyTypes keeps only the parameterless overload, and the null binder means
            // default matching.
            return typeof(global::EntityStates.TitanMonster.FireMegaLaser).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireMegaLaser", "FixedUpdate");
        }
        /// <summary>
        /// global:: is needed on every game type here: inside namespace Mdh.EntityStates.*, a bare
        /// EntityStates would bind to Mdh.EntityStates rather than to the game's namespace.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireMegaLaser self);
        /// <summary>
        /// Both delegates take only the state instance as self, because the target has no
        /// parameters and returns void.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireMegaLaser self);
    }
}


#endregion
#region Mdh.EntityStates.TitanMonster.FireMegaLaser.OnExit


namespace Mdh.EntityStates.TitanMonster.FireMegaLaser {
    /// <summary>
    /// Exit-step hook for FireMegaLaser. It has the same shape as the FixedUpdate class above and
    /// differs only in the method name given to GetMethod.
    /// </summary>
    internal static class OnExit {
        /// <summary>
        /// The returned MonoDetourHook is the caller's only handle: this class keeps no reference
        /// to it, so nothing here can later find or undo the hook.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// A postfix registered here runs after OnExit's own body has finished.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Passes the manipulator straight through; OnExit is found by Target() exactly as it is
        /// for the prefix and postfix.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // Matches only a parameterless OnExit declared on FireMegaLaser; an OnExit with the
            // same name but with parameters would be skipped.
            return typeof(global::EntityStates.TitanMonster.FireMegaLaser).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireMegaLaser", "OnExit");
        }
        /// <summary>
        /// self is the FireMegaLaser instance whose exit is being hooked.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireMegaLaser self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireMegaLaser self);
    }
}


#endregion
#region Mdh.EntityStates.TitanMonster.FireMegaLaser.FireBullet


namespace Mdh.EntityStates.TitanMonster.FireMegaLaser {
    /// <summary>
    /// Hook point for FireBullet on FireMegaLaser, the only target in this state that is selected
    /// by a non-empty parameter list.
    /// </summary>
    internal static class FireBullet {
        /// <summary>
        /// With PrefixDetour, the delegate's ref parameters line up after self with the four
        /// arguments of FireBullet.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Unlike Prefix and Postfix, this overload never receives the four arguments as
        /// parameters; it works on the instructions that use them.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // The collection expression lists the parameter types in declaration order: Transform,
            // Ray, string, float. Matching is exact, so a FireBullet declared as (Ray, Transform,
            // string, float), or with a fifth parameter, would not be found and Target would
            // throw.
            return typeof(global::EntityStates.TitanMonster.FireMegaLaser).GetMethod("FireBullet", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, [
                typeof(Transform),
                typeof(Ray),
                typeof(string),
                typeof(float),
            ], null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireMegaLaser", "FireBullet");
        }
        /// <summary>
        /// After self come modelTransform, aimRay, targetMuzzle and maxDistance, in the same order
        /// as the types in the lookup. All are by ref, so the hook can read and assign each one.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireMegaLaser self, ref Transform modelTransform, ref Ray aimRay, ref string targetMuzzle, ref float maxDistance);
        /// <summary>
        /// Ray is a struct, so without ref any change would stay in the hook's own copy; ref gives
        /// the hook the argument variable itself.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireMegaLaser self, ref Transform modelTransform, ref Ray aimRay, ref string targetMuzzle, ref float maxDistance);
    }
}


#endregion
#region Mdh.EntityStates.TitanMonster.FireFist.OnEnter


namespace Mdh.EntityStates.TitanMonster.FireFist {
    /// <summary>
    /// Entry hook for FireFist. Together with the three FireFist classes after it, it covers the
    /// state's entry, tick, exit and blast placement.
    /// </summary>
    internal static class OnEnter {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The inline DefaultMonoDetourManager fallback means that hooks from every class
            // called without a manager end up in one shared manager.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// MonoDetourConfig is optional on all three registration methods; a null config is
        /// forwarded as is, and handling it is left to the manager.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // Looks up OnEnter on FireFist. Like every target here, it accepts public or
            // non-public and instance or static, as long as the name and the empty parameter list
            // match.
            return typeof(global::EntityStates.TitanMonster.FireFist).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "OnEnter");
        }
        /// <summary>
        /// Both signatures pass only the FireFist instance.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self);
    }
}


#endregion
#region Mdh.EntityStates.TitanMonster.FireFist.FixedUpdate


namespace Mdh.EntityStates.TitanMonster.FireFist {
    /// <summary>
    /// Per-tick hook for FireFist: a prefix runs before each call of the update and a postfix after
    /// it.
    /// </summary>
    internal static class FixedUpdate {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Hooks are built against the MethodBase from Target(), so a postfix attached here
            // covers FireFist's own FixedUpdate and not any base implementation.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // The MissingMethodException message names EntityStates.TitanMonster.FireFist and
            // FixedUpdate without the Mdh prefix, so it points at the game type rather than at
            // this class.
            return typeof(global::EntityStates.TitanMonster.FireFist).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "FixedUpdate");
        }
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self);
    }
}


#endregion
#region Mdh.EntityStates.TitanMonster.FireFist.OnExit


namespace Mdh.EntityStates.TitanMonster.FireFist {
    /// <summary>
    /// Exit hook for FireFist, with the same shape as its OnEnter and FixedUpdate siblings.
    /// </summary>
    internal static class OnExit {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // OnExit returns void, so a postfix has no return value to inspect; only self is
            // available.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            return typeof(global::EntityStates.TitanMonster.FireFist).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "OnExit");
        }
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self);
    }
}


#endregion
#region Mdh.EntityStates.TitanMonster.FireFist.PlaceSingleDelayBlast


namespace Mdh.EntityStates.TitanMonster.FireFist {
    /// <summary>
    /// Hook point for PlaceSingleDelayBlast, which takes a position and a delay; both reach the
    /// delegates by ref.
    /// </summary>
    internal static class PlaceSingleDelayBlast {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Each Prefix call resolves the method again through Target(), so registering several
            // prefixes performs one reflection lookup per registration.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // An IL manipulator here works on the body that consumes position and delay; no
            // argument values are handed to it when it is registered.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // Only an overload taking exactly (Vector3, float) in that order is accepted. One with
            // the float first, or with position alone, leads to MissingMethodException.
            return typeof(global::EntityStates.TitanMonster.FireFist).GetMethod("PlaceSingleDelayBlast", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, [
                typeof(Vector3),
                typeof(float),
            ], null)
                ?? throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "PlaceSingleDelayBlast");
        }
        /// <summary>
        /// position and delay follow self in declaration order. Vector3 is a struct, so ref lets
        /// the hook work on the argument variable rather than on a copy.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self, ref Vector3 position, ref float delay);
        /// <summary>
        /// The prefix form has the same parameters and differs from the postfix only in delegate
        /// type, which decides whether Prefix or Postfix accepts it.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self, ref Vector3 position, ref float delay);
    }
}


#endregion
#region Mdh.EntityStates.GolemMonster.ClapState.OnEnter


namespace Mdh.EntityStates.GolemMonster.ClapState {
    /// <summary>
    /// Entry hook for ClapState in the GolemMonster namespace; the next two classes add its update
    /// and exit.
    /// </summary>
    internal static class OnEnter {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The class is static and has no fields, so repeated calls share nothing except the
            // default manager.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // Looks up the parameterless OnEnter declared on ClapState.
            return typeof(global::EntityStates.GolemMonster.ClapState).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.GolemMonster.ClapState", "OnEnter");
        }
        public delegate void PostfixSignature(global::EntityStates.GolemMonster.ClapState self);
        public delegate void PrefixSignature(global::EntityStates.GolemMonster.ClapState self);
    }
}


#endregion
#region Mdh.EntityStates.GolemMonster.ClapState.FixedUpdate


namespace Mdh.EntityStates.GolemMonster.ClapState {
    /// <summary>
    /// Update hook for ClapState.
    /// </summary>
    internal static class FixedUpdate {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // A postfix on this update runs on every call of the method, after the original body.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // DeclaredOnly matters here as it does for the other FixedUpdate targets: if ClapState
            // did not declare its own FixedUpdate, the lookup would fail instead of falling back
            // to a base class.
            return typeof(global::EntityStates.GolemMonster.ClapState).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.GolemMonster.ClapState", "FixedUpdate");
        }
        public delegate void PostfixSignature(global::EntityStates.GolemMonster.ClapState self);
        public delegate void PrefixSignature(global::EntityStates.GolemMonster.ClapState self);
    }
}


#endregion
#region Mdh.EntityStates.GolemMonster.ClapState.OnExit


namespace Mdh.EntityStates.GolemMonster.ClapState {
    /// <summary>
    /// Exit hook for ClapState.
    /// </summary>
    internal static class OnExit {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Returns the MonoDetourHook created for the manipulator; the caller keeps it in order
            // to manage the hook later.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // Throws MissingMethodException when ClapState declares no parameterless OnExit.
            return typeof(global::EntityStates.GolemMonster.ClapState).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.GolemMonster.ClapState", "OnExit");
        }
        public delegate void PostfixSignature(global::EntityStates.GolemMonster.ClapState self);
        public delegate void PrefixSignature(global::EntityStates.GolemMonster.ClapState self);
    }
}


#endregion
#region Mdh.EntityStates.ParentMonster.GroundSlam.OnEnter


namespace Mdh.EntityStates.ParentMonster.GroundSlam {
    /// <summary>
    /// Entry hook for GroundSlam in the ParentMonster namespace, the first of three classes
    /// covering its entry, update and exit.
    /// </summary>
    internal static class OnEnter {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Here too the manager falls back to the default instance; passing a manager keeps
            // these hooks apart from those registered without one.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            return typeof(global::EntityStates.ParentMonster.GroundSlam).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.ParentMonster.GroundSlam", "OnEnter");
        }
        /// <summary>
        /// self is typed as GroundSlam, so a hook can use the members visible to it without a cast.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.ParentMonster.GroundSlam self);
        public delegate void PrefixSignature(global::EntityStates.ParentMonster.GroundSlam self);
    }
}


#endregion
#region Mdh.EntityStates.ParentMonster.GroundSlam.FixedUpdate


namespace Mdh.EntityStates.ParentMonster.GroundSlam {
    /// <summary>
    /// Per-tick hook for GroundSlam.
    /// </summary>
    internal static class FixedUpdate {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // With an empty parameter list and DeclaredOnly, only GroundSlam's own FixedUpdate
            // qualifies.
            return typeof(global::EntityStates.ParentMonster.GroundSlam).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.ParentMonster.GroundSlam", "FixedUpdate");
        }
        public delegate void PostfixSignature(global::EntityStates.ParentMonster.GroundSlam self);
        public delegate void PrefixSignature(global::EntityStates.ParentMonster.GroundSlam self);
    }
}


#endregion
#region Mdh.EntityStates.ParentMonster.GroundSlam.OnExit


namespace Mdh.EntityStates.ParentMonster.GroundSlam {
    /// <summary>
    /// Exit hook for GroundSlam.
    /// </summary>
    internal static class OnExit {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // A null result from GetMethod becomes a MissingMethodException naming GroundSlam and
            // OnExit.
            return typeof(global::EntityStates.ParentMonster.GroundSlam).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.ParentMonster.GroundSlam", "OnExit");
        }
        public delegate void PostfixSignature(global::EntityStates.ParentMonster.GroundSlam self);
        public delegate void PrefixSignature(global::EntityStates.ParentMonster.GroundSlam self);
    }
}


#endregion
#region Mdh.EntityStates.BrotherMonster.WeaponSlam.OnEnter


namespace Mdh.EntityStates.BrotherMonster.WeaponSlam {
    /// <summary>
    /// Entry hook for WeaponSlam in the BrotherMonster namespace.
    /// </summary>
    internal static class OnEnter {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The IL manipulation applies to the OnEnter body as declared on WeaponSlam itself.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            return typeof(global::EntityStates.BrotherMonster.WeaponSlam).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.BrotherMonster.WeaponSlam", "OnEnter");
        }
        /// <summary>
        /// The delegates carry only the WeaponSlam instance.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.BrotherMonster.WeaponSlam self);
        public delegate void PrefixSignature(global::EntityStates.BrotherMonster.WeaponSlam self);
    }
}


#endregion
#region Mdh.EntityStates.BrotherMonster.WeaponSlam.FixedUpdate


namespace Mdh.EntityStates.BrotherMonster.WeaponSlam {
    /// <summary>
    /// Per-tick hook for WeaponSlam, the last target in this file.
    /// </summary>
    internal static class FixedUpdate {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Like every Prefix here, it resolves the target before registering, so an absent
            // method throws instead of returning a hook.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        public static MethodBase Target() {
            // The same parameterless, declared-only lookup as the other update targets, here on
            // WeaponSlam.
            return typeof(global::EntityStates.BrotherMonster.WeaponSlam).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException("EntityStates.BrotherMonster.WeaponSlam", "FixedUpdate");
        }
        /// <summary>
        /// Both prefix and postfix take the WeaponSlam instance and return nothing, because the
        /// target returns void.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.BrotherMonster.WeaponSlam self);
        public delegate void PrefixSignature(global::EntityStates.BrotherMonster.WeaponSlam self);
    }
}


#endregion
