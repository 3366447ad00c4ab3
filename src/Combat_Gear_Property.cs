/*
 * Raises the hero's combat stats by a percentage for each piece of gear. StartGearProperty reads
 * the weapon, helmet, armour and boots values from XMLManage and adds that percent of attack, max
 * blood, defence and speed on Boss_Dare.instance, showing a message for each bonus that applies. A
 * value of 0 or less leaves the stat unchanged.
 */
using UnityEngine;

public class Combat_Gear_Property : MonoBehaviour
{
    public static Combat_Gear_Property instance;
    void Awake() { instance = this; }

    public void StartGearProperty()
    {
        Gear_WuQi_Property();
        Gear_TouKui_Property();
        Gear_HuJia_Property();
        Gear_ZhanXue_Property();
    }

    void Gear_WuQi_Property()
    {
        long shuxing = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_wuqi_Property, XMLManage.instance.data_0));
        if (shuxing > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("武器属性加成");
            // Integer percent of the current attack; for example, value 20 with attack 1500 adds
            // 300, and the bonus builds on any bonus already added this fight.
            Boss_Dare.instance.Hero_Attack += shuxing * Boss_Dare.instance.Hero_Attack/ 100;
        }
    }

    void Gear_TouKui_Property()
    {
        long shuxing = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_toukui_Property, XMLManage.instance.data_0));
        if (shuxing > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("头盔属性加成");
            // The same amount goes to both max and current blood, so the hero's missing blood
            // stays the same; for example, 10% of 8000 adds 800 to each.
            long numup = shuxing * Boss_Dare.instance.Hero_Blood_Max / 100;
            Boss_Dare.instance.Hero_Blood_Max += numup;
            Boss_Dare.instance.Hero_Blood_Now += numup;
        }
    }

    void Gear_HuJia_Property()
    {
        long shuxing = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_hujia_Property, XMLManage.instance.data_0));
        if (shuxing > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("护甲属性加成");
            Boss_Dare.instance.Hero_Defend += shuxing * Boss_Dare.instance.Hero_Defend / 100;
        }
    }

    void Gear_ZhanXue_Property()
    {
        long shuxing = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_zhanxue_Property, XMLManage.instance.data_0));
        if (shuxing > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("战靴属性加成");
            Boss_Dare.instance.Hero_Speed += shuxing * Boss_Dare.instance.Hero_Speed / 100;
        }
    }

}
