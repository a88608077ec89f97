/*
 * Working replacement for MonoDetour (the package is not served here), built on Lib.Harmony: the
 * manager that registers hooks, and the plain types that go with it. Hooks are applied through
 * HookPatcher.
 */
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using System;
using System.Reflection;

namespace MonoDetour
{
    public class MonoDetourManager(string id)
    {
        public string Id { get; } = id;

        /// <summary>The manipulator rewrites the target's IL; the running method changes from then on.</summary>
        public MonoDetourHook ILHook(MethodBase target, ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true)
            => Add(new MonoDetourHook(target, manipulator, null, null), applyByDefault);

        /// <summary>TDetour is PrefixDetour or PostfixDetour: the hook runs before or after the target.</summary>
        public MonoDetourHook Hook<TDetour>(MethodBase target, Delegate hook, MonoDetourConfig? config = null, bool applyByDefault = true)
            => Add(new MonoDetourHook(target, null, hook, typeof(TDetour)), applyByDefault);

        private static MonoDetourHook Add(MonoDetourHook hook, bool apply)
        {
            if (apply)
                HookPatcher.Apply(hook);
            return hook;
        }
    }

    public class MonoDetourHook(MethodBase target, ILManipulationInfo.Manipulator? manipulator, Delegate? hook, Type? detourType)
    {
        internal MethodBase Target { get; } = target;
        internal ILManipulationInfo.Manipulator? Manipulator { get; } = manipulator;
        internal Delegate? Hook { get; } = hook;
        internal Type? DetourType { get; } = detourType;
    }

    public class MonoDetourConfig
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoDetourHookInitializeAttribute : Attribute
    {
    }
}

namespace MonoDetour.DetourTypes
{
    public class PrefixDetour
    {
    }

    public class PostfixDetour
    {
    }
}

namespace MonoDetour.HookGen
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MonoDetourTargetsAttribute(Type targetType) : Attribute
    {
        public Type TargetType { get; } = targetType;
    }
}
