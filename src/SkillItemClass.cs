/*
 * Holds one skill entry: its object name, display name, sort, info and detail texts, the storage
 * key for its rank, and its rank and upgrade cost. Rank and cost are kept as strings in
 * XMLManage.DataDispose's converted form and turned back into longs on every property read.
 */
using UnityEngine;
/// <summary>
/// 技能栏实例Item工具类
/// </summary>
public class SkillItemClass
{
    private string gameName;//命名与武器名称相同，首字母加大写
    private Enum_SkillName skillName;//显示用的名称
    private Enum_SkillSort skillSort;//技能的类型
    private string skillRank;//技能当前等级
    private string skillInfo;//技能简介
    private string skillDetail;//显示在Detail界面的详细介绍
    private string costNum;//升级所需消费
    /// <summary>
    /// Storage key that SkillItem uses to read and save the rank, separate from gameName, which in
    /// SkillItem only names the GameObject.
    /// </summary>
    private string dataPath;
    public SkillItemClass(string gameName,Enum_SkillName skillName,Enum_SkillSort skillSort,
        long skillRank, string skillInfo,string skillDetail, long costNum, string dataPath)
    {
        this.gameName = gameName;
        this.skillName = skillName;
        this.skillSort = skillSort;
        // Rank and cost arrive as longs and are converted here, so neither field holds a plain
        // number.
        this.skillRank = XMLManage.instance.DataDispose(skillRank);
        this.skillInfo = skillInfo;
        this.skillDetail = skillDetail;
        this.costNum = XMLManage.instance.DataDispose(costNum);
        this.dataPath = dataPath;
    }
    /// <summary>
    /// 存储文件命名 
    /// </summary>
    public string GameName { get => gameName; }
    /// <summary>
    /// 显示用的名称
    /// </summary>
    public Enum_SkillName SkillName { get => skillName; }
    /// <summary>
    /// 技能类型
    /// </summary>
    public Enum_SkillSort SkillSort { get => skillSort; }
    /// <summary>
    /// 当前等级
    /// </summary>
    public long SkillRank { get => XMLManage.instance.DataDispose(skillRank); set => skillRank = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 简介
    /// </summary>
    public string SkillInfo { get => skillInfo; }
    /// <summary>
    /// 细节
    /// </summary>
    public string SkillDetail { get => skillDetail;  }
    /// <summary>
    /// 升级所需的消耗
    /// </summary>
    public long CostNum { get => XMLManage.instance.DataDispose(costNum); set => costNum = XMLManage.instance.DataDispose(value); }
    /// <summary>
    /// 存储文件路径
    /// </summary>
    public string DataPath { get => dataPath;  }

}
