/*
 * The host's part, and no more. Run from a folder that stands for the game's folder, with an attack
 * speed as its argument. It finds the plug-in class in the plug-in's DLL by its [BepInPlugin]
 * attribute and creates it, as the loader does, and calls Awake, as the engine does. Then it enters
 * the hooked states with that attack speed and prints what each one computes.
 */
using BepInEx;
using EntityStates.ClayBruiser.Weapon;
using EntityStates.LunarWisp;
using EntityStates.TitanMonster;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

public static class Host
{
    public static string PluginPath => Path.Combine(AppContext.BaseDirectory, "EnemyAttackSpeedFixes.dll");

    public static BaseUnityPlugin LoadPlugin(string dllPath)
    {
        Type pluginType = Assembly.LoadFrom(dllPath).GetTypes().Single(t => t.GetCustomAttribute<BepInPlugin>() != null);
        var plugin = (BaseUnityPlugin)Activator.CreateInstance(pluginType);
        pluginType.GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
        return plugin;
    }

    public static void Main(string[] args)
    {
        float attackSpeed = float.Parse(args[0], CultureInfo.InvariantCulture);
        LoadPlugin(PluginPath);

        var spinUp = new MinigunSpinUp { attackSpeedStat = attackSpeed };
        spinUp.OnEnter();
        var spinDown = new MinigunSpinDown { attackSpeedStat = attackSpeed };
        spinDown.OnEnter();
        var minigun = new MinigunFire { attackSpeedStat = attackSpeed };
        minigun.OnEnter();
        minigun.FixedUpdate();
        var lunarGuns = new FireLunarGuns { attackSpeedStat = attackSpeed };
        lunarGuns.OnEnter();
        lunarGuns.FixedUpdate();
        var laser = new FireMegaLaser { attackSpeedStat = attackSpeed };
        laser.OnEnter();
        laser.FixedUpdate();

        Print("Clay Templar minigun spin-up duration", spinUp.duration);
        Print("Clay Templar minigun spin-down duration", spinDown.duration);
        Print("Clay Templar minigun shot interval", minigun.fireInterval);
        Print("Lunar Wisp burst duration", lunarGuns.duration);
        Print("Lunar Wisp shard interval", lunarGuns.fireInterval);
        Print("Stone Titan laser damage per tick", laser.damagePerTick);
    }

    private static void Print(string name, float value)
        => Console.WriteLine($"{name}: {value.ToString("0.####", CultureInfo.InvariantCulture)}");
}
