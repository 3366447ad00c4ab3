/*
 * Heals the hero with 回春术. The loop checks Boss_Dare.instance.bool_skill_shengzhe_huichunshu each
 * cycle: while it is false, the cycle waits 3 s and then sets it to true, and each later cycle
 * waits 1 s and heals five times the skill rank. The loop restarts while bool_boss_switch is true,
 * and StopSkill ends it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Combat_Skill_ShengZhe : MonoBehaviour
{
    public static Combat_Skill_ShengZhe instance;
    void Awake() { instance = this; }

    public void StartSkill()
    {
        StartCoroutine(Skill_ShengZhe_HuiChunShu());
    }

    public void StopSkill()
    {
        StopAllCoroutines();
    }
    //回春术
    IEnumerator Skill_ShengZhe_HuiChunShu()
    {
        // The flag only decides between the 3 s warm-up and the 1 s heal; once set to true here,
        // every later cycle heals. For example, rank 40 heals 200 per second.
        if (Boss_Dare.instance.bool_skill_shengzhe_huichunshu)
        {
            yield return new WaitForSeconds(1f);
            long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_ShengZhe_HuiChunShu, XMLManage.instance.data_0));
            if (skillRank > 0)
            {
                ShowCombatInfo.instance.ShowHeroHelper("回春术");
                long huifu = skillRank * 5L;
                Boss_Dare.instance.Combat_Hero_BloodAdd(huifu);
            }
        }
        else
        {
            yield return new WaitForSeconds(3f);
            Boss_Dare.instance.bool_skill_shengzhe_huichunshu = true;
        }
        if (Boss_Dare.instance.bool_boss_switch)
        {
            StartCoroutine(Skill_ShengZhe_HuiChunShu());
        }
    }
}
