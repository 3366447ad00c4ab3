/*
 * Drives automatic fights through Play, which loads the scene on a fresh save folder, writes the
 * given keys in the game's letter code and steps frames up to a game time. The tests then check
 * labels, saved values and the floating texts Play collects. Floating texts land in Play.harms
 * with their colour: these tests read white texts as the hero's hits, red texts as boss traits and
 * green texts as hero skills. Some tests call the combat instances directly, or swap the boss with
 * BossSelect, to check single results without waiting on frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests
{
    /// <summary>
    /// Prefixes that Play.Text joins with child names, so each full path must match the scene
    /// hierarchy exactly.
    /// </summary>
    const string Hero = "Canvas/MenuContent/HeroContent/Property/Info/";
    const string Rows = "Canvas/MenuContent/";

    /// <summary>
    /// Channels are compared exactly. Red and Green ignore blue, so a colour with some blue still
    /// matches them, while White needs all three channels at one.
    /// </summary>
    static bool White(Color c) { return c.r == 1 && c.g == 1 && c.b == 1; }
    static bool Red(Color c) { return c.r == 1 && c.g == 0; }
    static bool Green(Color c) { return c.r == 0 && c.g == 1; }
    /// <summary>
    /// Damage numbers carry a sign, which sets them apart from trait or skill names in the same
    /// colour; a text starting with "+" also counts as a number.
    /// </summary>
    static bool Number(string text) { return text.StartsWith("+") || text.StartsWith("-"); }

    [Fact]
    public void AutomaticFight()
    {
        // Attack 100 and speed 10000 make the first kill quick, and exp 90 of the first level's
        // 100 sits just below the next level.
        Play.Start(("hero_Attack", 100), ("hero_Speed", 10000), ("hero_Exp", 90));
        Play.RunTo(0.5);
        Assert.True(Play.Popup("史莱姆已死亡\n击杀耗时<color=red>1</color>秒"));
        Assert.Contains(Play.harms, h => White(h.color) && h.text.StartsWith("-"));
        // Worked numbers: 90 + 25 exp from the kill = 115, so the rank goes to 2 and 115 - 100
        // leaves 15 of the next level's 200.
        Assert.Equal("2", Play.Text(Hero + "Rank/Number"));
        Assert.Equal("15/200", Play.Text(Hero + "Exp/Number"));
        Assert.Equal("4", Play.Text("Canvas/MenuContent/HeroContent/Grow/Count/Number"));
        Assert.Equal("1", Play.Text("Canvas/Crystal/Number"));
        Assert.Equal("1", Play.Text(Rows + "EquipContent/In/equip_NingYe/Rank/Number"));
        // The kill time is saved under the boss key in the letter code and also shown in the boss
        // row.
        Assert.Equal(1, Play.Saved("boss_ShiLaiMu"));
        Assert.Equal("1", Play.Text(Rows + "BossContent/In/boss_ShiLaiMu/Time/Number"));
        // A second fight ends between 3.0 and 3.5: the relic count goes from 1 to 2, and exp rises
        // by another 25, from 15 to 40.
        Play.RunTo(3.0);
        Assert.Equal(1, Play.Saved("equip_NingYe"));
        Play.RunTo(3.5);
        Assert.Equal(2, Play.Saved("equip_NingYe"));
        Assert.Equal("40/200", Play.Text(Hero + "Exp/Number"));
    }

    [Fact]
    public void Fight_HeroDeathSwitchesToTheSlime()
    {
        // With the default hero and only the saved boss key changed, the hero is expected to die
        // within half a second.
        Play.Start(("bossBG_key", "食人魔"));
        Play.RunTo(0.5);
        Assert.True(Play.Popup("英雄已死亡"));
        Assert.Equal("0/100", Play.Text(Hero + "Blood/Number"));
        // At 3.2 the chosen boss is still shown; by 3.5 the label, the saved key and the hero's
        // full blood have all reset.
        Play.RunTo(3.2);
        Assert.Equal("食人魔", Play.Text("Canvas/BossBG/Boss"));
        Play.RunTo(3.5);
        Assert.Equal("史莱姆", Play.Text("Canvas/BossBG/Boss"));
        Assert.Equal("史莱姆", PlayerPrefs.GetString("bossBG_key"));
        Assert.Equal("100/100", Play.Text(Hero + "Blood/Number"));
    }

    [Fact]
    public void Fight_ThousandSpeedStrikesAboutOnceASecond()
    {
        Play.Start(("bossBG_key", "幽灵"), ("hero_Blood", 10), ("hero_Speed", 1000));
        Play.RunTo(3.5);
        // Counts every white text, so three means three hero hits in 3.5 seconds at speed 1000.
        Assert.Equal(3, Play.harms.Count(h => White(h.color)));
    }

    [Fact]
    public void Fight_DefenceRollsWithAFloorOfOne()
    {
        // Blood 10000 keeps the hero alive while the rolls below are taken.
        Play.Start(("bossBG_key", "幽灵"), ("hero_Blood", 10000), ("hero_Defend", 1));
        Play.RunTo(0.1);
        HashSet<long> physical = new HashSet<long>(), small = new HashSet<long>(), magic = new HashSet<long>();
        // 300 calls per case, so every value in each expected range should turn up; a value that
        // never appears fails the set equality just as a stray one does.
        for (int i = 0; i < 300; i++)
        {
            physical.Add(Boss_Dare.instance.Combat_Hero_Defend(25, Enum_HarmType.物理));
            small.Add(Boss_Dare.instance.Combat_Hero_Defend(5, Enum_HarmType.物理));
            magic.Add(Boss_Dare.instance.Combat_Hero_Defend(25, Enum_HarmType.魔法));
        }
        // Enumerable.Range(10, 16) is 10 through 25, so a physical 25 against defence 1 may lose
        // up to 15.
        Assert.Equal(Enumerable.Range(10, 16).Select(n => (long)n).ToHashSet(), physical);
        // A physical 5 spans 1 to 5 and never drops to 0, which is the floor of one.
        Assert.Equal(new HashSet<long> { 1, 2, 3, 4, 5 }, small);
        // Magic damage passes defence unchanged.
        Assert.Equal(new HashSet<long> { 25 }, magic);
    }

    [Fact]
    public void HeroSkills()
    {
        Play.Start(("bossBG_key", "幽灵"), ("hero_Blood", 100), ("hero_Speed", 1),
            ("skill_JiChu_TiZhiXunLian", 1), ("skill_JiChu_LiLiangXunLian", 1), ("skill_JiChu_NaiLiXunLian", 1),
            ("skill_JiChu_MinJieXunLian", 1), ("skill_KuangBa_ZhanJi", 1), ("skill_KuangBa_ShiXueYiJi", 1),
            ("skill_AnYing_JiSu", 1), ("skill_YuanSu_HuoQiuShu", 1), ("skill_ShengZhe_HuiChunShu", 1));
        Play.RunTo(0.1);
        // The shown values include the skill bonuses: a saved blood of 100 shows as 10,001 and a
        // saved speed of 1 shows as 4.
        Assert.Equal("10,001/10,001", Play.Text(Hero + "Blood/Number"));
        Assert.Equal("11", Play.Text(Hero + "Attack/Number"));
        Assert.Equal("1", Play.Text(Hero + "Defend/Number"));
        Assert.Equal("4", Play.Text(Hero + "Speed/Number"));
        Play.RunTo(2.1);
        // By 2.1 seconds the hero has lost 500 blood, 10,001 - 9,501.
        Assert.Equal("9,501/10,001", Play.Text(Hero + "Blood/Number"));
        // Separators are removed before parsing, and the ghost boss starts from 1,000 blood (see
        // BossList), so this checks that it took damage.
        Assert.True(long.Parse(Play.Text("Canvas/BossBG/Boss/Blood/Number").Replace(",", "")) < 1000);
        Play.RunTo(5.1);
        Assert.Equal("2", Play.Text(Hero + "Speed/Number"));
        string[] shown = Play.harms.Where(h => Green(h.color)).Select(h => h.text).ToArray();
        // Superset only needs each listed green text to appear at least once; other green texts
        // may also appear.
        Assert.Superset(new HashSet<string> { "疾速", "斩击", "嗜血一击", "火球术", "回春术", "+5" }, shown.ToHashSet());
    }

    [Theory]
    [InlineData("史莱姆", "滑溜溜", "")]
    [InlineData("幽灵", "飘忽不定", "")]
    [InlineData("哥布林", "格挡", "狼牙棒")]
    [InlineData("小恶魔", "飞行 魔肤", "")]
    [InlineData("狼猿", "结合体", "")]
    [InlineData("食人魔", "腐液 魔肤", "吞噬")]
    [InlineData("树怪", "枯木逢春 缠绕 惧魔", "开枝散叶")]
    public void BossTraits(string boss, string certain, string possible)
    {
        // Huge blood and speed keep the hero alive and striking for almost six seconds, so traits
        // that trigger on chance have room to show.
        Play.Start(("bossBG_key", boss), ("hero_Blood", 1000000), ("hero_Speed", 100000), ("skill_YuanSu_HuoQiuShu", 1));
        Play.RunTo(5.9);
        // Only red texts that are not signed numbers, meaning trait names.
        HashSet<string> shown = Play.harms.Where(h => Red(h.color) && !Number(h.text)).Select(h => h.text).ToHashSet();
        string[] expected = certain.Split(' ');
        // Every certain trait must show, and nothing outside certain plus possible may show. An
        // empty possible column splits into one empty string, which only adds the empty text to
        // the allowed set.
        Assert.Superset(expected.ToHashSet(), shown);
        Assert.Subset(expected.Concat(possible.Split(' ')).ToHashSet(), shown);
    }

    [Fact]
    public void BossTraits_ChangeTheHitsTheyTake()
    {
        Play.Start(("bossBG_key", "树怪"), ("hero_Blood", 1000000));
        Play.RunTo(0.1);
        // Worked numbers for the tree boss: physical 200000 comes in as 80000, and magic 1000 goes
        // up to 1100.
        Assert.Equal(80000, Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(200000, Enum_HarmType.物理));
        Assert.Equal(1100, Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(1000, Enum_HarmType.魔法));
        // BossSelect swaps the boss that these damage calls read, without running a frame.
        Boss_Dare.instance.BossSelect(GameNumberManage.instance.boss_ShiRenMo);
        Assert.Equal(500, Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(1000, Enum_HarmType.魔法));
        Boss_Dare.instance.BossSelect(GameNumberManage.instance.boss_XiaoEMo);
        // Subset allows a 50-try sample that holds only one of 700 or 0.
        Assert.Subset(new HashSet<long> { 700, 0 }, Enumerable.Range(0, 50).Select(_ => Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(1000, Enum_HarmType.魔法)).ToHashSet());
        Boss_Dare.instance.BossSelect(GameNumberManage.instance.boss_GeBuLin);
        HashSet<long> blows = Enumerable.Range(0, 100).Select(_ => Combat_HeroAndBoss.instance.Skill_Boss_GeBuLin_LangYaBang(1000)).ToHashSet();
        // Over 100 tries, both the plain 1000 and the boosted 1500 must appear.
        Assert.Equal(new HashSet<long> { 1000, 1500 }, blows);
        HashSet<long> blocked = Enumerable.Range(0, 100).Select(_ => Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(800, Enum_HarmType.物理)).ToHashSet();
        // A physical 800 either passes whole or is blocked down to 1.
        Assert.Equal(new HashSet<long> { 800, 1 }, blocked);
        Boss_Dare.instance.BossSelect(GameNumberManage.instance.boss_ShiLaiMu);
        Assert.Equal(1000, Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(1000, Enum_HarmType.魔法));
        // One more frame after the direct swaps, so RunTo can assert that no errors were logged.
        Play.RunTo(0.2);
    }

    [Fact]
    public void Tree_BindingHoldsTheHerosAttacks()
    {
        Play.Start(("bossBG_key", "树怪"), ("hero_Blood", 1000000), ("hero_Speed", 1000));
        Play.RunTo(2.1);
        Assert.True(Play.Harm("缠绕"));
        // By 2.1 the hero has landed exactly two hits, and at 5.9 the count is still two, so no
        // further hits get through once the hero is bound.
        Assert.Equal(2, Play.harms.Count(h => White(h.color) && h.text.StartsWith("-")));
        Play.RunTo(5.9);
        Assert.Equal(2, Play.harms.Count(h => White(h.color) && h.text.StartsWith("-")));
    }

    [Fact]
    public void Tree_KillGivesItsRelicAndKeepsTheKillTime()
    {
        Play.Start(("bossBG_key", "树怪"), ("hero_Blood", 1000000), ("hero_Attack", 100000), ("hero_Speed", 100000));
        Play.RunTo(2.0);
        Assert.True(Play.Harm("开枝散叶"));
        // Single also fails if more than one kill hint appeared, so exactly one kill is expected
        // by 2.0.
        string hint = Play.popups.Single(p => p.StartsWith("树怪已死亡"));
        long time = Play.Saved("boss_ShuGuai");
        Assert.Contains("击杀耗时<color=red>" + time + "</color>秒", hint);
        Assert.Equal(time.ToString(), Play.Text(Rows + "BossContent/In/boss_ShuGuai/Time/Number"));
        Assert.Equal(1, Play.Saved("equip_MuYuanLingLu"));
        Assert.Equal("1", Play.Text(Rows + "EquipContent/In/equip_MuYuanLingLu/Rank/Number"));
    }

    [Fact]
    public void GearBonuses()
    {
        Play.Start(("gear_WuQi_Property", 50), ("gear_TouKui_Property", 50), ("gear_HuJia_Property", 50),
            ("gear_ZhanXue_Property", 50), ("hero_Defend", 2));
        Play.RunTo(0.1);
        Assert.Equal("15", Play.Text(Hero + "Attack/Number"));
        // Worked numbers: each gear level 50 adds half, so blood 100 becomes 150 and the default
        // speed 300 becomes 450.
        Assert.Equal("150/150", Play.Text(Hero + "Blood/Number"));
        Assert.Equal("45", Play.Text(Hero + "Defend/Number"));
        Assert.Equal("450", Play.Text(Hero + "Speed/Number"));
        // Each gear bonus shows its own floating text.
        Assert.True(Play.Harm("武器属性加成") && Play.Harm("头盔属性加成") && Play.Harm("护甲属性加成") && Play.Harm("战靴属性加成"));
    }

    [Fact]
    public void RelicEffects()
    {
        Play.Start(("bossBG_key", "狼猿"), ("hero_Blood", 10000), ("equip_NingYe", 1), ("equip_ShangRenJinBi", 100),
            ("equip_HuangJinMaTiTie", 1), ("equip_MoShi", 1), ("equip_MuYuanLingLu", 1));
        Play.RunTo(0.1);
        // The wolf boss's shown blood already includes the effect of these relics.
        Assert.Equal("199,930", Play.Text("Canvas/BossBG/Boss/Blood/Number"));
        Assert.Equal("400", Play.Text(Hero + "Speed/Number"));
        Play.RunTo(0.5);
        Assert.True(Play.Harm("凝液"));
        Assert.Equal("1,000,000/1,000,000", Play.Text(Hero + "Blood/Number"));
        Play.RunTo(2.7);
        Assert.True(Play.Harm("商人金币") && Play.Harm("黄金马蹄铁") && Play.Harm("木源灵露") && Play.Harm("+10") && Play.Harm("魔蚀"));
    }

    [Fact]
    public void Relics_BlockDodgeAndReduceHits()
    {
        Play.Start(("bossBG_key", "幽灵"), ("equip_NingYe", 400), ("equip_YouLingZhiLian", 1), ("equip_JingLingDuanDi", 1));
        Play.RunTo(0.1);
        Combat_Equip_Effect.instance.Combat_HeroDefend(1000, Enum_HarmType.魔法);
        // The first two physical hits come back as 0 or 1.
        Assert.InRange(Combat_Equip_Effect.instance.Combat_HeroDefend(1000, Enum_HarmType.物理), 0, 1);
        Assert.InRange(Combat_Equip_Effect.instance.Combat_HeroDefend(1000, Enum_HarmType.物理), 0, 1);
        HashSet<long> hits = Enumerable.Range(0, 2000).Select(_ => Combat_Equip_Effect.instance.Combat_HeroDefend(1000, Enum_HarmType.物理)).ToHashSet();
        // Over 2000 hits, exactly these four outcomes appear, and each of them at least once.
        Assert.Equal(new HashSet<long> { 0, 1, 998, 1000 }, hits);
    }
}
