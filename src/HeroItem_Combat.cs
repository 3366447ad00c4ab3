/*
 * Holds the hero's stats for one fight, built from saved upgrade levels and scaled to combat
 * values. Each stat is kept as a string through XMLManage.DataDispose, and the properties convert
 * between string and long on every read and write.
 */
using UnityEngine;

public class HeroItem_Combat : MonoBehaviour
{
    string hero_Blood_Now;
    string hero_Blood_Max;
    string hero_Attack;
    string hero_Defend;
    string hero_Speed;

    public HeroItem_Combat()
    {
        // Levels are read with default strings: data_1 for blood and attack, data_0 for defence,
        // and 10 for speed. Blood becomes level×100 for both current and maximum HP, attack ×10,
        // defence ×15, speed is unscaled; e.g. blood level 3 gives 300 of 300 HP.
        string speedStr = XMLManage.instance.DataDispose(10L);
        long bloodUp = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Blood, XMLManage.instance.data_1));
        long attackUp = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Attack, XMLManage.instance.data_1));
        long defendUp = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Defend, XMLManage.instance.data_0));
        long speedUp = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Speed, speedStr));
        hero_Blood_Now = XMLManage.instance.DataDispose(bloodUp * 100L);
        hero_Blood_Max = XMLManage.instance.DataDispose(bloodUp * 100L);
        hero_Attack = XMLManage.instance.DataDispose(attackUp * 10L);
        hero_Defend = XMLManage.instance.DataDispose(defendUp * 15L);
        hero_Speed = XMLManage.instance.DataDispose(speedUp);
    }

    /// <summary>
    /// Each property converts on access, so callers only handle long values.
    /// </summary>
    public long Hero_Blood_Now
    {
        get { return XMLManage.instance.DataDispose(hero_Blood_Now); }
        set
        {
            hero_Blood_Now = XMLManage.instance.DataDispose(value);
        }
    }
    public long Hero_Blood_Max
    {
        get { return XMLManage.instance.DataDispose(hero_Blood_Max); }
        set
        {
            hero_Blood_Max = XMLManage.instance.DataDispose(value);
        }
    }
    public long Hero_Attack
    {
        get { return XMLManage.instance.DataDispose(hero_Attack); }
        set
        {
            hero_Attack = XMLManage.instance.DataDispose(value);
        }
    }
    public long Hero_Defend
    {
        get { return XMLManage.instance.DataDispose(hero_Defend); }
        set
        {
            hero_Defend = XMLManage.instance.DataDispose(value);
        }
    }
    public long Hero_Speed
    {
        get { return XMLManage.instance.DataDispose(hero_Speed); }
        set
        {
            hero_Speed = XMLManage.instance.DataDispose(value);
        }
    }
}
