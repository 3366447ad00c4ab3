/*
 * Holds the display data and rank for one equipment entry. The name, short info and detail text
 * are fixed at construction and read-only. The rank lives in its string field only in the form
 * produced by XMLManage.DataDispose(long) and is converted back to a long on every read of
 * EquipRank.
 */
using UnityEngine;
/// <summary>
/// 装备栏实例Item工具类  附带相关数据存储路径    以及属性和文字介绍
/// </summary>
public class EquipItemClass : MonoBehaviour
{
    private string gameName;//命名与装备名称相同，首字母加大写
    private Enum_EquipName equipName;//显示用的名称
    private string equipInfo;
    private string equipDetail;//显示在Detail界面的详细介绍
    private string equipRank;
    public EquipItemClass(string gameName, Enum_EquipName equipName, string equipInfo, string equipDetail, long equipRank)
    {
        this.gameName = gameName;
        this.equipName = equipName;
        this.equipInfo = equipInfo;
        this.equipDetail = equipDetail;
        // The long rank is converted to its stored string form here, so the field never holds a
        // plain number.
        this.equipRank = XMLManage.instance.DataDispose(equipRank);
    }
    /// <summary>
    /// 存储文件命名 
    /// </summary>
    public string GameName { get => gameName; }
    /// <summary>
    /// 显示用的名称
    /// </summary>
    public Enum_EquipName EquipName { get => equipName; }
    /// <summary>
    /// 简介
    /// </summary>
    public string EquipInfo { get => equipInfo; }
    /// <summary>
    /// 细节
    /// </summary>
    public string EquipDetail { get => equipDetail; }
    /// <summary>
    /// 等级
    /// </summary>
    public long EquipRank { get => XMLManage.instance.DataDispose(equipRank); set => equipRank = XMLManage.instance.DataDispose(value); }
}
