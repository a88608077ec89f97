/*
 * Marks a patcher class. The optional id, name and version arguments are discarded, and the
 * attribute is only kept on a class when the CodeGeneration symbol is defined.
 */
using BepInEx.Preloader.Core.Patching;
using System;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace BepInEx.Preloader.Core.Patching
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    [Conditional("CodeGeneration")]
    internal sealed class PatcherAutoPluginAttribute : Attribute
    {
        public PatcherAutoPluginAttribute(string? id = null, string? name = null, string? version = null) { }
    }
}
