using UnityEngine;
using UnityEngine.UI;
public class GearItem : MonoBehaviour
{
    [HideInInspector]
    public GearItemClass item_Gear;//装备栏实例Item工具类
    private Text text_Property;
    private Text text_Skill;
    private Button button_Name;
    private Button button_ForgeGold;
    private Button button_ForgeCrystal;
    public void GearInit(GearItemClass i_Gear)
    {
        item_Gear = i_Gear;
        text_Property = transform.Find("Property/Info").GetComponent<Text>();
        text_Skill = transform.Find("Skill/Info").GetComponent<Text>();
        button_Name = transform.Find("Name").GetComponent<Button>();
        button_ForgeGold = transform.Find("Forge_Gold").GetComponent<Button>();
        button_ForgeCrystal = transform.Find("Forge_Crystal").GetComponent<Button>();
        button_Name.onClick.AddListener(NameOnClick);
        button_ForgeGold.onClick.AddListener(ForgeGoldOnClick);
        button_ForgeCrystal.onClick.AddListener(ForgeCrystalOnClick);
        transform.name = item_Gear.GameName;
        transform.Find("Name").GetComponent<Text>().text = item_Gear.GearName.ToString();
        GearInfoShow();
        
    }
    /// <summary>
    /// 显示装备属性信息
    /// </summary>
    private void GearInfoShow()
    {

        // Only the four enum values get a property line; any other value leaves text_Property as
        // the prefab set it.
        if (item_Gear.GearName == Enum_GearName.武器)
        {
            text_Property.text = GameNumberManage.instance.gear_WuQi_Property_Info + item_Gear.GearProperty + "%";
        }
        else if (item_Gear.GearName == Enum_GearName.护甲)
        {
            text_Property.text = GameNumberManage.instance.gear_HuJia_Property_Info + item_Gear.GearProperty + "%";
        }
        else if (item_Gear.GearName == Enum_GearName.头盔)
        {
            text_Property.text = GameNumberManage.instance.gear_TouKui_Property_Info + item_Gear.GearProperty + "%";
        }
        else if (item_Gear.GearName == Enum_GearName.战靴)
        {
            text_Property.text = GameNumberManage.instance.gear_ZhanXue_Property_Info + item_Gear.GearProperty + "%";
        }
        
        // The skill line always shows a fixed placeholder and does not use GearSkill.
        text_Skill.text = "【暂未开放，敬请期待】";

    }

    /// <summary>
    /// 显示装备详情
    /// </summary>
    private void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(item_Gear.GearDetail);
    }
    /// <summary>
    /// 强化方法
    /// </summary>
    private void ForgeGoldOnClick()
    {
        string s_1 = XMLManage.instance.DataRead(item_Gear.GameName, XMLManage.instance.data_0);
        long l_1 = XMLManage.instance.DataDispose(s_1);
        bool b = false;//扣除锻造所需水晶是否成功
        // The cost grows with the current level, so level 40 costs 40,000 crystals; levels of 100
        // and above charge nothing and only show the cap message.
        if(l_1 > 0 && l_1 < 100)
        {
            if (Resour_Crystal.instance.DataMinus(l_1 * 1000))
            {
                b = true;
            }
        }
        else if (l_1 == 0)
        {
            if (Resour_Crystal.instance.DataMinus(1000))
            {
                b = true;
            }
        }
        else//装备强化大于100  不能成功强化
        {
            UISwitchManage.instance.ShowDoTween("装备属性已达上限");
        }
            
        // Crystals are taken before the roll, so a failed forge still spends them.
        if (b)//能够通过这个判定 说明扣除水晶成功
        {
            // Random.Range with int arguments excludes the upper bound, so a lies between 0 and
            // 9999.
            int a = Random.Range(0, 10000);//根据当前等级设置锻造成功率
            // For a level L, every threshold whose level bound exceeds L applies, and the largest
            // of those decides. Below level 5 the bound of 10000 can never be met, so forging from
            // levels 0 to 4 always succeeds. At level 12 the binding threshold is 8000, so a roll
            // of 8000 or more, a 20% chance, fails.
            if ((l_1 >= 5 || a >= 10000)
                && (l_1 >= 10 || a >= 9000)
                && (l_1 >= 15 || a >= 8000)
                && (l_1 >= 20 || a >= 7000)
                && (l_1 >= 25 || a >= 6000)
                && (l_1 >= 30 || a >= 5000)
                && (l_1 >= 35 || a >= 4000)
                && (l_1 >= 40 || a >= 3000)
                && (l_1 >= 45 || a >= 2000)
                && (l_1 >= 50 || a >= 1000)
                && (l_1 >= 55 || a >= 800)
                && (l_1 >= 60 || a >= 600)
                && (l_1 >= 65 || a >= 400)
                && (l_1 >= 70 || a >= 300)
                && (l_1 >= 75 || a >= 200)
                && (l_1 >= 80 || a >= 100)
                && (l_1 >= 85 || a >= 50)
                && (l_1 >= 90 || a >= 10)
                && (l_1 >= 95 || a >= 5)
                && (l_1 >= 100 || a >= 1))
            {
                b = false;
                UISwitchManage.instance.ShowDoTween("强化锻造失败");
            }

            // A success here means both the crystal charge and the roll went through.
            if (b)//能通过这个判定 说明随机数成功
            {
                UISwitchManage.instance.ShowDoTween("强化锻造成功");
                l_1 += 1;
                // Saves under GameName, the same key used for the read at the top of this method.
                XMLManage.instance.DataSave(item_Gear.GameName, XMLManage.instance.DataDispose(l_1));
                if (item_Gear.GearName == Enum_GearName.武器)
                {
                    text_Property.text = GameNumberManage.instance.gear_WuQi_Property_Info + l_1 + "%";
                }
                else if (item_Gear.GearName == Enum_GearName.头盔)
                {
                    text_Property.text = GameNumberManage.instance.gear_TouKui_Property_Info + l_1 + "%";
                }
                else if (item_Gear.GearName == Enum_GearName.护甲)
                {
                    text_Property.text = GameNumberManage.instance.gear_HuJia_Property_Info + l_1 + "%";
                }
                else if (item_Gear.GearName == Enum_GearName.战靴)
                {
                    text_Property.text = GameNumberManage.instance.gear_ZhanXue_Property_Info + l_1 + "%";
                }
            }//强化成功后修改显示属性 otherwise 失败
        }
    }
    /// <summary>
    /// 金钱至上啊金钱至上
    /// </summary>
    private void ForgeCrystalOnClick()
    {
        UISwitchManage.instance.ShowDoTween("暂未开放，敬请期待");
        
    }
}
