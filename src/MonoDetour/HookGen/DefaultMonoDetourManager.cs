/*
 * Supplies one MonoDetourManager, named after this assembly and created once, for hook helpers to
 * use when no manager is given.
 */
using MonoDetour;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System.Reflection;

namespace MonoDetour.HookGen
{
    internal static class DefaultMonoDetourManager
    {
        internal static MonoDetourManager New() => new MonoDetourManager(typeof(DefaultMonoDetourManager).Assembly.GetName().Name);
        internal static MonoDetourManager Instance { get; } = New();
    }
}
