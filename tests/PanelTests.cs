/*
 * Clicks through the menus as a player would, using Play.Click, which fails when nothing at a path
 * takes the click, and checks labels, pop-up texts and saved values. Some tests change saved
 * values or crystals directly through XMLManage or Resour_Crystal between clicks, which reaches
 * edge cases such as empty points or a short purse without playing up to them. Timing rules, such
 * as a second click within a window or a boss change waiting for the next fight, are checked by
 * stepping game time with RunTo between clicks. The ad tests set the fill flag on
 * WindRewardVideoAdvertisement.Instance() before Start, and that flag decides whether a video
 * plays.
 */
using UnityEngine;
using UnityEngine.UI;
using Wind.Advertisements;
using Xunit;

public class PanelTests
{
    /// <summary>
    /// Path prefixes joined with child names; a wrong segment makes Find return null and the test
    /// fail.
    /// </summary>
    const string Grow = "Canvas/MenuContent/HeroContent/Grow/";
    const string Skills = "Canvas/MenuContent/SkillContent/Skill_YeMian/";
    const string Gear = "Canvas/MenuContent/GearContent/In/gear_WuQi_Property/";

    [Fact]
    public void BossList()
    {
        Play.Start();
        Play.RunTo(0.1);
        Play.Click("Canvas/Menu/Menu_Boss");
        Assert.Equal("1,000", Play.Text("Canvas/MenuContent/BossContent/In/boss_YouLing/Property/Blood/Number"));
        // A boss that has never been killed shows a placeholder in place of a kill time.
        Assert.Equal("无", Play.Text("Canvas/MenuContent/BossContent/In/boss_YouLing/Time/Number"));
        Play.Click("Canvas/MenuContent/BossContent/In/boss_YouLing/Name");
        Assert.True(Play.Popup("【幽灵】无形的幽灵"));
        // With no fight won yet, Dare switches the shown boss and the saved key at once.
        Play.Click("Canvas/MenuContent/BossContent/In/boss_YouLing/Dare");
        Assert.Equal("幽灵", Play.Text("Canvas/BossBG/Boss"));
        Assert.Equal("1,000", Play.Text("Canvas/BossBG/Boss/Blood/Number"));
        Assert.Equal("幽灵", PlayerPrefs.GetString("bossBG_key"));
        // BossName is read after a frame, which gives the combat boss time to follow the
        // selection.
        Play.RunTo(0.2);
        Assert.Equal(Enum_BossName.幽灵, Boss_Dare.instance.boss_Combat.BossName);
    }

    [Fact]
    public void BossList_ChoiceWaitsForTheNextFightAfterAKill()
    {
        Play.Start(("hero_Attack", 100), ("hero_Speed", 10000));
        Play.RunTo(1.0);
        Play.Click("Canvas/Menu/Menu_Boss");
        Play.Click("Canvas/MenuContent/BossContent/In/boss_YouLing/Dare");
        // After a kill, a new choice is saved at once, but the shown boss keeps fighting until the
        // next fight starts, which has happened by 3.3.
        Assert.Equal("史莱姆", Play.Text("Canvas/BossBG/Boss"));
        Assert.Equal("幽灵", PlayerPrefs.GetString("bossBG_key"));
        Play.RunTo(3.3);
        Assert.Equal("幽灵", Play.Text("Canvas/BossBG/Boss"));
    }

    [Fact]
    public void HeroGrowth()
    {
        Play.Start(("hero_Grow", 57), ("hero_Rank", 10), ("resource_crystal_num", 150));
        Play.RunTo(0.1);
        // Worked numbers: one click spends 5 points for 5 blood, 57 → 52 and 1 → 6, and the new
        // value is saved at once.
        Play.Click(Grow + "Info/Blood/Add");
        Assert.Equal("6", Play.Text(Grow + "Info/Blood/Number"));
        Assert.Equal("52", Play.Text(Grow + "Count/Number"));
        Assert.Equal(6, Play.Saved("hero_Blood"));
        Play.Click(Grow + "Info/Speed/Add");
        // Speed moves 300 → 305 the same way, leaving 47 points.
        Assert.Equal("305", Play.Text(Grow + "Info/Speed/Number"));
        // The first Wash click only shows the confirmation hint; the second click does the reset.
        Play.Click(Grow + "Wash");
        Assert.True(Play.Popup("再次点击可消耗水晶洗点"));
        Play.Click(Grow + "Wash");
        // After the reset the count reads 36, which matches four points for each of the nine
        // levels above the first at rank 10. Blood and speed go back to 1 and 300, and all 150
        // crystals are spent.
        Assert.Equal("36", Play.Text(Grow + "Count/Number"));
        Assert.Equal("1", Play.Text(Grow + "Info/Blood/Number"));
        Assert.Equal("300", Play.Text(Grow + "Info/Speed/Number"));
        Assert.Equal("0", Play.Text("Canvas/Crystal/Number"));
        Play.Click("Canvas/MenuContent/HeroContent/Property/Name");
        Assert.True(Play.Popup("【等级】英雄的等级"));
        Play.Click(Grow + "Name");
        Assert.True(Play.Popup("【成长点】英雄每升一级可获得4点成长点"));
    }

    [Fact]
    public void HeroGrowth_PointsBelowTwentyAndTheSpeedCap()
    {
        Play.Start(("hero_Grow", 3), ("hero_Speed", 9998));
        Play.RunTo(0.1);
        Play.Click(Grow + "Info/Attack/Add");
        // With fewer than twenty points, one click spends a single point: 3 → 2.
        Assert.Equal("2", Play.Text(Grow + "Info/Attack/Number"));
        Assert.Equal("2", Play.Text(Grow + "Count/Number"));
        // Writes 57 points in the letter code directly, without clicking up to it.
        XMLManage.instance.DataSave("hero_Grow", XMLManage.instance.DataDispose(57));
        Play.Click(Grow + "Info/Speed/Add");
        // Worked numbers: 9998 goes up to the 10,000 cap and spends only 2 points, 57 → 55.
        Assert.Equal("10,000", Play.Text(Grow + "Info/Speed/Number"));
        Assert.Equal(55, Play.Saved("hero_Grow"));
        // Clearing popups first makes sure the cap hint comes from this click.
        Play.popups.Clear();
        Play.Click(Grow + "Info/Speed/Add");
        Assert.True(Play.Popup("敏捷已达上限"));
        Assert.Equal(55, Play.Saved("hero_Grow"));
        // With zero points the click shows a shortage hint and defence stays at 0.
        XMLManage.instance.DataSave("hero_Grow", XMLManage.instance.DataDispose(0));
        Play.Click(Grow + "Info/Defend/Add");
        Assert.True(Play.Popup("成长点不足"));
        Assert.Equal("0", Play.Text(Grow + "Info/Defend/Number"));
    }

    [Fact]
    public void HeroGrowth_ResetNeedsCrystalsAndASecondClickWithinOneAndAHalfSeconds()
    {
        // 149 crystals is one short of the 150 the reset costs in HeroGrowth.
        Play.Start(("hero_Rank", 10), ("hero_Grow", 0), ("resource_crystal_num", 149));
        Play.RunTo(0.1);
        Play.Click(Grow + "Wash");
        Assert.True(Play.Popup("水晶不足"));
        // Reaching 150 lets the click through to the confirmation hint.
        Resour_Crystal.instance.DataAdd(1);
        Play.Click(Grow + "Wash");
        // 1.7 seconds puts the hint from this click past the 1.5-second window, so the next click
        // starts over with a new hint and no charge.
        Play.RunTo(1.7);
        Play.popups.Clear();
        Play.Click(Grow + "Wash");
        Assert.True(Play.Popup("再次点击可消耗水晶洗点"));
        Assert.Equal(150, Play.Saved("resource_crystal_num"));
        // A second click inside the window spends all 150 crystals and resets the points to 36.
        Play.Click(Grow + "Wash");
        Assert.Equal(0, Play.Saved("resource_crystal_num"));
        Assert.Equal(36, Play.Saved("hero_Grow"));
    }

    [Fact]
    public void SkillUpgrade()
    {
        Play.Start(("resource_crystal_num", 100));
        Play.RunTo(0.1);
        Play.Click("Canvas/Menu/Menu_Skill");
        Play.Click(Skills + "Skill_JiChu/In/skill_JiChu_TiZhiXunLian/Upgrade");
        Assert.Equal("1", Play.Text(Skills + "Skill_JiChu/In/skill_JiChu_TiZhiXunLian/Rank/Number"));
        // The first level of this skill costs 6 crystals, 100 → 94.
        Assert.Equal("94", Play.Text("Canvas/Crystal/Number"));
        Assert.Equal(1, Play.Saved("skill_JiChu_TiZhiXunLian"));
        Play.Click(Skills + "Skill_JiChu/In/skill_JiChu_TiZhiXunLian/Name");
        Assert.True(Play.Popup("【体质训练】训练自身体质"));
    }

    [Fact]
    public void SkillUpgrade_BuysATenthOfTheCrystalsAboveTwentyTimesTheCostAndNothingWhenShort()
    {
        Play.Start(("resource_crystal_num", 5000));
        Play.RunTo(0.1);
        Play.Click("Canvas/Menu/Menu_Skill");
        Play.Click("Canvas/MenuContent/SkillContent/Skill_ZhongLei/Skill_KuangBa");
        Play.Click(Skills + "Skill_KuangBa/In/skill_KuangBa_ZhanJi/Upgrade");
        // Worked numbers: one click with 5000 crystals spends a tenth, 500, and the skill reaches
        // rank 5.
        Assert.Equal("5", Play.Text(Skills + "Skill_KuangBa/In/skill_KuangBa_ZhanJi/Rank/Number"));
        Assert.Equal(4500, Play.Saved("resource_crystal_num"));
        // Leaves 50 crystals, which is too few for the next level, so the rank and the shown count
        // both stay put.
        Resour_Crystal.instance.DataMinus(4450);
        Play.Click(Skills + "Skill_KuangBa/In/skill_KuangBa_ZhanJi/Upgrade");
        Assert.True(Play.Popup("水晶不足"));
        Assert.Equal(5, Play.Saved("skill_KuangBa_ZhanJi"));
        Assert.Equal("50", Play.Text("Canvas/Crystal/Number"));
    }

    [Fact]
    public void GearForge()
    {
        Play.Start(("resource_crystal_num", 1000));
        Play.RunTo(0.1);
        Play.Click("Canvas/Menu/Menu_Gear");
        Play.Click(Gear + "Forge_Gold");
        // At level 0 the forge costs all 1000 crystals, and this one succeeds.
        Assert.True(Play.Popup("强化锻造成功"));
        Assert.Equal("英雄的攻击力提升1%", Play.Text(Gear + "Property/Info"));
        Assert.Equal(1, Play.Saved("gear_WuQi_Property"));
        Assert.Equal("0", Play.Text("Canvas/Crystal/Number"));
        // The crystal forge only shows a not-yet-open notice.
        Play.Click(Gear + "Forge_Crystal");
        Assert.True(Play.Popup("暂未开放，敬请期待"));
        Play.Click(Gear + "Name");
        Assert.True(Play.Popup("【武器】攻击的利器"));
    }

    [Fact]
    public void GearForge_CostGrowsWithTheLevelAFailureStillSpendsAndOneHundredIsTheCap()
    {
        Play.Start(("resource_crystal_num", 3000), ("gear_HuJia_Property", 3), ("gear_TouKui_Property", 99), ("gear_ZhanXue_Property", 100));
        Play.RunTo(0.1);
        Play.Click("Canvas/Menu/Menu_Gear");
        Play.Click("Canvas/MenuContent/GearContent/In/gear_HuJia_Property/Forge_Gold");
        // Worked numbers: forging from level 3 spends exactly 3000.
        Assert.Equal(4, Play.Saved("gear_HuJia_Property"));
        Assert.Equal(0, Play.Saved("resource_crystal_num"));
        Play.Click("Canvas/MenuContent/GearContent/In/gear_TouKui_Property/Forge_Gold");
        // With the purse now at 0, the forge from level 99 is refused.
        Assert.True(Play.Popup("水晶不足"));
        Resour_Crystal.instance.DataAdd(99000);
        // With 99000 crystals the forge spends it all; the level then either stays at 99 with a
        // failure hint or reaches 100 with a success hint, and the assert accepts both.
        Play.Click("Canvas/MenuContent/GearContent/In/gear_TouKui_Property/Forge_Gold");
        Assert.Equal(0, Play.Saved("resource_crystal_num"));
        Assert.True(Play.Saved("gear_TouKui_Property") == 99 ? Play.Popup("强化锻造失败") : Play.Popup("强化锻造成功"));
        Resour_Crystal.instance.DataAdd(100000);
        Play.Click("Canvas/MenuContent/GearContent/In/gear_ZhanXue_Property/Forge_Gold");
        // At level 100 the forge is refused, and none of the 100000 crystals are spent.
        Assert.True(Play.Popup("装备属性已达上限"));
        Assert.Equal(100000, Play.Saved("resource_crystal_num"));
        Assert.Equal(100, Play.Saved("gear_ZhanXue_Property"));
    }

    [Fact]
    public void RelicRows()
    {
        Play.Start(("hero_Attack", 100), ("hero_Speed", 10000));
        Play.RunTo(0.1);
        Play.Click("Canvas/Menu/Menu_Equip");
        Assert.Equal("根据圣物等级抵抗一定次数的物理伤害", Play.Text("Canvas/MenuContent/EquipContent/In/equip_NingYe/Info"));
        Play.Click("Canvas/MenuContent/EquipContent/In/equip_NingYe/Name");
        Assert.True(Play.Popup("【凝液】从史莱姆身上掉落的凝液"));
        // The row reads 0 before the first kill and 1 once the kill has landed by 0.2.
        Assert.Equal("0", Play.Text("Canvas/MenuContent/EquipContent/In/equip_NingYe/Rank/Number"));
        Play.RunTo(0.2);
        Assert.Equal("1", Play.Text("Canvas/MenuContent/EquipContent/In/equip_NingYe/Rank/Number"));
    }

    [Fact]
    public void Crystals()
    {
        Play.Start(("resource_crystal_num", 1234));
        Play.RunTo(0.1);
        Assert.Equal("1,234", Play.Text("Canvas/Crystal/Number"));
        Play.Click("Canvas/Crystal/Name");
        Assert.True(Play.Popup("【水晶】珍稀资源"));
        Play.Click("Canvas/Menu/Menu_Gear");
        Play.Click(Gear + "Forge_Gold");
        Play.Click(Gear + "Forge_Gold");
        Assert.True(Play.Popup("水晶不足"));
        // The first forge takes 1000 of 1234, so the second is refused with 234 left.
        Assert.Equal("234", Play.Text("Canvas/Crystal/Number"));
        Assert.Equal(234, Play.Saved("resource_crystal_num"));
    }

    [Fact]
    public void BraveGuard()
    {
        // Set before Start so the first ad click plays a video.
        WindRewardVideoAdvertisement.Instance().fill = true;
        Play.Start(("resource_vip_num", 100), ("bossBG_key", "食人魔"));
        Play.RunTo(0.1);
        Assert.Equal("100", Play.Text("Canvas/Vip/Number"));
        Play.RunTo(1.1);
        // Guard time counts down one per second: 100 at 0.1, 99 at 1.1.
        Assert.Equal("99", Play.Text("Canvas/Vip/Number"));
        Play.Click("Canvas/Vip/Name");
        Assert.True(Play.Popup("【勇者守护】"));
        Play.Click("Canvas/UI_Detail_Vip(Clone)/Background/Ads_BoFang");
        // Worked numbers: a played ad adds 2700 seconds, 99 + 2700 = 2,799.
        Assert.Equal("2,799", Play.Text("Canvas/Vip/Number"));
        // At 2.3 the hint is up and the ogre is still shown; by 2.4 the hint is gone and the first
        // boss is back.
        Play.RunTo(2.3);
        Assert.NotNull(Play.Find("Canvas/BossBG/UI_Hint(Clone)"));
        Assert.Equal("食人魔", Play.Text("Canvas/BossBG/Boss"));
        Play.RunTo(2.4);
        Assert.Null(Play.Find("Canvas/BossBG/UI_Hint(Clone)"));
        Assert.Equal("史莱姆", Play.Text("Canvas/BossBG/Boss"));
    }

    [Fact]
    public void BraveGuard_AdsAddTimeOnlyWhenPlayedAndBelowEightyThousandSeconds()
    {
        WindRewardVideoAdvertisement.Instance().fill = false;
        Play.Start(("resource_vip_num", 80001));
        Play.RunTo(2.1);
        Play.Click("Canvas/Vip/Name");
        Play.Click("Canvas/UI_Detail_Vip(Clone)/Background/Ads_BoFang");
        // With no fill nothing is added, and two seconds of countdown take 80001 to 79,999.
        Assert.Equal("79,999", Play.Text("Canvas/Vip/Number"));
        // Clicking the detail itself closes it, so the next Name click opens a new one.
        Play.Click("Canvas/UI_Detail_Vip(Clone)");
        WindRewardVideoAdvertisement.Instance().fill = true;
        Play.Click("Canvas/Vip/Name");
        Play.Click("Canvas/UI_Detail_Vip(Clone)/Background/Ads_BoFang");
        // Worked numbers: below 80000 a played ad adds 2700, 79999 + 2700 = 82699.
        Assert.Equal(82699, Play.Saved("resource_vip_num"));
        Play.Click("Canvas/UI_Detail_Vip(Clone)/Background/Ads_BoFang");
        // Above 80000 a further play adds nothing.
        Assert.Equal(82699, Play.Saved("resource_vip_num"));
    }

    [Fact]
    public void DamageNumberToggle()
    {
        string save = Play.Start(("bossBG_key", "幽灵"), ("hero_Speed", 10000));
        Play.RunTo(0.5);
        Assert.NotEmpty(Play.harms);
        Play.Click("Canvas/ShowHarm");
        // Turning the toggle off saves "False" under its key, and later hits show no numbers.
        Assert.Equal("False", PlayerPrefs.GetString("Combat_Show_Harm_Off"));
        Play.harms.Clear();
        Play.RunTo(1.5);
        Assert.Empty(Play.harms);
        // Restarting on the same folder reads the saved choice back, so the toggle starts off and
        // still no numbers appear.
        Play.Start(save);
        Assert.False(Play.Find("Canvas/ShowHarm").GetComponent<Toggle>().isOn);
        Play.RunTo(1.0);
        Assert.Empty(Play.harms);
    }
}
