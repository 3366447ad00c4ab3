/*
 * Gives the hero a repeating speed burst. While the 疾速 skill rank is above 0, each cycle adds
 * twice the rank to Hero_Speed for 5 s, takes it away again and waits 20 s before the next cycle.
 * StopSkill ends the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Combat_Skill_AnYing : MonoBehaviour
{
    public static Combat_Skill_AnYing instance;
    void Awake() { instance = this; }

    public void StartSkill()
    {
        StartCoroutine(Skill_AnYing_JiSu());
    }

    public void StopSkill()
    {
        StopAllCoroutines();
    }

    //疾速
    IEnumerator Skill_AnYing_JiSu()
    {
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_AnYing_JiSu, XMLManage.instance.data_0));

        if (skillRank > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("疾速");
            // For example, rank 300 adds 600 speed for 5 s, and the loop then repeats every 25 s;
            // with rank 0 it only waits 20 s. The same amount is subtracted after 5 s, so the
            // boost does not add up across cycles.
            Boss_Dare.instance.Hero_Speed += skillRank * 2;
            yield return new WaitForSeconds(5f);
            Boss_Dare.instance.Hero_Speed -= skillRank * 2;
        }
        yield return new WaitForSeconds(20f);
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_AnYing_JiSu());
        }
    }
}
