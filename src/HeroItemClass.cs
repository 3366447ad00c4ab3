/*
 * Holds the hero panel's detail texts and its numeric values: rank, current and required
 * experience, growth points and the four growth stats. Every numeric value is kept as a string and
 * exposed as a long property. Each getter converts the string through XMLManage.DataDispose, and
 * each setter stores the converted form of the new value.
 */
using UnityEngine;
/// <summary>
/// 英雄成长面板工具类
/// </summary>
public class HeroItemClass
{
    private string hero_Property_Detail;//英雄属性设置的描述说明
    private string hero_Grow_Detail;//英雄成长属性设置的描述说明
    private string hero_Rank_Num;//英雄当前等级
    private string hero_Exp_Now;//英雄当前拥有的经验值
    /// <summary>
    /// HeroItem works out the next-rank requirement as rank × 100 and does not read this value.
    /// </summary>
    private string hero_Exp_Max;//升级下一级所需的经验值
    /// <summary>
    /// GrowAddLogic in HeroItem sets this after each spend.
    /// </summary>
    private string hero_Grow_Num;//英雄成长属性的数值
    /// <summary>
    /// The four stat setters are called by HeroItem's add handlers with the raised value.
    /// </summary>
    private string hero_Grow_Blood;//英雄生命属性成长
    private string hero_Grow_Attack;//英雄攻击属性成长
    private string hero_Grow_Defend;//英雄防御属性成长
    private string hero_Grow_Speed;//英雄敏捷属性成长
    /// <summary>
    /// Unlike the gear, equipment and skill item classes, this constructor takes the numeric values
    /// as strings and stores them unchanged. Callers must therefore pass them already in the stored
    /// form that the properties convert back.
    /// </summary>
    public HeroItemClass(string hero_Property_Detail, string hero_Grow_Detail,
        string hero_Rank_Num, string hero_Exp_Now, string hero_Exp_Max,
        string hero_Grow_Num, string hero_Grow_Blood, string hero_Grow_Attack, string hero_Grow_Defend,
        string hero_Grow_Speed)
    {
        this.hero_Property_Detail = hero_Property_Detail;
        this.hero_Grow_Detail = hero_Grow_Detail;
        this.hero_Rank_Num = hero_Rank_Num;
        this.hero_Exp_Now = hero_Exp_Now;
        this.hero_Exp_Max = hero_Exp_Max;
        this.hero_Grow_Num = hero_Grow_Num;
        this.hero_Grow_Blood = hero_Grow_Blood;
        this.hero_Grow_Attack = hero_Grow_Attack;
        this.hero_Grow_Defend = hero_Grow_Defend;
        this.hero_Grow_Speed = hero_Grow_Speed;
    }
    /// <summary>
    /// 英雄属性设置的描述说明
    /// </summary>
    public string Hero_Property_Detail { get => hero_Property_Detail; }
    /// <summary>
    /// 英雄成长属性设置的描述说明
    /// </summary>
    public string Hero_Grow_Detail { get => hero_Grow_Detail; }
    /// <summary>
    /// 英雄当前等级
    /// </summary>
    public long Hero_Rank_Num { get => XMLManage.instance.DataDispose(hero_Rank_Num); set => hero_Rank_Num = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 英雄当前拥有的经验值
    /// </summary>
    public long Hero_Exp_Now { get => XMLManage.instance.DataDispose(hero_Exp_Now); set => hero_Exp_Now = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 升级下一级所需的经验值
    /// </summary>
    public long Hero_Exp_Max { get => XMLManage.instance.DataDispose(hero_Exp_Max); set => hero_Exp_Max = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 英雄成长属性的数值
    /// </summary>
    public long Hero_Grow_Num { get => XMLManage.instance.DataDispose(hero_Grow_Num); set => hero_Grow_Num = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 英雄生命属性成长
    /// </summary>
    public long Hero_Grow_Blood { get => XMLManage.instance.DataDispose(hero_Grow_Blood); set => hero_Grow_Blood = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 英雄攻击属性成长
    /// </summary>
    public long Hero_Grow_Attack { get => XMLManage.instance.DataDispose(hero_Grow_Attack); set => hero_Grow_Attack = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 英雄防御属性成长
    /// </summary>
    public long Hero_Grow_Defend { get => XMLManage.instance.DataDispose(hero_Grow_Defend); set => hero_Grow_Defend = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 英雄敏捷属性成长
    /// </summary>
    public long Hero_Grow_Speed { get => XMLManage.instance.DataDispose(hero_Grow_Speed); set => hero_Grow_Speed = XMLManage.instance.DataDispose(value); }
}
