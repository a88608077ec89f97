/*
 * Working replacement for MiscFixes' BindOption (the package is not served here): it binds the
 * setting through ConfigFile.Bind.
 */
using BepInEx.Configuration;

namespace MiscFixes.Modules;

public static class ConfigFileExtensions
{
    public static ConfigEntry<T> BindOption<T>(this ConfigFile config, string section, string key, string description, T defaultValue)
        => config.Bind(section, key, defaultValue, description);
}
