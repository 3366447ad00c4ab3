/*
 * Runs the bosses' special skills. StartAllSkill starts timed loops for 狼猿, 食人魔 and 树怪; each loop
 * checks the current boss name on every tick and only acts on a match, so the loops for other
 * bosses just wait. They restart themselves while Boss_Dare.instance.bool_boss_switch is true and
 * end when StopAllSkill calls StopAllCoroutines. Combat_Boss_Defend_Skill changes damage dealt to
 * the boss according to its type, and Skill_Boss_GeBuLin_LangYaBang is a public damage booster for
 * 哥布林 attacks. The 幽灵 invisibility coroutine is started only from the defend path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Combat_HeroAndBoss : MonoBehaviour
{
    public static Combat_HeroAndBoss instance;
    void Awake() { instance = this; }

    //停止所有Skill
    public void StopAllSkill()
    {
        StopAllCoroutines();
    }

    public void StartAllSkill()
    {
        StartCoroutine(Skill_Boss_LangYuan_JieHeTi());//狼猿
        StartCoroutine(Skill_Boss_ShiRenMo_TunShi());//食人魔
        StartCoroutine(Skill_Boss_ShuGuai_KuMuFengChun());//枯木逢春
        StartCoroutine(Skill_Boss_ShuGuai_ChanRao());//缠绕
    }

    public void Combat_Boss_Attack_Skill()
    {
    }

    //Boss特性//幽灵隐形
    IEnumerator Skill_Boss_YouLing_YinXing()
    {
        // Turns on invisibility for 3 s; while the flag is set, Combat_Boss_Defend_Skill sets
        // incoming damage to 0.
        Boss_Dare.instance.bool_boss_youling_yinxing = true;
        ShowCombatInfo.instance.ShowHeroDefend("飘忽不定");
        yield return new WaitForSeconds(3f);
        Boss_Dare.instance.bool_boss_youling_yinxing = false;
    }

    //哥布林-狼牙棒
    public long Skill_Boss_GeBuLin_LangYaBang(long harmnum)
    {
        // A 2-in-10 chance to multiply the damage by 1.5 and truncate it; for example, 1000
        // becomes 1500.
        if (Boss_Dare.instance.boss_Combat.BossName == Enum_BossName.哥布林 && UnityEngine.Random.Range(0, 10) < 2)
        {
            ShowCombatInfo.instance.ShowHeroDefend("狼牙棒");
            harmnum = (long)(harmnum * 1.5f);
        }
        return harmnum;
    }
    //狼猿-结合体
    IEnumerator Skill_Boss_LangYuan_JieHeTi()
    {
        yield return new WaitForSeconds(5f);
        if (Boss_Dare.instance.boss_Combat.BossName == Enum_BossName.狼猿)
        {
            // Heals 5% of current blood every 5 s, so the heal shrinks as the boss is hurt; for
            // example, 40000 blood heals 2000.
            long huifu = (long)(Boss_Dare.instance.Boss_Blood_Now * 0.05f);
            ShowCombatInfo.instance.ShowHeroDefend("结合体");
            Boss_Dare.instance.Combat_Boss_BloodAdd(huifu);
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_Boss_LangYuan_JieHeTi());
        }
    }

    //食人魔-吞噬
    IEnumerator Skill_Boss_ShiRenMo_TunShi()
    {
        yield return new WaitForSeconds(7f);
        if (Boss_Dare.instance.boss_Combat.BossName == Enum_BossName.食人魔)
        {
            // Hits the hero for 1.5 times the boss's attack (800 gives 1200) and heals the boss by
            // the amount that Combat_Hero_Defend returns.
            long harmnum = Boss_Dare.instance.Boss_Attack * 3 / 2;
            ShowCombatInfo.instance.ShowHeroDefend("吞噬");
            long bloodLoss = Boss_Dare.instance.Combat_Hero_Defend(harmnum, Enum_HarmType.物理);
            Boss_Dare.instance.Combat_Boss_BloodAdd(bloodLoss);
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_Boss_ShiRenMo_TunShi());
        }
    }

    //树怪-枯木逢春
    IEnumerator Skill_Boss_ShuGuai_KuMuFengChun()
    {
        yield return new WaitForSeconds(1f);
        if (Boss_Dare.instance.boss_Combat.BossName == Enum_BossName.树怪)
        {
            // Heals 1% of max blood every second, so this heal does not shrink as the boss is
            // hurt.
            long huifu = Boss_Dare.instance.Boss_Blood_Max / 100;
            ShowCombatInfo.instance.ShowHeroDefend("枯木逢春");
            Boss_Dare.instance.Combat_Boss_BloodAdd(huifu);
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_Boss_ShuGuai_KuMuFengChun());
        }
    }

    //树怪-缠绕
    IEnumerator Skill_Boss_ShuGuai_ChanRao()
    {
        yield return new WaitForSeconds(2f);
        if (Boss_Dare.instance.boss_Combat.BossName == Enum_BossName.树怪)
        {
            ShowCombatInfo.instance.ShowHeroDefend("缠绕");
            // Each tick adds to the restriction with no cap.
            Boss_Dare.instance.combat_Hero_XianZhi_Attack += 200000;
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            // With the 2 s wait at the start, the 缠绕 loop runs about once every 12 s.
            yield return new WaitForSeconds(10f);
            StartCoroutine(Skill_Boss_ShuGuai_ChanRao());
        }
    }

    //Boss保护Skill
    public long Combat_Boss_Defend_Skill(long harmNum, Enum_HarmType harmType)
    {
        // Damage passes through unchanged for any boss with no case here.
        switch (Boss_Dare.instance.boss_Combat.BossName)
        {
            case Enum_BossName.史莱姆:
                {
                    //滑溜溜
                    if (harmType == Enum_HarmType.物理 && UnityEngine.Random.Range(0, 10) < 7)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("滑溜溜");
                        // Seven in ten physical hits take 30% off, truncated; for example, 1000
                        // becomes 700.
                        harmNum = (long)(harmNum * 0.7f);
                    }
                }
                break;
            case Enum_BossName.幽灵:
                {
                    //飘忽隐形
                    if (Boss_Dare.instance.bool_boss_youling_yinxing)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("飘忽不定");
                        harmNum = 0;
                    }
                    else if (UnityEngine.Random.Range(0, 10) < 1)
                    {
                        // This hit still lands in full; invisibility only protects against later
                        // hits during the 3 s.
                        StartCoroutine(Skill_Boss_YouLing_YinXing());
                    }
                }
                break;
            case Enum_BossName.哥布林:
                {
                    //格挡
                    if (harmType == Enum_HarmType.物理 && UnityEngine.Random.Range(0, 10) < 3)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("格挡");
                        // A blocked hit is reduced by the boss's attack value before
                        // Combat_HarmNum_BaoHu handles it.
                        harmNum = Boss_Dare.instance.Combat_HarmNum_BaoHu(harmNum - Boss_Dare.instance.Boss_Attack);
                    }
                }
                break;
            case Enum_BossName.小恶魔:
                {
                    //魔肤
                    if (harmType == Enum_HarmType.魔法)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("魔肤");
                        harmNum = Boss_Dare.instance.Combat_HarmNum_BaoHu((long)(harmNum * 0.7f));
                    }
                    //飞行
                    if (UnityEngine.Random.Range(0, 100) < 25)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("飞行");
                        harmNum = 0;
                    }
                }
                break;
            case Enum_BossName.食人魔:
                {
                    //魔肤 减半
                    if (harmType == Enum_HarmType.魔法)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("魔肤");
                        harmNum = harmNum / 2;
                    }
                    if (UnityEngine.Random.Range(0, 100) < 35)
                    {
                        //腐液
                        ShowCombatInfo.instance.ShowHeroDefend("腐液");
                        // Each hit on 食人魔 has a 35% chance of dealing a fixed 10000 magic damage
                        // to the hero, whatever the incoming damage was.
                        Boss_Dare.instance.Combat_Hero_Defend(10000, Enum_HarmType.魔法);
                    }
                }
                break;
            case Enum_BossName.树怪:
                {
                    //开枝散叶
                    if (harmType == Enum_HarmType.物理)
                    {
                        // A physical hit can do at most 1% of max blood; for example, with 200000
                        // max blood any physical hit is cut to 2000.
                        if (harmNum > Boss_Dare.instance.Boss_Blood_Max / 100)
                        {
                            ShowCombatInfo.instance.ShowHeroDefend("开枝散叶");
                            harmNum = Boss_Dare.instance.Boss_Blood_Max / 100;
                        }
                    }
                    //惧魔
                    else if (harmType == Enum_HarmType.魔法)
                    {
                        ShowCombatInfo.instance.ShowHeroDefend("惧魔");
                        // Magic damage is raised by a tenth, using integer division; for example,
                        // 1000 becomes 1100.
                        harmNum = harmNum + harmNum / 10;
                    }
                }
                break;
            default:
                break;
        }
        return harmNum;
    }
}
