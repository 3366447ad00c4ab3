/*
 * Runs the idle fight between the hero and the selected boss. Combat_Start resets both sides,
 * starts a one-second fight timer and the skill and equipment systems. FixedUpdate then lets each
 * side strike whenever its speed accumulator passes 50000. Hits go through the Defend methods into
 * the BloodLoss methods, which end the fight when either side reaches zero. The end handlers stop
 * everything, pay rewards or announce the death, and restart the fight after a delay. The selected
 * boss name and best kill times are persisted through XMLManage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Boss_Dare : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts reach the last Boss_Dare to wake through it.
    /// </summary>
    public static Boss_Dare instance;
    /// <summary>
    /// Selected boss template; BossReset, BossSelect and BossDataRead assign a newly constructed
    /// BossItemClass built from their source.
    /// </summary>
    public BossItemClass boss_Item;                             //BOSS类
    /// <summary>
    /// Boss in the current fight, a separate object built from boss_Item; every Boss_ property
    /// reads and writes it, so in-fight changes land here rather than on boss_Item.
    /// </summary>
    public BossItemClass boss_Combat;                           //战斗BOSS类
    /// <summary>
    /// Rebuilt by HeroPropertyInit at each fight start; the Hero_ properties read and write through
    /// it.
    /// </summary>
    HeroItem_Combat hero_Item;                                  //英雄属性属性
    Enum_BossName boss_Name;                                    //当前BOSS名称
    string str_HeroDie = "英雄已死亡\n魔物将切换为史莱姆\n稍后自动开始战斗";     //英雄死亡时的提示

    Text text_BossName;      //魔物名称//
    Slider slider_BossBlood; //魔物血量滚动条//
    Text text_BossBlood;     //魔物血量//
    Text text_BossAttack;    //魔物攻击力//
    Text text_BossDefend;    //魔物防御力//
    Text text_BossSpeed;     //魔物速度//

    Transform transform_Hero_Property;

    Text text_Hero_Blood;    //英雄血量
    Text text_Hero_Attack;   //英雄攻击力
    Text text_Hero_Defend;   //英雄防御力
    Text text_Hero_Speed;    //英雄速度

    /// <summary>
    /// Lists whose child rows are named after save keys, so one row can be found and refreshed
    /// after its saved value changes.
    /// </summary>
    Transform t_equip_Content;
    Transform t_boss_Content;

    /// <summary>
    /// Attack accumulators: FixedUpdate adds speed each step and takes one strike per full 50000;
    /// both are set to 0 in Combat_Start.
    /// </summary>
    long speedNum_Hero;      //英雄速度
    long speedNum_Boss;      //BOSS速度
    /// <summary>
    /// True only while a fight is live; the BloodLoss methods check it so a side reaching zero ends
    /// the fight once, and BossSelect checks it to decide whether to restart.
    /// </summary>
    public bool bool_boss_switch = false;       //是否关闭攻击//
    /// <summary>
    /// These gate FixedUpdate; Combat_Start sets them after both sides are rebuilt, and
    /// Combat_Stop_Skill clears them.
    /// </summary>
    public bool bool_hero_attack = false;       //英雄是否正在攻击//
    public bool bool_boss_attack = false;       //BOSS是否正在攻击//
    private void Awake()
    {
        instance = this;

        // The boss name label sits on this object; the other boss labels are found by child path,
        // and the hero labels and both lists by absolute scene path, so those objects must exist
        // when Awake runs.
        text_BossName = transform.GetComponent<Text>();

        slider_BossBlood = transform.Find("Blood").GetComponent<Slider>();
        text_BossBlood = transform.Find("Blood/Number").GetComponent<Text>();
        text_BossAttack = transform.Find("Attack/Number").GetComponent<Text>();
        text_BossDefend = transform.Find("Defend/Number").GetComponent<Text>();
        text_BossSpeed = transform.Find("Speed/Number").GetComponent<Text>();

        transform_Hero_Property = GameObject.Find("Canvas/MenuContent/HeroContent/Property/Info").GetComponent<Transform>();
        text_Hero_Blood = transform_Hero_Property.Find("Blood/Number").GetComponent<Text>();
        text_Hero_Attack = transform_Hero_Property.Find("Attack/Number").GetComponent<Text>();
        text_Hero_Defend = transform_Hero_Property.Find("Defend/Number").GetComponent<Text>();
        text_Hero_Speed = transform_Hero_Property.Find("Speed/Number").GetComponent<Text>();

        t_equip_Content = GameObject.Find("Canvas/MenuContent/EquipContent/In").GetComponent<Transform>();
        t_boss_Content = GameObject.Find("Canvas/MenuContent/BossContent/In").GetComponent<Transform>();
    }

    public void Combat_Start()      //战斗开始
    {
        // Stopping first ends every coroutine of this component, including a running fight timer
        // or pending restart, so repeated starts never leave two timers counting.
        Combat_Stop_Skill();
        bool_boss_switch = true;
        speedNum_Hero = 0;
        speedNum_Boss = 0;
        bool_skill_shengzhe_huichunshu = false;
        bool_boss_youling_yinxing = false;
        combat_Hero_XianZhi_Attack = 0;
        // Starts at 1, so a kill within the first second reports 1; the timer coroutine then adds
        // one per second.
        combatTime = 1;
        StartCoroutine(Combat_Time_Start());
        // Rebuilds boss_Combat from the selected template and refreshes the boss panel, then
        // HeroPropertyInit does the same for the hero, before the attack flags and skill systems
        // are switched on.
        BossReset(boss_Item);
        HeroPropertyInit();
        bool_hero_attack = true;
        bool_boss_attack = true;
        Combat_Start_Skill();

    }

    /// <summary>
    /// Adds one to combatTime each second by waiting and then starting itself again; it runs until
    /// StopAllCoroutines in Combat_Stop_Skill ends it.
    /// </summary>
    IEnumerator Combat_Time_Start()     //战斗时间计算//
    {
        yield return new WaitForSeconds(1);
        combatTime += 1;
        StartCoroutine(Combat_Time_Start());
    }

    //英雄死亡//
    public void Combat_Over_Hero()
    {
        // Cleared before anything else so further hits in the same FixedUpdate loop can't run this
        // end sequence again.
        bool_boss_switch = false;
        Combat_Stop_Skill();
        UISwitchManage.instance.ShowHint(str_HeroDie);
        // Started after Combat_Stop_Skill, whose StopAllCoroutines would otherwise cancel it.
        StartCoroutine(Hero_Over_Reset());
    }
    IEnumerator Hero_Over_Reset()       //英雄死亡重新开始//
    {
        Debug.Log("英雄死亡重新开始了战斗" + Resour_VIP.instance.vip_Bool.ToString());
        // The restart delay is 2 seconds when the VIP flag is set and 3 seconds otherwise.
        if (Resour_VIP.instance.vip_Bool)
        {
            yield return new WaitForSeconds(2);
        }
        else
        {
            Debug.Log("进入执行");
            yield return new WaitForSeconds(3);
            Debug.Log("执行完毕");
        }
        // After a death the selection falls back to 史莱姆, both in memory and in the saved key,
        // before the fight restarts.
        boss_Item = new BossItemClass(GameNumberManage.instance.boss_ShiLaiMu);
        XMLManage.instance.DataSave(XMLManage.instance.bossBG_Key, Enum_BossName.史莱姆.ToString());
        Combat_Start();
    }

    //魔物死亡//
    public void Combat_Over_Boss()      //战斗结束//
    {
        // Same order as Combat_Over_Hero: disarm, stop coroutines and skills, then pay out and
        // queue the restart.
        bool_boss_switch = false;
        Combat_Stop_Skill();
        Combat_Over_GetAward();
        StartCoroutine(Boss_Over_Reset());
    }
    IEnumerator Boss_Over_Reset()       //魔王死亡重新开始//
    {
        if (Resour_VIP.instance.vip_Bool)
        {
            yield return new WaitForSeconds(2);
        }
        else
        {
            yield return new WaitForSeconds(3);
        }
        // Combat_Start resets from boss_Item, which is unchanged here, so the same boss is fought
        // again.
        Combat_Start();
    }
    void Combat_Over_GetAward()     //获得奖励//
    {
        // Rewards are read from boss_Combat, the boss that was just killed.
        Enum_BossName name = boss_Combat.BossName;
        long exp = boss_Combat.BossExp;
        long crystal = boss_Combat.BossCrystalNum;
        // Grants one relic of the killed boss's kind and returns its bracketed display name for
        // the message.
        string equip = Combat_Over_EquipGet(1, true);
        string str = name.ToString() + "已死亡\n击杀耗时<color=red>" + combatTime + "</color>秒"
                                + "\n获得奖励\n经验<color=red>" + UISwitchManage.instance.NumDispose(exp) + "</color>\n水晶<color=red>" + UISwitchManage.instance.NumDispose(crystal)
                                + "</color>\n圣物<color=red>" + equip + "</color>\n" + "稍后将重新开始挑战此魔物";
        UISwitchManage.instance.ShowHint(str);
        // Experience and crystals are credited after the message is shown, then the kill time is
        // checked against the saved record.
        HeroItem.instance.HeroExpAdd(exp);
        Resour_Crystal.instance.DataAdd(crystal);
        Combat_Over_TimeSave();
    }
    void Combat_Over_TimeSave()     //保存打BOSS的时间//
    {
        // Best time saved under the boss's GameName; a stored 0 is treated as no record yet.
        long oldTime = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(boss_Combat.GameName, XMLManage.instance.data_0));
        // Example: a record of 45 and a kill in 30 saves 30 and refreshes that boss's row; a
        // record of 20 and a kill in 30 keeps 20.
        if (oldTime == 0 || oldTime > combatTime)
        {
            XMLManage.instance.DataSave(boss_Combat.GameName, XMLManage.instance.DataDispose(combatTime));
            t_boss_Content.Find(boss_Combat.GameName).GetComponent<BossItem>().BossUpdate();
        }
    }

    /// <summary>
    /// getNum is how many relics to add; onLine true takes the boss from the fight just ended
    /// (boss_Combat), false the selected template boss_Item. Each of the seven boss names maps to
    /// one relic save key and label; the count is read, raised and saved, then the equipment row
    /// named by that key is refreshed.
    /// </summary>
    public string Combat_Over_EquipGet(long getNum, bool onLine)        //获得圣物//
    {
        string getStr = "";
        string key_Boss = "";
        BossItemClass bossTemp;
        if (onLine)
        {
            bossTemp = new BossItemClass(boss_Combat);
        }
        else
        {
            bossTemp = new BossItemClass(boss_Item);
        }
        if (bossTemp.BossName == Enum_BossName.史莱姆)
        {
            key_Boss = XMLManage.instance.equip_NingYe;
            getStr = "【凝液】";
        }
        else if (bossTemp.BossName == Enum_BossName.幽灵)
        {
            key_Boss = XMLManage.instance.equip_YouLingZhiLian;
            getStr = "【幽灵之链】";
        }
        else if (bossTemp.BossName == Enum_BossName.哥布林)
        {
            key_Boss = XMLManage.instance.equip_ShangRenJinBi;
            getStr = "【商人金币】";
        }
        else if (bossTemp.BossName == Enum_BossName.小恶魔)
        {
            key_Boss = XMLManage.instance.equip_HuangJinMaTiTie;
            getStr = "【黄金马蹄铁】";
        }
        else if (bossTemp.BossName == Enum_BossName.狼猿)
        {
            key_Boss = XMLManage.instance.equip_JingLingDuanDi;
            getStr = "【精灵短笛】";
        }
        else if (bossTemp.BossName == Enum_BossName.食人魔)
        {
            key_Boss = XMLManage.instance.equip_MoShi;
            getStr = "【魔蚀】";
        }
        else if (bossTemp.BossName == Enum_BossName.树怪)
        {
            key_Boss = XMLManage.instance.equip_MuYuanLingLu;
            getStr = "【木源灵露】";
        }
        // Example: a saved count of 4 with getNum 1 is saved as 5.
        long equipNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(key_Boss, XMLManage.instance.data_0));
        equipNum += getNum;
        XMLManage.instance.DataSave(key_Boss, XMLManage.instance.DataDispose(equipNum));
        t_equip_Content.Find(key_Boss).GetComponent<EquipItem>().EquipUpdate();
        return getStr;
    }

    /// <summary>
    /// Runs last in Combat_Start, after both sides' stats are rebuilt, so each system starts
    /// against the new fight's values.
    /// </summary>
    void Combat_Start_Skill()       //开启所有技能//
    {
        Combat_Skill_JiChu.instance.StartSkill();                   //基础技能//
        Combat_Gear_Property.instance.StartGearProperty();          //一直加属性的装备协程//
        Combat_Equip_Effect.instance.Combat_StartEquip();           //装备状态生效//
        Combat_Skill_KuangBa.instance.StartSkill();                 //开启产生狂暴的技能//
        Combat_Skill_AnYing.instance.StartSkill();                  //开启产生暗影的技能//
        Combat_Skill_YuanSu.instance.StartSkill();                  //开启产生元素的技能//
        Combat_Skill_ShengZhe.instance.StartSkill();                //开启产生圣者的技能//
        Combat_HeroAndBoss.instance.StartAllSkill();                //英雄和怪物触发的技能//

    }
    void Combat_Stop_Skill()        //停止所有技能//
    {
        // Also stops the fight timer and any pending restart, which is why the end handlers start
        // their restart coroutine only after calling this.
        StopAllCoroutines();                                        //关闭所有技能//
        bool_hero_attack = false;
        bool_boss_attack = false;
        Combat_HeroAndBoss.instance.StopAllSkill();                 //关闭英雄和怪兽触发技能//
        Combat_Skill_KuangBa.instance.StopSkill();                  //关闭产生狂暴的技能//
        Combat_Skill_AnYing.instance.StopSkill();                   //关闭产生暗影的技能//
        Combat_Skill_YuanSu.instance.StopSkill();                   //关闭产生元素的技能//
        Combat_Skill_ShengZhe.instance.StopSkill();                 //关闭产生圣者的技能//
        Combat_Equip_Effect.instance.Combat_StopEquip();            //关闭装备//
    }
    /// <summary>
    /// Applies a hit to the hero and returns the HP actually lost. Physical damage first loses a
    /// random roll between 0 and about the hero's defence; other types skip the roll. Example: 50
    /// physical damage with a roll of 12 leaves 38, while a roll of 50 or more leaves 1.
    /// </summary>
    public long Combat_Hero_Defend(long harmNum, Enum_HarmType harmType)   //英雄防御//
    {
        if (harmType == Enum_HarmType.物理)
        {
            long randomInt = (long)UnityEngine.Random.Range(0f, (float)hero_Item.Hero_Defend + 1);
            if (harmNum <= randomInt)       //如果防御大于伤害则为1点伤害
            {
                harmNum = 1;
            }
            else
            {
                harmNum -= randomInt;
            }
        }
        // Each hook receives the previous step's result, in order: skills, relics, equipment
        // effects.
        harmNum = Combat_Hero_Defend_Skill(harmNum, harmType);      //技能对防御的改变//
        harmNum = Combat_Hero_Defend_Gear(harmNum, harmType);       //圣物对防御的改变//
        harmNum = Combat_Equip_Effect.instance.Combat_HeroDefend(harmNum, harmType); //各个装备生效//
        return Combat_Hero_BloodLoss(harmNum);                      //流失血量//
    }
    /// <summary>
    /// Returns the damage unchanged, as does Combat_Hero_Defend_Gear; both stay as steps in
    /// Combat_Hero_Defend's chain.
    /// </summary>
    long Combat_Hero_Defend_Skill(long harmNum, Enum_HarmType harmType)   //技能//
    {
        return harmNum;
    }
    long Combat_Hero_Defend_Gear(long harmNum, Enum_HarmType harmType)   //圣物//
    {
        return harmNum;
    }

    /// <summary>
    /// Same physical roll as Combat_Hero_Defend but against boss_Combat's defence; boss skills may
    /// then change the damage before it is taken from boss HP. Nothing is returned, unlike the hero
    /// version.
    /// </summary>
    public void Combat_Boss_Defend(long harmNum, Enum_HarmType harmType)   //BOSS防御//
    {
        if (harmType == Enum_HarmType.物理)
        {
            long randomInt = (long)UnityEngine.Random.Range(0f, (float)boss_Combat.BossDefend + 1);
            if (harmNum <= randomInt)       //如果防御大于伤害则为1点伤害
            {
                harmNum = 1;
            }
            else
            {
                harmNum -= randomInt;
            }
        }
        harmNum = Combat_HeroAndBoss.instance.Combat_Boss_Defend_Skill(harmNum, harmType);
        Combat_Boss_BloodLoss(harmNum);
    }
    /// <summary>
    /// Clamps damage to at least 1: 0 or -5 returns 1, 7 returns 7.
    /// </summary>
    public long Combat_HarmNum_BaoHu(long harmNum)     //伤害保护//
    {
        if (harmNum < 1)
        {
            return 1;
        }
        return harmNum;
    }

    /// <summary>
    /// Shows the full heal amount even when clamped; HP is capped at the maximum, e.g. 80 of 100
    /// healed by 30 ends at 100.
    /// </summary>
    public void Combat_Hero_BloodAdd(long bloodNum)    //英雄增血//
    {
        ShowCombatInfo.instance.ShowHeroHelper("+", bloodNum);
        if ((bloodNum + Hero_Blood_Now) > Hero_Blood_Max)
        {
            Hero_Blood_Now = Hero_Blood_Max;
            return;
        }
        Hero_Blood_Now += bloodNum;
    }
    /// <summary>
    /// Same capping as Combat_Hero_BloodAdd, applied to boss_Combat.
    /// </summary>
    public void Combat_Boss_BloodAdd(long bloodNum)    //BOSS增血//
    {
        ShowCombatInfo.instance.ShowBossDefend("+", bloodNum);
        if ((bloodNum + Boss_Blood_Now) > Boss_Blood_Max)
        {
            Boss_Blood_Now = Boss_Blood_Max;
            return;
        }
        Boss_Blood_Now += bloodNum;
    }

    /// <summary>
    /// Returns the HP really removed: a 50 hit on 30 HP sets HP to 0 and returns 30, while a 20 hit
    /// on 30 HP returns 20. Reaching zero ends the fight only while bool_boss_switch is set.
    /// </summary>
    public long Combat_Hero_BloodLoss(long bloodNum)     //英雄掉血//
    {
        ShowCombatInfo.instance.ShowHeroDefend("-", bloodNum);
        if (bloodNum >= Hero_Blood_Now)
        {
            long bloodNow = Hero_Blood_Now;
            Hero_Blood_Now = 0;
            if (bool_boss_switch)
            {
                Combat_Over_Hero();
            }
            return bloodNow;
        }
        else
        {
            Hero_Blood_Now = Hero_Blood_Now - bloodNum;
        }
        return bloodNum;
    }
    /// <summary>
    /// Same rule for the boss, without a return value; reaching zero while the fight is live pays
    /// rewards through Combat_Over_Boss.
    /// </summary>
    public void Combat_Boss_BloodLoss(long bloodNum)     //BOSS掉血//
    {
        ShowCombatInfo.instance.ShowBossDefend("-", bloodNum);
        if (bloodNum >= Boss_Blood_Now)
        {
            Boss_Blood_Now = 0;
            if (bool_boss_switch)
            {
                Combat_Over_Boss();
            }
        }
        else
        {
            Boss_Blood_Now = Boss_Blood_Now - bloodNum;
        }
    }
    /// <summary>
    /// Seconds elapsed in the fight, advanced by Combat_Time_Start and compared with the saved best
    /// time on a kill.
    /// </summary>
    long combatTime;                            //战斗花费的时间
    /// <summary>
    /// Attack-speed debt: FixedUpdate pays it from Hero_Speed before any speed reaches the hero's
    /// accumulator; set to 0 in Combat_Start.
    /// </summary>
    public long combat_Hero_XianZhi_Attack = 0; //记录英雄为负的攻速

    void Combat_Hero_Attack()   //英雄一次攻击//
    {
        // The hero strikes with its current attack as physical damage, then equipment attack
        // effects fire.
        Combat_Boss_Defend(Hero_Attack, Enum_HarmType.物理);
        Combat_Equip_Effect.instance.Combat_HeroAttack();
    }

    void Combat_Boss_Attack()   //BOSS一次攻击//
    {
        // Boss damage starts at its attack, may be changed by the 哥布林 skill method, then boss
        // attack skills fire before the hero defends.
        long bloodLoss = Boss_Attack;
        bloodLoss = Combat_HeroAndBoss.instance.Skill_Boss_GeBuLin_LangYaBang(bloodLoss);            //哥布林的剑盾载具技能//
        Combat_HeroAndBoss.instance.Combat_Boss_Attack_Skill();
        Combat_Hero_Defend(bloodLoss, Enum_HarmType.物理);
    }

    /// <summary>
    /// Both flags are cleared in Combat_Start so a new fight begins without them.
    /// </summary>
    public bool bool_skill_shengzhe_huichunshu = false; //圣者回春术技能//
    public bool bool_boss_youling_yinxing = false;      //幽灵隐形技能//

    /// <summary>
    /// Each physics step, each side adds its speed to an accumulator and strikes once per full
    /// 50000, keeping the remainder. Example: Hero_Speed 12000 strikes on the fifth step (60000)
    /// and keeps 10000; Boss_Speed 120000 strikes twice in one step and keeps 20000.
    /// </summary>
    private void FixedUpdate()  //通过累加速度来实现速度不一致时的打击功能//
    {
        if (bool_hero_attack)   //英雄攻击//
        {
            // Debt is paid first: with Hero_Speed 12000 and debt 30000, the debt falls to 18000,
            // then 6000, and on the third step 6000 is added and the debt returns to 0.
            if (Hero_Speed > combat_Hero_XianZhi_Attack)
            {
                speedNum_Hero += Hero_Speed - combat_Hero_XianZhi_Attack;
                combat_Hero_XianZhi_Attack = 0;
            }
            else
            {
                combat_Hero_XianZhi_Attack -= Hero_Speed;
            }
            if (speedNum_Hero >= 50000)
            {
                long hitNum = speedNum_Hero / 50000;
                // Several hits can land in one step; if one ends the fight the rest of the loop
                // still runs, and bool_boss_switch keeps the end sequence from repeating.
                for (int i = 0; i < hitNum; i++)
                {
                    Combat_Hero_Attack();
                }
                speedNum_Hero -= (hitNum * 50000);
            }
        }
        if (bool_boss_attack)   //怪物攻击
        {
            speedNum_Boss += Boss_Speed;
            if (speedNum_Boss >= 50000)
            {
                long hitNum = speedNum_Boss / 50000;
                for (int i = 0; i < hitNum; i++)
                {
                    Combat_Boss_Attack();
                }
                speedNum_Boss -= (hitNum * 50000);
            }
        }
    }

    //联网挑战BOSS别用这个方法，会使当前时间打的BOSS改变//
    public void BossReset(BossItemClass bossItem)
    {
        // boss_Item and boss_Combat are two separately constructed objects, so fight changes on
        // boss_Combat leave the template as it was.
        boss_Item = new BossItemClass(bossItem);
        // The boss name is saved so BossDataRead can restore the selection.
        XMLManage.instance.DataSave(XMLManage.instance.bossBG_Key, bossItem.BossName.ToString());
        boss_Combat = new BossItemClass(boss_Item);

        // The HP bar and HP text use bossItem's current HP, the stat labels use boss_Item.
        text_BossName.text = bossItem.BossName.ToString();
        slider_BossBlood.maxValue = bossItem.BossBlood_Max;
        slider_BossBlood.value = bossItem.BossBlood_Now;
        text_BossBlood.text = bossItem.BossBlood_Now.ToString("N0");
        text_BossAttack.text = UISwitchManage.instance.NumDispose(boss_Item.BossAttack);
        text_BossDefend.text = UISwitchManage.instance.NumDispose(boss_Item.BossDefend);
        text_BossSpeed.text = UISwitchManage.instance.NumDispose(boss_Item.BossSpeed);
    }

    /// <summary>
    /// 切换魔物，战斗进行中时立即重新开始战斗
    /// </summary>
    /// <param name="bossItem">切换的魔物类型</param>
    public void BossSelect(BossItemClass bossItem)
    {
        // The selection is always stored and saved; with no fight running it takes effect only at
        // the next Combat_Start.
        boss_Item = new BossItemClass(bossItem);
        XMLManage.instance.DataSave(XMLManage.instance.bossBG_Key, bossItem.BossName.ToString());
        if (bool_boss_switch)       //战斗正在进行//
        {
            boss_Combat = new BossItemClass(bossItem);
            text_BossName.text = bossItem.BossName.ToString();
            slider_BossBlood.maxValue = bossItem.BossBlood_Max;
            slider_BossBlood.value = bossItem.BossBlood_Now;
            text_BossBlood.text = bossItem.BossBlood_Now.ToString("N0");
            text_BossAttack.text = UISwitchManage.instance.NumDispose(boss_Item.BossAttack);
            text_BossDefend.text = UISwitchManage.instance.NumDispose(boss_Item.BossDefend);
            text_BossSpeed.text = UISwitchManage.instance.NumDispose(boss_Item.BossSpeed);
            // Combat_Start then calls BossReset with the new boss_Item, rebuilding boss_Combat
            // once more.
            Combat_Start();
        }
    }

    public void BossDataRead()      //读取打BOSS的类型//
    {
        // The saved boss name, read with 史莱姆 as the default, picks a template from
        // GameNumberManage; a name matching none of the seven branches leaves boss_Item unchanged.
        string key = XMLManage.instance.DataRead(XMLManage.instance.bossBG_Key, Enum_BossName.史莱姆.ToString());
        if (key == Enum_BossName.史莱姆.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_ShiLaiMu);
        }
        else if (key == Enum_BossName.幽灵.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_YouLing);
        }
        else if (key == Enum_BossName.哥布林.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_GeBuLin);
        }
        else if (key == Enum_BossName.小恶魔.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_XiaoEMo);
        }
        else if (key == Enum_BossName.狼猿.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_LangYuan);
        }
        else if (key == Enum_BossName.食人魔.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_ShiRenMo);
        }
        else if (key == Enum_BossName.树怪.ToString())
        {
            boss_Item = new BossItemClass(GameNumberManage.instance.boss_ShuGuai);
        }
    }
    public long BossDataRead_Time()      //读取打BOSS的时间//
    {
        // Returns the saved best kill time for the selected boss, or 0 when the saved name matches
        // no branch.
        string key = XMLManage.instance.DataRead(XMLManage.instance.bossBG_Key, Enum_BossName.史莱姆.ToString());
        long time = 0;
        if (key == Enum_BossName.史莱姆.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_ShiLaiMu, XMLManage.instance.data_0));
        }
        else if (key == Enum_BossName.幽灵.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_YouLing, XMLManage.instance.data_0));
        }
        else if (key == Enum_BossName.哥布林.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_GeBuLin, XMLManage.instance.data_0));
        }
        else if (key == Enum_BossName.小恶魔.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_XiaoEMo, XMLManage.instance.data_0));
        }
        else if (key == Enum_BossName.狼猿.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_LangYuan, XMLManage.instance.data_0));
        }
        else if (key == Enum_BossName.食人魔.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_ShiRenMo, XMLManage.instance.data_0));
        }
        else if (key == Enum_BossName.树怪.ToString())
        {
            time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_ShuGuai, XMLManage.instance.data_0));
        }
        return time;
    }

    void HeroPropertyInit()         //重置英雄属性面板//
    {
        // A new HeroItem_Combat rebuilds stats from saved upgrades at full HP, so each fight
        // starts from the saved values rather than the last fight's.
        hero_Item = new HeroItem_Combat();
        text_Hero_Blood.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Blood_Now) + "/" + UISwitchManage.instance.NumDispose(hero_Item.Hero_Blood_Max);
        text_Hero_Attack.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Attack);
        text_Hero_Defend.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Defend);
        text_Hero_Speed.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Speed);
    }

    /*
     * 英雄属性
     */
    public long Hero_Blood_Now
    {
        // Hero_ properties read and write hero_Item; each setter also refreshes its panel label,
        // and both HP setters rewrite the same now/max text.
        get { return hero_Item.Hero_Blood_Now; }
        set
        {
            hero_Item.Hero_Blood_Now = value;
            text_Hero_Blood.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Blood_Now) + "/" + UISwitchManage.instance.NumDispose(hero_Item.Hero_Blood_Max);
        }
    }
    public long Hero_Blood_Max
    {
        get { return hero_Item.Hero_Blood_Max; }
        set
        {
            hero_Item.Hero_Blood_Max = value;
            text_Hero_Blood.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Blood_Now) + "/" + UISwitchManage.instance.NumDispose(hero_Item.Hero_Blood_Max);
        }
    }
    public long Hero_Attack
    {
        get { return hero_Item.Hero_Attack; }
        set
        {
            hero_Item.Hero_Attack = value;
            text_Hero_Attack.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Attack);
        }
    }
    public long Hero_Defend
    {
        get { return hero_Item.Hero_Defend; }
        set
        {
            hero_Item.Hero_Defend = value;
            text_Hero_Defend.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Defend);
        }
    }
    public long Hero_Speed
    {
        get { return hero_Item.Hero_Speed; }
        set
        {
            hero_Item.Hero_Speed = value;
            text_Hero_Speed.text = UISwitchManage.instance.NumDispose(hero_Item.Hero_Speed);
        }
    }
    /*
     * BOSS属性
     */
    public long Boss_Blood_Now
    {
        // Boss_ properties read and write boss_Combat only; setting current HP moves the slider
        // and the HP text together.
        get { return boss_Combat.BossBlood_Now; }
        set
        {
            boss_Combat.BossBlood_Now = value;
            slider_BossBlood.value = boss_Combat.BossBlood_Now;
            text_BossBlood.text = boss_Combat.BossBlood_Now.ToString("N0");
        }
    }
    public long Boss_Blood_Max
    {
        get { return boss_Combat.BossBlood_Max; }
        set
        {
            // Only the slider's maximum changes here; the HP text shows current HP alone.
            boss_Combat.BossBlood_Max = value;
            slider_BossBlood.maxValue = boss_Combat.BossBlood_Max;
        }
    }
    public long Boss_Attack
    {
        get { return boss_Combat.BossAttack; }
        set
        {
            boss_Combat.BossAttack = value;
            text_BossAttack.text = UISwitchManage.instance.NumDispose(boss_Combat.BossAttack);
        }
    }
    public long Boss_Defend
    {
        get { return boss_Combat.BossDefend; }
        set
        {
            boss_Combat.BossDefend = value;
            text_BossDefend.text = UISwitchManage.instance.NumDispose(boss_Combat.BossDefend);
        }
    }
    public long Boss_Speed
    {
        get { return boss_Combat.BossSpeed; }
        set
        {
            boss_Combat.BossSpeed = value;
            text_BossSpeed.text = UISwitchManage.instance.NumDispose(boss_Combat.BossSpeed);
        }
    }
}
