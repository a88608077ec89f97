/*
 * Marks a plugin class such as Plugin. Its arguments are discarded, and it is only kept when the
 * CodeGeneration symbol is defined.
 */
using BepInEx;
using System;
using System.Diagnostics;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    [Conditional("CodeGeneration")]
    internal sealed class BepInAutoPluginAttribute : Attribute
    {
        public BepInAutoPluginAttribute(string? id = null, string? name = null, string? version = null) { }
    }
}
