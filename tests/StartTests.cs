/*
 * Covers the first moments of a new or returning save: default stats and list layouts, menu and
 * tab switching, offline earnings from the saved last time, timed checks that end the game, the
 * intro story, the back-key quit and the letter code for saved numbers. Each test starts through
 * Play. Some restart on the same folder or pause the player loop to simulate a return. Checks on
 * when the game quit read PlayerLoop.quit and PlayerLoop.time, and they rely on Play.RunTo
 * stopping at the frame where the game quits.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void Start()
    {
        string save = Play.Start();
        Play.RunTo(0.1);
        Assert.Equal("1", Play.Text("Canvas/MenuContent/HeroContent/Property/Info/Rank/Number"));
        Assert.Equal("0/100", Play.Text("Canvas/MenuContent/HeroContent/Property/Info/Exp/Number"));
        Assert.Equal("100/100", Play.Text("Canvas/MenuContent/HeroContent/Property/Info/Blood/Number"));
        Assert.Equal("300", Play.Text("Canvas/MenuContent/HeroContent/Property/Info/Speed/Number"));
        // Speed shows 300 both in the property panel and in the growth panel when no skills or
        // gear are in play.
        Assert.Equal("300", Play.Text("Canvas/MenuContent/HeroContent/Grow/Info/Speed/Number"));
        Transform content = GameObject.Find("Canvas/MenuContent").transform;
        (string list, int rows)[] lists = { ("SkillContent/Skill_YeMian/Skill_JiChu/In", 4), ("SkillContent/Skill_YeMian/Skill_KuangBa/In", 2),
            ("SkillContent/Skill_YeMian/Skill_AnYing/In", 1), ("BossContent/In", 7), ("GearContent/In", 4), ("EquipContent/In", 7) };
        foreach ((string list, int rows) in lists)
        {
            RectTransform rect = content.Find(list).GetComponent<RectTransform>();
            Assert.Equal(rows, rect.childCount);
            // Each list is sized at 222.5 per row, so the seven boss rows give 1557.5.
            Assert.Equal(rows * 222.5f, rect.sizeDelta.y);
        }
        Assert.Equal("史莱姆", content.Find("BossContent/In/boss_ShiLaiMu/Name").GetComponent<UnityEngine.UI.Text>().text);
        // On start only the hero page and the first skill tab are open.
        Assert.True(content.Find("HeroContent").gameObject.activeSelf);
        Assert.False(content.Find("BossContent").gameObject.activeSelf);
        Assert.True(content.Find("SkillContent/Skill_YeMian/Skill_JiChu").gameObject.activeSelf);
        Assert.False(content.Find("SkillContent/Skill_YeMian/Skill_KuangBa").gameObject.activeSelf);
        Assert.Equal("史莱姆", Play.Text("Canvas/BossBG/Boss"));
        Assert.Equal("100", Play.Text("Canvas/BossBG/Boss/Blood/Number"));
        Assert.True(Boss_Dare.instance.bool_boss_switch);
        Assert.Equal("史莱姆", PlayerPrefs.GetString("bossBG_key"));
        // Saves go to PlayerPrefs.txt in the test's folder, which shows that the first frame wrote
        // the rank.
        Assert.Contains("hero_Rank=", System.IO.File.ReadAllText(System.IO.Path.Combine(save, "PlayerPrefs.txt")));
    }

    [Fact]
    public void Menu()
    {
        Play.Start();
        Play.RunTo(0.1);
        string[] pages = { "HeroContent", "BossContent", "SkillContent", "EquipContent", "GearContent" };
        string[] buttons = { "Menu_Hero", "Menu_Boss", "Menu_Skill", "Menu_Equip", "Menu_Gear" };
        for (int i = 0; i < pages.Length; i++)
        {
            Play.Click("Canvas/Menu/" + buttons[i]);
            // Where keeps the array order, so matching a one-item array means exactly this page is
            // active.
            Assert.Equal(new[] { pages[i] }, pages.Where(p => Play.Find("Canvas/MenuContent/" + p).gameObject.activeSelf));
        }
        Play.Click("Canvas/Menu/Menu_Skill");
        string[] tabs = { "Skill_JiChu", "Skill_KuangBa", "Skill_AnYing", "Skill_YuanSu", "Skill_ShengZhe" };
        // Tabs are clicked from last to first, so the first click moves away from the default
        // first tab.
        foreach (string tab in tabs.Reverse())
        {
            Play.Click("Canvas/MenuContent/SkillContent/Skill_ZhongLei/" + tab);
            Assert.Equal(new[] { tab }, tabs.Where(t => Play.Find("Canvas/MenuContent/SkillContent/Skill_YeMian/" + t).gameObject.activeSelf));
        }
    }

    [Fact]
    public void OfflineEarnings()
    {
        Play.Start(("Last_Time_", DateTime.Now.AddSeconds(-1000).ToString()), ("boss_ShiLaiMu", 7));
        Play.RunTo(0.2);
        // Worked numbers: 1000 seconds offline with a best kill time of 7 give 1,500 exp, 60
        // crystals and 60 relics, enough to lift the rank to 6.
        Assert.True(Play.Popup("获得经验<color=red>1,500</color>\n获得水晶<color=red>60</color>\n获得圣物<color=red>60</color>"));
        Assert.Equal("6", Play.Text("Canvas/MenuContent/HeroContent/Property/Info/Rank/Number"));
        Assert.Equal("60", Play.Text("Canvas/Crystal/Number"));
        Assert.Equal("60", Play.Text("Canvas/MenuContent/EquipContent/In/equip_NingYe/Rank/Number"));
        Play.Start();
        Play.RunTo(0.2);
        // A fresh save shows only the fight introduction. Substring(0, 14) throws if any popup is
        // shorter than 14 characters.
        Assert.Equal(new[] { "【战斗】游戏将会自动进行战斗" }, Play.popups.Select(p => p.Substring(0, 14)));
    }

    /// <summary>
    /// Rows: without guard time, 50000 offline seconds are capped at 10,000; with guard seconds the
    /// cap reads 40,000 and the relics come to 4444; a best time of 0 gives no relics.
    /// </summary>
    [Theory]
    [InlineData(50000, 0, 7, "10,000", 600)]
    [InlineData(50000, 100000, 7, "40,000", 4444)]
    [InlineData(50000, 0, 0, "10,000", 0)]
    public void OfflineEarnings_CapsSharesAndRounds(int offline, int guard, int bestTime, string shown, long relics)
    {
        Play.Start(("Last_Time_", DateTime.Now.AddSeconds(-offline).ToString()), ("boss_ShiLaiMu", bestTime), ("resource_vip_num", guard));
        Play.RunTo(0.2);
        Assert.True(Play.Popup("您已离线<color=red>" + shown + "</color>秒"));
        // N0 adds separators, so 4444 is expected as 4,444.
        Assert.True(Play.Popup("获得圣物<color=red>" + relics.ToString("N0") + "</color>"));
        Assert.Equal(relics, Play.Saved("equip_NingYe"));
    }

    [Fact]
    public void OfflineEarnings_OnResume()
    {
        Play.Start();
        Play.RunTo(1.0);
        // Values written while paused are read when the game resumes, which pays out the earnings
        // without a restart.
        PlayerLoop.Pause(true);
        XMLManage.instance.DataSave("Last_Time_", DateTime.Now.AddSeconds(-1000).ToString());
        XMLManage.instance.DataSave("boss_ShiLaiMu", XMLManage.instance.DataDispose(7));
        PlayerLoop.Pause(false);
        Play.RunTo(1.2);
        Assert.True(Play.Popup("获得圣物<color=red>60</color>"));
        Assert.Equal(60, Play.Saved("equip_NingYe"));
    }

    [Fact]
    public void ClockAndVersionChecks()
    {
        Play.Start();
        Play.RunTo(2.9);
        Assert.False(Play.Popup("检测到版本过旧"));
        Play.RunTo(3.1);
        // The old-version hint appears between 2.9 and 3.1.
        Assert.True(Play.Popup("检测到版本过旧，即将闪退"));
        Play.RunTo(5.9);
        Assert.False(PlayerLoop.quit);
        Play.RunTo(6.1);
        Assert.True(PlayerLoop.quit);
        // The game quits about three seconds after the hint, and RunTo stops in the frame where it
        // quits, so the time stays within 6.0 to 6.03.
        Assert.InRange(PlayerLoop.time, 6.0, 6.03);
    }

    [Fact]
    public void ClockMovedBackShowsTheMessageAndQuits()
    {
        // A saved last time one day in the future shows the data-modified hint, and the game quits
        // at about 3.1.
        Play.Start(("Last_Time_", DateTime.Now.AddDays(1).ToString()));
        Play.RunTo(0.2);
        Assert.True(Play.Popup("检测到数据被修改，即将闪退"));
        Play.RunTo(4);
        Assert.True(PlayerLoop.quit);
        Assert.InRange(PlayerLoop.time, 3.1, 3.13);
    }

    [Fact]
    public void StoryIntro()
    {
        Play.Start();
        Play.RunTo(1.0);
        Assert.Null(Play.Find("Canvas/UI_Plot(Clone)"));
        Play.RunTo(2.0);
        Text story = Play.Find("Canvas/UI_Plot(Clone)/Info").GetComponent<Text>();
        string typed = story.text;
        // Assert.StartsWith takes the expected prefix first, so this checks that the text typed so
        // far is the start of the story line.
        Assert.StartsWith(typed, "传说中，魔物大陆中的魔物不断的侵袭着人类大陆");
        Play.RunTo(3.0);
        Assert.StartsWith(typed, story.text);
        // Between 2.0 and 3.0 the story grows by 12 or 13 characters, and what was typed earlier
        // stays in place.
        Assert.InRange(story.text.Length - typed.Length, 12, 13);
    }

    [Fact]
    public void QuitWithTwoBackPresses()
    {
        Play.Start();
        Play.RunTo(0.5);
        // The first press only shows a reminder; a second press within the window quits.
        PlayerLoop.Press(KeyCode.Escape);
        Play.RunTo(0.6);
        Assert.True(Play.Popup("再按一次返回键可退出游戏"));
        Assert.False(PlayerLoop.quit);
        PlayerLoop.Press(KeyCode.Escape);
        Play.RunTo(2.0);
        Assert.True(PlayerLoop.quit);
    }

    [Fact]
    public void Quit_APressAfterOneAndAHalfSecondsOnlyRemindsAgain()
    {
        Play.Start();
        // The first press comes at time 0 and the second at 2.0, outside the 1.5-second window, so
        // the second press only reminds again.
        PlayerLoop.Press(KeyCode.Escape);
        Play.RunTo(2.0);
        Play.popups.Clear();
        PlayerLoop.Press(KeyCode.Escape);
        Play.RunTo(2.1);
        Assert.False(PlayerLoop.quit);
        Assert.True(Play.Popup("再按一次返回键可退出游戏"));
    }

    [Fact]
    public void PopUps()
    {
        Play.Start(("bossBG_key", "食人魔"));
        Play.RunTo(0.1);
        // Clicking the opening detail closes it within a couple of frames.
        Play.Click("Canvas/UI_Detail(Clone)");
        Play.RunTo(0.12);
        Assert.Null(Play.Find("Canvas/UI_Detail(Clone)"));
        Play.RunTo(0.4);
        Assert.NotNull(Play.Find("Canvas/BossBG/UI_Hint(Clone)"));
        Play.Click("Canvas/Menu/Menu_Gear");
        Play.Click("Canvas/MenuContent/GearContent/In/gear_WuQi_Property/Forge_Crystal");
        Transform rising = Play.Find("Canvas/BossBG/UI_DoTween(Clone)");
        Play.RunTo(1.15);
        // A rising text from the crystal forge is between y 70 and 80 at 1.15 and gone by 1.95.
        Assert.InRange(rising.position.y, 70f, 80f);
        Play.RunTo(1.95);
        Assert.Null(Play.Find("Canvas/BossBG/UI_DoTween(Clone)"));
        // The hint shows again at 3.3 and is gone by 3.4.
        Play.RunTo(3.3);
        Assert.NotNull(Play.Find("Canvas/BossBG/UI_Hint(Clone)"));
        Play.RunTo(3.4);
        Assert.Null(Play.Find("Canvas/BossBG/UI_Hint(Clone)"));
    }

    [Fact]
    public void SaveEncoding()
    {
        Play.Start();
        string code = XMLManage.instance.DataDispose(305);
        // 305 encodes as three letters, each from its own pair. "UPC" also decodes to 305, so one
        // number can have more than one code.
        Assert.Matches("^[FU][OP][EC]$", code);
        Assert.Equal(305, XMLManage.instance.DataDispose(code));
        Assert.Equal(305, XMLManage.instance.DataDispose("UPC"));
        Play.RunTo(0.1);
        // The growth panel shows the decoded saved speed.
        Assert.Equal(Play.Saved("hero_Speed").ToString(), Play.Text("Canvas/MenuContent/HeroContent/Grow/Info/Speed/Number"));
    }

    [Fact]
    public void SaveEncoding_ABadCodeShowsTheDataErrorAndQuits()
    {
        // "T9" is a string, so Play saves it as it stands, without encoding it, and the game reads
        // a bad code for crystals.
        Play.Start(("resource_crystal_num", "T9"));
        Play.RunTo(0.3);
        Assert.True(Play.Popup("数据异常，即将退出"));
        // The hint appears and the crystal label reads 1, and the game quits between 5.2 and 5.3.
        Assert.Equal("1", Play.Text("Canvas/Crystal/Number"));
        Play.RunTo(5.2);
        Assert.False(PlayerLoop.quit);
        Play.RunTo(5.3);
        Assert.True(PlayerLoop.quit);
    }

    /// <summary>
    /// A bare component that implements IDisposable, used for the interface case below.
    /// </summary>
    class Probe : MonoBehaviour, IDisposable
    {
        public void Dispose() { }
    }

    [Fact]
    public void IsSameOrSubclassOf_TypesSubclassesAndInterfaces()
    {
        Play.Start();
        Component text = Play.Find("Canvas/BossBG/Boss").GetComponent<Text>();
        // Counts the type itself and its base classes, but not sibling types.
        Assert.True(text.IsSameOrSubclassOf<Text>());
        Assert.True(text.IsSameOrSubclassOf<Graphic>());
        Assert.False(text.IsSameOrSubclassOf<Image>());
        Component probe = new GameObject("Probe").AddComponent(typeof(Probe));
        // Interfaces that the component implements count as a match; ones it does not implement do
        // not.
        Assert.True(probe.IsSameOrSubclassOf<IDisposable>());
        Assert.False(probe.IsSameOrSubclassOf<ICloneable>());
    }
}
