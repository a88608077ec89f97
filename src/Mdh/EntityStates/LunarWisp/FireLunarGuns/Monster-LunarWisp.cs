/*
 * Exposes typed hooks on the FireLunarGuns state at three points: OnEnter, FixedUpdate and OnExit.
 * Each nested class resolves its one target by reflection in Target. Its Prefix, Postfix or ILHook
 * then passes that target, with the caller's delegate or IL manipulator, to a MonoDetourManager
 * and returns the resulting hook. The classes share nothing except the default manager used when
 * none is supplied.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.LunarWisp.FireLunarGuns {
    /// <summary>
    /// Hooks for <see cref="global::EntityStates.LunarWisp.FireLunarGuns.OnEnter()"/>
    /// </summary>
    internal static class OnEnter {
        #region Signatures
        /// <summary>
        /// Prefix callbacks receive the FireLunarGuns instance before OnEnter's own body runs, so
        /// anything they write to it is already visible to that body.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.LunarWisp.FireLunarGuns self);
        public delegate void PostfixSignature(global::EntityStates.LunarWisp.FireLunarGuns self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.OnEnter()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Passing a manager keeps this hook grouped with others under the caller's control;
            // leaving it null uses DefaultMonoDetourManager.Instance.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.OnEnter()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.OnEnter()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Each call registers its own hook, so an IL hook and prefix or postfix hooks can all
            // be placed on the same OnEnter.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Every binding flag is set, including DeclaredOnly, so OnEnter must be declared on
            // FireLunarGuns itself. A declaration only on a base state class is not found, and the
            // call then throws MissingMethodException.
            return typeof(global::EntityStates.LunarWisp.FireLunarGuns).GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.LunarWisp.FireLunarGuns", "OnEnter");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.LunarWisp.FireLunarGuns.FixedUpdate()"/>
    /// </summary>
    internal static class FixedUpdate {
        #region Signatures
        /// <summary>
        /// FixedUpdate callbacks run on every update tick while the state is active, so any work
        /// done in them repeats each tick.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.LunarWisp.FireLunarGuns self);
        public delegate void PostfixSignature(global::EntityStates.LunarWisp.FireLunarGuns self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.FixedUpdate()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // applyByDefault is forwarded to the manager; passing false creates the hook without
            // applying it yet.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.FixedUpdate()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.FixedUpdate()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Use this when the per-tick logic has to change inside FixedUpdate rather than before
            // or after it.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // The empty parameter-type array selects only the parameterless FixedUpdate.
            return typeof(global::EntityStates.LunarWisp.FireLunarGuns).GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.LunarWisp.FireLunarGuns", "FixedUpdate");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.LunarWisp.FireLunarGuns.OnExit()"/>
    /// </summary>
    internal static class OnExit {
        #region Signatures
        /// <summary>
        /// OnExit callbacks receive the state instance as it is left, so hooks on OnEnter and
        /// OnExit bracket the whole lifetime of the state.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.LunarWisp.FireLunarGuns self);
        public delegate void PostfixSignature(global::EntityStates.LunarWisp.FireLunarGuns self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.OnExit()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.OnExit()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // A postfix runs after OnExit's own body has finished.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.LunarWisp.FireLunarGuns.OnExit()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // The exception carries the type and method names, so a renamed or removed OnExit is
            // reported when the hook is created.
            return typeof(global::EntityStates.LunarWisp.FireLunarGuns).GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.LunarWisp.FireLunarGuns", "OnExit");
        }
        #endregion Target
    }
}
