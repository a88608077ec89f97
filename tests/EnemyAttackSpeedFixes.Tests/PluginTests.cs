/*
 * Tests for a plugin that changes how enemy attack states scale with attack speed: the Clay
 * Templar minigun, the Lunar Wisp guns and the Stone Titan laser. Each test builds a state with an
 * attack speed of 2, enters it, and compares its duration, fire interval or damage per tick with
 * the expected value. Then it checks again with the matching config setting switched off. The
 * settings are shared static entries, so every switch-off is undone before the test ends. Tests in
 * the "Plugin" collection share one PluginFixture and do not run in parallel.
 */
using BepInEx.Configuration;
using EntityStates;
using EntityStates.ClayBruiser.Weapon;
using EntityStates.LunarWisp;
using EntityStates.TitanMonster;
using MonoDetour.Cil;
using MonoMod.Cil;
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace EnemyAttackSpeedFixes.Tests;

[Collection("Plugin")]
public class PluginTests(PluginFixture fixture)
{
    /// <summary>
    /// Halved is 1 + (Speed − 1) / 2, so the bonus above 1 is cut in half: an attack speed of 2
    /// acts as 1.5.
    /// </summary>
    private const float Speed = 2f, Halved = 1.5f;

    /// <summary>Runs the check with the setting off at run time, then turns it on again.</summary>
    private static void WithSettingOff(ConfigEntry<bool> setting, Action check)
    {
        // The setting is restored in finally even when an assertion throws. Otherwise later tests,
        // including the one that asserts all settings are true, would see it off.
        setting.Value = false;
        try { check(); }
        finally { setting.Value = true; }
    }

    /// <summary>
    /// Fire intervals and laser damage are read after one FixedUpdate, so those tests pass
    /// fixedUpdate as true. Durations are checked right after OnEnter.
    /// </summary>
    private static T Enter<T>(bool fixedUpdate = false) where T : BaseState, new()
    {
        var state = new T { attackSpeedStat = Speed };
        state.OnEnter();
        if (fixedUpdate)
            state.FixedUpdate();
        return state;
    }

    [Fact]
    public void AwakeBindsTheFourSettingsFromTheConfigFileAndLoadsTheBundle()
    {
        Assert.NotNull(ModAssets.AssetBundle);

        ConfigEntry<bool>[] settings = [
            ConfigOptions.ClayTemplar.HalveAttackSpeedBuff,
            ConfigOptions.StoneTitan.RemoveLaserDamageScaling,
            ConfigOptions.LunarWisp.RemoveAttackDurationScaling,
            ConfigOptions.LunarWisp.HalveAttackSpeedBuff,
        ];
        // Every setting defaults to true, so all the fixes are on unless a test turns one off.
        Assert.All(settings, s => Assert.True(s.Value));

        // BepInEx writes each entry as "key = value" and its description as a "## " line, which is
        // what these checks look for.
        string file = File.ReadAllText(fixture.ConfigPath);
        foreach (string key in new[] {
            "Clay Templar Minigun Attack Speed Nerf", "Remove Stone Titan laser damage scaling",
            "Remove Lunar Wisp Minigun Duration Scaling", "Lunar Wisp Minigun Attack Speed Nerf" })
            Assert.Contains($"{key} = true", file);
        Assert.Contains("## Makes the stone titan laser attack damage not scale down with attack speed.", file);
    }

    [Fact]
    public void ClayTemplarMinigunGetsHalfTheAttackSpeedBuff()
    {
        // The last argument compares to 5 decimal places, which absorbs float rounding in the
        // divisions.
        Assert.Equal(MinigunSpinUp.baseDuration / Halved, Enter<MinigunSpinUp>().duration, 5);
        Assert.Equal(MinigunSpinDown.baseDuration / Halved, Enter<MinigunSpinDown>().duration, 5);
        Assert.Equal(MinigunFire.baseFireInterval / Halved, Enter<MinigunFire>(fixedUpdate: true).fireInterval, 5);

        WithSettingOff(ConfigOptions.ClayTemplar.HalveAttackSpeedBuff, () =>
        {
            Assert.Equal(MinigunSpinUp.baseDuration / Speed, Enter<MinigunSpinUp>().duration, 5);
            Assert.Equal(MinigunSpinDown.baseDuration / Speed, Enter<MinigunSpinDown>().duration, 5);
            Assert.Equal(MinigunFire.baseFireInterval / Speed, Enter<MinigunFire>(fixedUpdate: true).fireInterval, 5);
        });
    }

    [Fact]
    public void LunarWispDurationStaysBaseDurationAndOtherwiseGetsTheHalvedSpeed()
    {
        // Even at attack speed 2, the duration equals baseDuration.
        Assert.Equal(FireLunarGuns.baseDuration, Enter<FireLunarGuns>().duration, 5);

        // Both hooks sit on OnEnter: the halving one runs on what the duration one left.
        WithSettingOff(ConfigOptions.LunarWisp.RemoveAttackDurationScaling, () =>
            Assert.Equal(FireLunarGuns.baseDuration / Halved, Enter<FireLunarGuns>().duration, 5));
    }

    [Fact]
    public void LunarWispShardsGetHalfTheAttackSpeedBuff()
    {
        Assert.Equal(FireLunarGuns.baseFireInterval / Halved, Enter<FireLunarGuns>(fixedUpdate: true).fireInterval, 5);

        WithSettingOff(ConfigOptions.LunarWisp.HalveAttackSpeedBuff, () =>
            Assert.Equal(FireLunarGuns.baseFireInterval / Speed, Enter<FireLunarGuns>(fixedUpdate: true).fireInterval, 5));
    }

    [Fact]
    public void StoneTitanLaserDamageNoLongerScalesDownWithAttackSpeed()
    {
        // This is the damage per tick with no attack-speed factor. With the setting off, the test
        // expects it divided by Speed.
        float unscaled = FireMegaLaser.damageCoefficient * 1f / FireMegaLaser.fireFrequency;
        Assert.Equal(unscaled, Enter<FireMegaLaser>(fixedUpdate: true).damagePerTick, 5);

        WithSettingOff(ConfigOptions.StoneTitan.RemoveLaserDamageScaling, () =>
            Assert.Equal(unscaled / Speed, Enter<FireMegaLaser>(fixedUpdate: true).damagePerTick, 5));
    }

    [Fact]
    public void HookHelperPrefixChangesRefArgumentsAndPostfixRunsAfter()
    {
        float? seenByPostfix = null;
        // The prefix rewrites the ref arguments, so the body sees position (1, 2, 3) and a delay
        // of 0.5 × 2 = 1.
        Mdh.EntityStates.TitanMonster.FireFist.PlaceSingleDelayBlast.Prefix((FireFist self, ref Vector3 position, ref float delay) =>
        {
            position = new Vector3(1f, 2f, 3f);
            delay *= 2f;
        });
        // The postfix reads the field the body set. A value of 1 shows that it ran after the body,
        // which received the prefix's changes.
        Mdh.EntityStates.TitanMonster.FireFist.PlaceSingleDelayBlast.Postfix((FireFist self, ref Vector3 position, ref float delay) =>
            seenByPostfix = self.blastDelay);

        var fist = new FireFist();
        fist.PlaceSingleDelayBlast(default, 0.5f);

        Assert.Equal((1f, 2f, 3f), (fist.blastPosition.x, fist.blastPosition.y, fist.blastPosition.z));
        Assert.Equal(1f, fist.blastDelay);
        Assert.Equal(1f, seenByPostfix);
    }

    [Fact]
    public void IlHookWhosePatternIsMissingThrowsAndLeavesTheOtherHooksInPlace()
    {
        // The test expects this match to fail. ThrowIfFailure raises an exception whose base is
        // InvalidOperationException.
        var failure = Record.Exception(() => Mdh.EntityStates.ClayBruiser.Weapon.MinigunSpinUp.OnEnter.ILHook(info =>
            new ILWeaver(info).MatchRelaxed(x => x.MatchLdsfld<MinigunFire>(nameof(MinigunFire.baseFireInterval))).ThrowIfFailure()));

        Assert.IsType<InvalidOperationException>(failure?.GetBaseException());
        // The plugin's own halving hook on the same method still works after the failed hook.
        Assert.Equal(MinigunSpinUp.baseDuration / Halved, Enter<MinigunSpinUp>().duration, 5);
    }
}
