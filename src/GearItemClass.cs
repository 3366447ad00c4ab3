/*
 * Holds one gear entry's storage key, type, detail text, property value and skill; the numeric
 * values live as strings in XMLManage.DataDispose's form and are converted to longs when read.
 */
using UnityEngine;
/// <summary>
/// 装备栏实例Item工具类  附带装备存储路径
/// </summary>
public class GearItemClass
{
    private string gameName;//命名与武器名称相同，首字母加大写
    private Enum_GearName gearName;//显示用的名称
    private string gearDetail;//显示在Detail界面的详细介绍
    private string gearProperty;//武器当前属性
    private string gearSkill;//武器当前技能
    public GearItemClass( string gameName, Enum_GearName gearName, string gearDetail,
        long gearProperty, string gearSkill)
    {
        this.gameName = gameName;
        this.gearName = gearName;
        this.gearDetail = gearDetail;
        // The long property is converted to its stored string form on construction.
        this.gearProperty = XMLManage.instance.DataDispose(gearProperty);
        // gearSkill is kept exactly as passed, while the GearSkill setter parses its argument as a
        // long and stores the converted form, and its getter converts back and returns that number
        // as text.
        this.gearSkill = gearSkill;
    }
    /// <summary>
    /// 存储文件命名 
    /// </summary>
    public string GameName { get => gameName; }
    /// <summary>
    /// 显示用的名称
    /// </summary>
    public Enum_GearName GearName { get => gearName; }
    /// <summary>
    /// 显示在Detail界面的详细描述
    /// </summary>
    public string GearDetail { get => gearDetail; }
    /// <summary>
    /// 装备当前属性
    /// </summary>
    public long GearProperty { get => XMLManage.instance.DataDispose(gearProperty); set { gearProperty = XMLManage.instance.DataDispose(value); } }
    /// <summary>
    ///装备给英雄加的技能
    /// </summary>
    public string GearSkill { get => XMLManage.instance.DataDispose(gearSkill).ToString(); set { long l = long.Parse(value); gearSkill = XMLManage.instance.DataDispose(l); } }
}
