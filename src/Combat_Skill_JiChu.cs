/*
 * Adds the four training skills to the hero's stats once, at the start of a fight. Each rank read
 * from XMLManage is added directly to max and current blood, attack, defence or speed on
 * Boss_Dare.instance. StopSkill does nothing because no coroutines are started here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Combat_Skill_JiChu : MonoBehaviour
{
    public static Combat_Skill_JiChu instance;
    void Awake() { instance = this; }

    public void StartSkill()
    {

        Skill_JiChu_TiZhiXunLian();
        Skill_JiChu_LiLiangXunLian();
        Skill_JiChu_NaiLiXunLian();
        Skill_JiChu_MinJieXunLian();

    }

    public void StopSkill()
    {

    }

    //技能属性
    //体质训练
    void Skill_JiChu_TiZhiXunLian()
    {
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_TiZhiXunLian, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            // Max and current blood rise by the same amount, so the hero starts the fight with the
            // extra blood already filled.
            Boss_Dare.instance.Hero_Blood_Max += skillRank;
            Boss_Dare.instance.Hero_Blood_Now += skillRank;
        }
    }

    //力量训练
    void Skill_JiChu_LiLiangXunLian()
    {
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_LiLiangXunLian, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            Boss_Dare.instance.Hero_Attack += skillRank;
        }
    }

    //耐力训练
    void Skill_JiChu_NaiLiXunLian()
    {
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_NaiLiXunLian, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            Boss_Dare.instance.Hero_Defend += skillRank;
        }
    }

    //敏捷训练
    void Skill_JiChu_MinJieXunLian()
    {
        long skillRank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_MinJieXunLian, XMLManage.instance.data_0));
        if (skillRank > 0)
        {
            long num = skillRank;
            // Only the speed bonus is capped: rank 25000 adds 10000 speed, while rank 800 adds
            // 800.
            if (num > 10000)
            {
                num = 10000;
            }
            Boss_Dare.instance.Hero_Speed += num;
        }
    }
}
