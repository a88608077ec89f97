/*
 * Stand-in for BepInEx's config file. Bind takes the value from the file when the file holds the
 * key with a value of the right type, and the default otherwise; then the file is written again
 * with every bound entry, as [Section], ## description and Key = value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace BepInEx.Configuration;

public class ConfigFile
{
    private readonly string _path;
    private readonly Dictionary<(string section, string key), string> _saved = [];
    private readonly List<(string section, string key, string description, Func<string> value)> _bound = [];

    public ConfigFile(string path)
    {
        _path = path;
        string section = "";
        foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : [])
        {
            string text = line.Trim();
            int equals = text.IndexOf('=');
            if (text.StartsWith('[') && text.EndsWith(']'))
                section = text[1..^1].Trim();
            else if (!text.StartsWith('#') && equals > 0)
                _saved[(section, text[..equals].Trim())] = text[(equals + 1)..].Trim();
        }
    }

    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
    {
        TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
        var entry = new ConfigEntry<T> { Value = defaultValue };
        if (_saved.TryGetValue((section, key), out string saved))
        {
            try { entry.Value = (T)converter.ConvertFromInvariantString(saved); }
            catch (Exception) { } // not of the right type: the default stays
        }
        _bound.Add((section, key, description, () => entry.Value is bool b ? (b ? "true" : "false") : converter.ConvertToInvariantString(entry.Value)));
        Save();
        return entry;
    }

    private void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_path));
        using var writer = new StreamWriter(_path);
        foreach (var group in _bound.GroupBy(e => e.section))
        {
            writer.WriteLine($"[{group.Key}]");
            foreach (var (_, key, description, value) in group)
                writer.WriteLine($"\n## {description}\n{key} = {value()}");
            writer.WriteLine();
        }
    }
}

public class ConfigEntry<T>
{
    public T Value { get; set; }
}
