/*
 * Provides typed hook entry points for three parameterless methods of TitanRockController: Start,
 * FixedUpdate and FixedUpdateServer. Each nested class pairs two delegate signatures with Prefix,
 * Postfix and ILHook factory methods. Every factory resolves its target through its own class's
 * Target and hands the target and the callback to a MonoDetourManager. Nothing is cached here, so
 * each call registers a new hook and returns the MonoDetourHook handle to the caller.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.TitanRockController {
    /// <summary>
    /// Hooks for <see cref="global::RoR2.TitanRockController.FixedUpdate()"/>
    /// </summary>
    internal static class FixedUpdate {
        #region Signatures
        /// <summary>
        /// The callback receives the controller instance the hooked method runs on, and takes
        /// nothing else because the target has no parameters.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.TitanRockController self);
        public delegate void PostfixSignature(global::RoR2.TitanRockController self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::RoR2.TitanRockController.FixedUpdate()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // When no manager is given, the hook goes to the shared
            // DefaultMonoDetourManager.Instance; config and applyByDefault are passed through
            // unchanged.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::RoR2.TitanRockController.FixedUpdate()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::RoR2.TitanRockController.FixedUpdate()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // The manipulator edits the IL of FixedUpdate itself instead of running code before or
            // after it.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // (BindingFlags)(-1) sets every flag bit, including NonPublic, Instance and Static,
            // and also DeclaredOnly and IgnoreCase, so the name matches regardless of case and a
            // FixedUpdate that exists only on a base type is not found. The empty type array
            // limits the match to the parameterless overload, and a null result throws instead of
            // letting a hook target nothing.
            return typeof(global::RoR2.TitanRockController).GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("RoR2.TitanRockController", "FixedUpdate");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::RoR2.TitanRockController.Start()"/>
    /// </summary>
    internal static class Start {
        #region Signatures
        public delegate void PrefixSignature(global::RoR2.TitanRockController self);
        public delegate void PostfixSignature(global::RoR2.TitanRockController self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::RoR2.TitanRockController.Start()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Target runs again on every call, so each registration repeats the reflection lookup
            // and can throw MissingMethodException before any hook exists.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::RoR2.TitanRockController.Start()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::RoR2.TitanRockController.Start()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Same lookup rules as FixedUpdate.Target: all binding flags and no parameters, with
            // an exception naming the type and Start when nothing matches.
            return typeof(global::RoR2.TitanRockController).GetMethod("Start", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("RoR2.TitanRockController", "Start");
        }
        #endregion Target
    }

    /// <summary>
    /// Hooks for <see cref="global::RoR2.TitanRockController.FixedUpdateServer()"/>
    /// </summary>
    internal static class FixedUpdateServer {
        #region Signatures
        /// <summary>
        /// Each wrapper touches only the one method its Target resolves, so a change to
        /// FixedUpdateServer needs this class and not FixedUpdate.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.TitanRockController self);
        public delegate void PostfixSignature(global::RoR2.TitanRockController self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::RoR2.TitanRockController.FixedUpdateServer()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::RoR2.TitanRockController.FixedUpdateServer()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // A postfix here runs after FixedUpdateServer's body has finished, so it sees any
            // fields that call changed.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::RoR2.TitanRockController.FixedUpdateServer()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Throwing instead of returning null means Prefix, Postfix and ILHook never hand a
            // null target to the manager.
            return typeof(global::RoR2.TitanRockController).GetMethod("FixedUpdateServer", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("RoR2.TitanRockController", "FixedUpdateServer");
        }
        #endregion Target
    }
}
