/*
 * Gives typed prefix, postfix and IL hook entry points for the MinigunFire state's OnEnter,
 * FixedUpdate and OnExit. For each of the three, Target finds the parameterless method on
 * MinigunFire by reflection. The factory methods then hand it, together with the caller's callback
 * or manipulator, to the chosen or default MonoDetourManager. Callbacks receive the state instance
 * as their only argument. Every factory call creates a separate hook, so calling one twice
 * installs the callback twice.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.ClayBruiser.Weapon.MinigunFire {
    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnEnter()"/>
    /// </summary>
    internal static class OnEnter {
        #region Signatures
        /// <summary>
        /// The single parameter stands for the instance the hooked method runs on, so its type
        /// matches the declaring type of the target.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunFire self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunFire self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnEnter()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The hook is built for whatever Target returns at the moment of the call, so a
            // missing method shows up here as MissingMethodException.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnEnter()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnEnter()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The manipulator is given the method body to edit, so it runs when the hook is
            // applied, not each time OnEnter runs.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // With all flags set, IgnoreCase is in effect, so the string matches OnEnter
            // regardless of letter case.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire).GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunFire", "OnEnter");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.FixedUpdate()"/>
    /// </summary>
    internal static class FixedUpdate {
        #region Signatures
        /// <summary>
        /// Same shape as the OnEnter signatures; only the hooked method differs.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunFire self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunFire self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.FixedUpdate()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The prefix runs before FixedUpdate's body on every tick the state updates.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.FixedUpdate()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.FixedUpdate()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // IL edits made here apply to every later tick of every MinigunFire instance, because
            // they change the method body that all instances share.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // A FixedUpdate that exists only on a base type is not found, because DeclaredOnly is
            // among the set flags.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire).GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunFire", "FixedUpdate");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnExit()"/>
    /// </summary>
    internal static class OnExit {
        #region Signatures
        /// <summary>
        /// OnExit callbacks receive the state instance while it is being left.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunFire self);
        public delegate void PostfixSignature(global::EntityStates.ClayBruiser.Weapon.MinigunFire self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnExit()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The prefix runs before OnExit's body, while the state's own exit logic has not yet
            // run.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnExit()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The returned MonoDetourHook is the only reference this class hands out, and nothing
            // here keeps a copy of it.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.ClayBruiser.Weapon.MinigunFire.OnExit()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Lookup rules match the other Target methods: declared on MinigunFire, no parameters,
            // any letter case.
            return typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire).GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.ClayBruiser.Weapon.MinigunFire", "OnExit");
        }
        #endregion Target
    }
}
