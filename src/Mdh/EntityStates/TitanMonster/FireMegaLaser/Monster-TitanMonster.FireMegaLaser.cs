/*
 * Provides typed prefix, postfix and IL hook entry points for the OnEnter method of the
 * FireMegaLaser state. Target resolves that parameterless method by reflection. Each factory
 * passes it, with the caller's callback or manipulator, to the chosen or default MonoDetourManager
 * and returns the new hook.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.TitanMonster.FireMegaLaser {
    /// <summary>
    /// Hooks for <see cref="global::EntityStates.TitanMonster.FireMegaLaser.OnEnter()"/>
    /// </summary>
    internal static class OnEnter {
        #region Signatures
        /// <summary>
        /// Callbacks receive the FireMegaLaser instance, and a prefix runs before OnEnter's body.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireMegaLaser self);
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireMegaLaser self);
        #endregion Signatures
        #region Hooks
        /// <inheritdoc cref="global::EntityStates.TitanMonster.FireMegaLaser.OnEnter()"/>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.TitanMonster.FireMegaLaser.OnEnter()"/>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <inheritdoc cref="global::EntityStates.TitanMonster.FireMegaLaser.OnEnter()"/>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Once applied, the edits take effect in OnEnter for every FireMegaLaser instance.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        #endregion Hooks
        #region Target
        public static MethodBase Target() {
            // Throws MissingMethodException at hook creation if no parameterless OnEnter is
            // declared on FireMegaLaser itself; letter case is ignored in the match.
            return typeof(global::EntityStates.TitanMonster.FireMegaLaser).GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null) ?? throw new MissingMethodException("EntityStates.TitanMonster.FireMegaLaser", "OnEnter");
        }
        #endregion Target
    }
}
