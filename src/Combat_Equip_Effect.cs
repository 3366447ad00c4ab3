/*
 * Applies the hero's equipment effects during a boss fight. Combat_StartEquip sets the 凝液 block
 * count, applies the 黄金马蹄铁 speed bonus once, fires the 商人金币 strike once after 0.01 s and starts
 * the 木源灵露 healing loop. During combat, Combat_HeroDefend passes each hit through 凝液, then 幽灵之链,
 * then 精灵短笛, and Combat_HeroAttack adds 魔蚀 magic damage. Each effect reads its equipment rank from
 * XMLManage and applies its changes through Boss_Dare.instance. Combat_StopEquip ends the
 * coroutine loops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Combat_Equip_Effect : MonoBehaviour
{
    public static Combat_Equip_Effect instance;
    void Awake() { instance = this; }

    /// <summary>
    /// Remaining physical hits 凝液 can cancel this fight; it is set in Equip_NingYe_Start and
    /// counted down in Equip_NingYe, so Combat_StartEquip must run first.
    /// </summary>
    long equip_NingYe_Num;

    //开始
    public void Combat_StartEquip()
    {

        Equip_NingYe_Start();
        // This coroutine does not restart itself, so the coin strike happens once per
        // Combat_StartEquip.
        StartCoroutine(Equip_ShangRenJinBi());
        Equip_HuangJinMaTiTie();
        StartCoroutine(Equip_MuYuanLingLu());
    }

    //结束
    public void Combat_StopEquip()
    {
        StopAllCoroutines();

    }

    //英雄攻击
    public void Combat_HeroAttack()
    {
        Equip_MoShi();
    }

    //英雄保护
    public long Combat_HeroDefend(long harm, Enum_HarmType harmtype)
    {
        // The order matters: once 凝液 or 幽灵之链 sets the harm to 0, 精灵短笛 still runs and may show its
        // message on a hit that already does no damage.
        harm = Equip_NingYe(harm, harmtype);
        harm = Equip_YouLingZhiLian(harm, harmtype);
        harm = Equip_JingLingDuanDi(harm, harmtype);
        return harm;
    }
    //凝液
    long Equip_NingYe(long harmnum, Enum_HarmType harmtype)
    {
        XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_NingYe, XMLManage.instance.data_0));
        if (harmtype == Enum_HarmType.物理 && equip_NingYe_Num > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("凝液");
            equip_NingYe_Num--;
            return 0;//无法产生任何效果
        }
        else
        {
            return harmnum;
        }
    }
    void Equip_NingYe_Start()
    {
        // Maps the rank to a number of charges, checking the highest tier first; for example, rank
        // 450 fails the 2000 test, passes the 400 test and gets 2 charges.
        long equipRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_NingYe, XMLManage.instance.data_0));
        if (equipRank >= 2000)
        {
            equip_NingYe_Num = 3;
        }
        else if(equipRank>=400)
        {
            equip_NingYe_Num = 2;
        }
        else if (equipRank >= 1)
        {
            equip_NingYe_Num = 1;
        }
        else
        {
            equip_NingYe_Num = 0L;
        }

    }
    //幽灵之链
    long Equip_YouLingZhiLian(long harmnum, Enum_HarmType harmtype)
    {
        long equipRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_YouLingZhiLian, XMLManage.instance.data_0));
        // The int Range excludes 100, so the roll is 1..99; for example, rank 12000 uses the "<
        // 10" branch, which matches 9 of the 99 rolls.
        int suijishu = UnityEngine.Random.Range(1, 100);
        if (equipRank >= 50000 && suijishu < 12)
        {
            ShowCombatInfo.instance.ShowHeroHelper("幽灵之链");
            harmnum = 0L;
        }
        else if (equipRank >= 10000 && suijishu < 10)
        {
            ShowCombatInfo.instance.ShowHeroHelper("幽灵之链");
            harmnum = 0L;
        }
        else if (equipRank >= 500 && suijishu < 8)
        {
            ShowCombatInfo.instance.ShowHeroHelper("幽灵之链");
            harmnum = 0L;
        }
        else if (equipRank >= 1 && suijishu < 5)
        {
            ShowCombatInfo.instance.ShowHeroHelper("幽灵之链");
            harmnum = 0L;
        }
        return harmnum;
    }

    //商人金币
    IEnumerator Equip_ShangRenJinBi()
    {
        yield return new WaitForSeconds(0.01f);
        long jinbi = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_ShangRenJinBi, XMLManage.instance.data_0));
        if (jinbi > 0)
        {
            // 70% of the coin value, capped at 80% of the boss's current blood; for example, 1000
            // coins give 700, but a boss with 500 blood takes only 400.
            long shanghai = jinbi * 7 / 10;
            if (shanghai > Boss_Dare.instance.Boss_Blood_Now * 4 / 5)
            {
                shanghai = Boss_Dare.instance.Boss_Blood_Now * 4 / 5;
            }
            ShowCombatInfo.instance.ShowHeroHelper("商人金币");
            Boss_Dare.instance.Combat_Boss_BloodLoss(shanghai);
        }
    }

    //黄金马蹄铁
    public void Equip_HuangJinMaTiTie()
    {
        // For example, rank 600 passes the 500 tier and adds 300 speed; this runs once per fight,
        // and the bonus stays on Hero_Speed for that fight.
        long equipRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_HuangJinMaTiTie, XMLManage.instance.data_0));

        if (equipRank >= 100000)
        {
            ShowCombatInfo.instance.ShowHeroHelper("黄金马蹄铁");
            Boss_Dare.instance.Hero_Speed += 1000L;
        }
        else if (equipRank >= 10000)
        {
            ShowCombatInfo.instance.ShowHeroHelper("黄金马蹄铁");
            Boss_Dare.instance.Hero_Speed += 500L;
        }
        else if (equipRank >= 500)
        {
            ShowCombatInfo.instance.ShowHeroHelper("黄金马蹄铁");
            Boss_Dare.instance.Hero_Speed += 300L;
        }
        else if (equipRank >= 1)
        {
            ShowCombatInfo.instance.ShowHeroHelper("黄金马蹄铁");
            Boss_Dare.instance.Hero_Speed += 100L;
        }
    }

    //精灵短笛
    public long Equip_JingLingDuanDi(long harmnum, Enum_HarmType harmtype)
    {
        long equipRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_JingLingDuanDi, XMLManage.instance.data_0));
        int suijishu = UnityEngine.Random.Range(0, 100);
        if (equipRank >= 100000 && suijishu < 60)
        {
            ShowCombatInfo.instance.ShowHeroHelper("精灵短笛");
            // Rank 600 with a roll of 35 hits the 500 tier (below 40), so a 5000 hit becomes 5000
            // - 1200 = 3800 before Combat_HarmNum_BaoHu handles it.
            harmnum = Boss_Dare.instance.Combat_HarmNum_BaoHu(harmnum - equipRank * 2);
        }
        else if (equipRank >= 10000 && suijishu < 50)
        {
            ShowCombatInfo.instance.ShowHeroHelper("精灵短笛");
            harmnum = Boss_Dare.instance.Combat_HarmNum_BaoHu(harmnum - equipRank * 2);
        }
        else if (equipRank >= 500 && suijishu < 40)
        {
            ShowCombatInfo.instance.ShowHeroHelper("精灵短笛");
            harmnum = Boss_Dare.instance.Combat_HarmNum_BaoHu(harmnum - equipRank * 2);
        }
        else if (equipRank >= 1 && suijishu < 30)
        {
            ShowCombatInfo.instance.ShowHeroHelper("精灵短笛");
            harmnum = Boss_Dare.instance.Combat_HarmNum_BaoHu(harmnum - equipRank * 2);
        }
        return harmnum;
    }

    //魔蚀
    void Equip_MoShi()
    {
        long shanghai = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_MoShi, XMLManage.instance.data_0));
        if (shanghai > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("魔蚀");
            // The stored value is dealt as magic damage through the boss's normal defence path
            // each time the hero attacks.
            Boss_Dare.instance.Combat_Boss_Defend(shanghai, Enum_HarmType.魔法);
        }
    }
    //木源灵露
    IEnumerator Equip_MuYuanLingLu()
    {
        yield return new WaitForSeconds(1f);
        long huifu = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_MuYuanLingLu, XMLManage.instance.data_0));
        if (huifu > 0)
        {
            // Heals 1% of max blood, capped at ten times the item value; for example, max 50000
            // and value 20 give min(500, 200) = 200.
            long huifuup = Boss_Dare.instance.Hero_Blood_Max / 100;
            if (huifuup > huifu * 10)
            {
                huifuup = huifu * 10;
            }
            ShowCombatInfo.instance.ShowHeroHelper("木源灵露");
            Boss_Dare.instance.Combat_Hero_BloodAdd(huifuup);
        }
        // The loop ends once bool_boss_switch is false or Combat_StopEquip stops it, so the heal
        // repeats about once a second while the fight lasts.
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Equip_MuYuanLingLu());
        }
    }
}
