/*
 * Casts 火球术 every 3 s while Boss_Dare.instance.bool_boss_switch is true. Each cast reads the skill
 * rank from XMLManage, picks a percent of hero attack by tier, adds a flat amount per rank and
 * sends the total as magic damage through Combat_Boss_Defend. StopSkill ends the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Combat_Skill_YuanSu : MonoBehaviour
{
    public static Combat_Skill_YuanSu instance;
    void Awake() { instance = this; }

    public void StartSkill()
    {
        StartCoroutine(Skill_YuanSu_HuoQiuShu());
    }

    public void StopSkill()
    {
        StopAllCoroutines();
    }

    //火球术
    IEnumerator Skill_YuanSu_HuoQiuShu()
    {
        yield return new WaitForSeconds(3f);
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_YuanSu_HuoQiuShu, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            long multiple = 0;
            if (skillRank >= 100000)
            {
                multiple = 20;
            }
            else if (skillRank >= 10000)
            {
                multiple = 15;
            }
            else if (skillRank >= 500)
            {
                multiple = 10;
            }
            else if (skillRank >= 1)
            {
                multiple = 5;
            }

            ShowCombatInfo.instance.ShowHeroHelper("火球术");
            // For example, rank 500 with attack 1000 uses the 10% tier and deals 100 + 500*20 =
            // 10100; at high ranks the flat part per rank outweighs the attack part.
            long harmnum = Boss_Dare.instance.Hero_Attack * multiple / 100 + skillRank * 20L;
            Boss_Dare.instance.Combat_Boss_Defend(harmnum, Enum_HarmType.魔法);
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_YuanSu_HuoQiuShu());
        }
    }
}
