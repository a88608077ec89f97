/*
 * Supplies typed hook entry points for the MinigunSpinUp state at OnEnter, FixedUpdate and OnExit.
 * Each nested class locates its parameterless target through Target. Its Prefix, Postfix and
 * ILHook methods register the caller's callback or IL manipulator on that target with a
 * MonoDetourManager and return the hook. Callbacks receive the MinigunSpinUp instance as their
 * only argument, and no state is shared beyond the default manager.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.ClayBruiser.Weapon.MinigunSpinUp {
    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnEnter()"/>
    /// </summary>
    internal static class OnEnter {
        #region Signatures
        /// <summary>
        /// Prefix callbacks see the state before OnEnter's body runs, so fields they set are
        /// already in place when that body executes.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnEnter()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Every call re-runs Target and registers a fresh hook, so calling this twice with the
            // same delegate makes that delegate run twice per OnEnter.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnEnter()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnEnter()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The manipulator rewrites OnEnter's IL and takes no instance, because it edits the
            // method rather than any one state object.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // With every flag set, the match ignores letter case and is limited to methods
            // declared on MinigunSpinUp, and the empty type array rules out overloads with
            // parameters.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp).GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunSpinUp", "OnEnter");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.FixedUpdate()"/>
    /// </summary>
    internal static class FixedUpdate {
        #region Signatures
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.FixedUpdate()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // A FixedUpdate prefix runs on each tick, before the state's own update logic.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.FixedUpdate()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.FixedUpdate()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // IL changes here affect every tick of every MinigunSpinUp instance from the moment
            // the hook is applied.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Nothing caches the MethodBase, so reflection runs again on every hook request.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp).GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunSpinUp", "FixedUpdate");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnExit()"/>
    /// </summary>
    internal static class OnExit {
        #region Signatures
        /// <summary>
        /// OnExit callbacks receive the instance at the point the state is left.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnExit()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // When no manager is given, the hook uses DefaultMonoDetourManager.Instance, so hooks
            // from different callers can end up in the same manager.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnExit()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The postfix runs after OnExit's body, once the state's exit logic has already run.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnExit()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // With applyByDefault set to false, the IL hook is created without its edit being
            // applied yet.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Creating the hook fails if OnExit is not declared on MinigunSpinUp with no
            // parameters.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunSpinUp).GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunSpinUp", "OnExit");
        }
        #endregion Target
    }
}
