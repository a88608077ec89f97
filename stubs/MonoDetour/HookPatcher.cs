/*
 * Part of the MonoDetour replacement: applies hooks through Lib.Harmony. Each target is patched
 * with static patch methods (Harmony takes no delegate as a patch), which look the target's hooks
 * up here. A new hook unpatches the target and patches it again, so that the transpiler runs every
 * IL manipulator anew, in the order they were added, each on the body that the one before left.
 */
using HarmonyLib;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace MonoDetour;

internal static class HookPatcher
{
    private static readonly Harmony _harmony = new("MonoDetour.HookPatcher");
    private static readonly Dictionary<MethodBase, List<MonoDetourHook>> _hooks = [];

    internal static void Apply(MonoDetourHook hook)
    {
        if (!_hooks.TryGetValue(hook.Target, out List<MonoDetourHook> hooks))
            _hooks[hook.Target] = hooks = [];
        hooks.Add(hook);
        try
        {
            Patch(hook.Target, hooks);
        }
        catch
        {
            // A manipulator that failed leaves the target as the other hooks had it.
            hooks.Remove(hook);
            Patch(hook.Target, hooks);
            throw;
        }
    }

    private static void Patch(MethodBase target, List<MonoDetourHook> hooks)
    {
        _harmony.Unpatch(target, HarmonyPatchType.All, _harmony.Id);
        if (hooks.Count == 0)
            return;
        _harmony.Patch(target,
            prefix: PatchMethod(hooks, typeof(PrefixDetour), nameof(Prefix)),
            postfix: PatchMethod(hooks, typeof(PostfixDetour), nameof(Postfix)),
            transpiler: PatchMethod(hooks, null, nameof(Transpiler)));
    }

    private static HarmonyMethod? PatchMethod(List<MonoDetourHook> hooks, Type? detourType, string name)
        => hooks.Any(h => h.DetourType == detourType) ? new HarmonyMethod(typeof(HookPatcher).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static)) : null;

    private static void Prefix(MethodBase __originalMethod, object __instance, object[] __args)
        => Run(typeof(PrefixDetour), __originalMethod, __instance, __args);

    private static void Postfix(MethodBase __originalMethod, object __instance, object[] __args)
        => Run(typeof(PostfixDetour), __originalMethod, __instance, __args);

    /// <summary>
    /// Calls each hook with the instance and the arguments. What a hook writes to its ref
    /// parameters goes back into __args, from where Harmony hands it to the method.
    /// </summary>
    private static void Run(Type detourType, MethodBase original, object instance, object[] args)
    {
        foreach (MonoDetourHook hook in _hooks[original].Where(h => h.DetourType == detourType))
        {
            object[] hookArgs = [instance, .. args];
            hook.Hook!.DynamicInvoke(hookArgs);
            Array.Copy(hookArgs, 1, args, 0, args.Length);
        }
    }

    private static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions, ILGenerator generator, MethodBase original)
    {
        var info = new ILManipulationInfo(instructions);
        foreach (MonoDetourHook hook in _hooks[original].Where(h => h.Manipulator != null))
            hook.Manipulator!(info);
        return info.ToCodeInstructions(generator);
    }
}
