/*
 * Runs the hero's two attack skills, 斩击 and 嗜血一击, as loops that fire every 2 s while
 * Boss_Dare.instance.bool_boss_switch is true. Each loop reads its skill rank from XMLManage on
 * every tick and sends physical damage through Boss_Dare.instance.Combat_Boss_Defend. StopSkill
 * ends both loops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Combat_Skill_KuangBa : MonoBehaviour
{
    public static Combat_Skill_KuangBa instance;
    void Awake() { instance = this; }
    public void StartSkill()
    {
        StartCoroutine(Skill_KuangBa_ZhanJi());
        StartCoroutine(Skill_KuangBa_ShiXueYiJi());
    }

    public void StopSkill()
    {
        StopAllCoroutines();
    }

    //斩击
    IEnumerator Skill_KuangBa_ZhanJi()
    {
        yield return new WaitForSeconds(2f);
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_KuangBa_ZhanJi, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            // The percent of attack used rises in tiers with the rank; rank 0 or less skips the
            // strike entirely.
            long multiple = 0;
            if (skillRank >= 100000)
            {
                multiple = 80;
            }
            else if (skillRank >= 10000)
            {
                multiple = 70;
            }
            else if (skillRank >= 500)
            {
                multiple = 60;
            }
            else if (skillRank >= 1)
            {
                multiple = 50;
            }

            ShowCombatInfo.instance.ShowHeroHelper("斩击");
            Debug.Log("斩击");
            // For example, rank 600 with attack 2000 deals 2000*60/100 + 600*25 = 1200 + 15000 =
            // 16200.
            long harmnum = Boss_Dare.instance.Hero_Attack * multiple / 100 + skillRank * 25L;
            Boss_Dare.instance.Combat_Boss_Defend(harmnum, Enum_HarmType.物理);
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_KuangBa_ZhanJi());
        }
    }

    //嗜血一击
    IEnumerator Skill_KuangBa_ShiXueYiJi()
    {
        yield return new WaitForSeconds(2f);
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_KuangBa_ShiXueYiJi, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            // Costs 5% of current blood, at least 1, and deals five times that, capped at 50 per
            // rank; for example, 10000 blood costs 500 and deals 2500, or only 500 at rank 10.
            long bloodloss = Boss_Dare.instance.Hero_Blood_Now * 5 / 100;
            if (bloodloss < 1) { bloodloss = 1; }
            long shanghai = bloodloss * 5;
            if (shanghai > skillRank * 50)
            {
                shanghai = skillRank * 50;
            }
            ShowCombatInfo.instance.ShowHeroHelper("嗜血一击");
            Boss_Dare.instance.Combat_Hero_BloodLoss(bloodloss);
            Boss_Dare.instance.Combat_Boss_Defend(shanghai, Enum_HarmType.物理);

        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_KuangBa_ShiXueYiJi());
        }
    }
}
