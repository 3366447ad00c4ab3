/*
 * Drives one skill row: SkillInit wires its name and upgrade buttons, renames the GameObject and
 * shows the rank and cost from the SkillItemClass passed in. Upgrading reads the saved rank under
 * the skill's DataPath, buys one or more levels with crystals through Resour_Crystal and saves the
 * raised rank.
 */
using UnityEngine;
using UnityEngine.UI;
public class SkillItem : MonoBehaviour
{
    public SkillItemClass item_Skill;
    private Text text_Rank;
    private Text text_CostNum;
    private Button button_Name;
    private Button button_Upgrade;
    /// <summary>
    /// 技能栏实例Item工具类赋值
    /// </summary>
    public void SkillInit(SkillItemClass i_Skill)
    {
        item_Skill = i_Skill;
        text_Rank = transform.Find("Rank/Number").GetComponent<Text>();
        text_CostNum = transform.Find("Cost/Number").GetComponent<Text>();
        button_Name = transform.Find("Name").GetComponent<Button>();
        button_Upgrade = transform.Find("Upgrade").GetComponent<Button>();
        button_Name.onClick.AddListener(NameOnClick);
        button_Upgrade.onClick.AddListener(UpgradeOnClick);
        transform.name = item_Skill.GameName;
        transform.Find("Name").GetComponent<Text>().text = item_Skill.SkillName.ToString();
        transform.Find("Info").GetComponent<Text>().text = item_Skill.SkillInfo;
        UIUpdate();
    }
    /// <summary>
    /// 属性更新
    /// </summary>
    private void UIUpdate()
    {
        text_Rank.text = item_Skill.SkillRank.ToString("N0");
        text_CostNum.text = UISwitchManage.instance.NumDispose(item_Skill.CostNum);
    }
    /// <summary>
    /// 显示技能详情
    /// </summary>
    private void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(item_Skill.SkillDetail);
    }
    /// <summary>
    /// 升级方法
    /// </summary>
    private void UpgradeOnClick()
    {
        // The rank is stored under DataPath, not under the GameName the object is named after.
        long rank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(item_Skill.DataPath, XMLManage.instance.data_0));
        var cost = item_Skill.CostNum;
        long crystal = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.resource_Crystal_Num, XMLManage.instance.data_0));
        // One level is bought unless crystals exceed 20 × cost; then crystal / 10 / cost levels
        // are bought, roughly a tenth of the balance, so 50000 crystals at cost 100 buy 50 levels
        // for 5000. The cost per level stays CostNum whatever the rank.
        var levels = 1L;
        if (crystal > cost * 20)
        {
            levels = crystal / 10 / cost;
        }
        if (Resour_Crystal.instance.DataMinus(levels * cost))
        {
            rank += levels;
            XMLManage.instance.DataSave(item_Skill.DataPath, XMLManage.instance.DataDispose(rank));
            text_Rank.text = rank.ToString("N0");
        }

    }
}
