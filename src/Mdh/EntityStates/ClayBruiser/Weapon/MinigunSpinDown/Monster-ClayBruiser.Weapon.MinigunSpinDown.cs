/*
 * Provides typed hooks for two methods of the MinigunSpinDown state, OnEnter and FixedUpdate. Each
 * nested class finds its parameterless target by reflection. It passes that target to a
 * MonoDetourManager together with a prefix callback, a postfix callback or an IL manipulator, and
 * returns the new hook. The two classes share nothing except the default manager used when the
 * caller gives none.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.ClayBruiser.Weapon.MinigunSpinDown {
    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.OnEnter()"/>
    /// </summary>
    internal static class OnEnter {
        #region Signatures
        /// <summary>
        /// Callbacks take the MinigunSpinDown instance that is entering the state.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.OnEnter()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The explicit manager and the default one receive the same arguments; only the place
            // where the hook is registered changes.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.OnEnter()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.OnEnter()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // IL edits to OnEnter apply to every later entry into this state, since they change
            // the method body that all instances share.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // OnEnter must be declared on MinigunSpinDown itself with no parameters; otherwise
            // MissingMethodException is thrown while the hook is being created.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown).GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunSpinDown", "OnEnter");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.FixedUpdate()"/>
    /// </summary>
    internal static class FixedUpdate {
        #region Signatures
        /// <summary>
        /// FixedUpdate callbacks run on every tick the state is active.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.FixedUpdate()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.FixedUpdate()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The postfix runs after each tick's FixedUpdate body completes, so it sees the state
            // as that tick left it.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown.FixedUpdate()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // config is forwarded exactly as given, including null.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // The flags value -1 turns on every BindingFlags bit, IgnoreCase and DeclaredOnly
            // among them.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunSpinDown).GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunSpinDown", "FixedUpdate");
        }
        #endregion Target
    }
}
