/*
 * Drives one gear row in the UI. GearInit wires its three buttons, renames the GameObject to the
 * gear's storage key and fills the property text from the GearItemClass passed in. Forging with
 * gold reads the saved level under that key, spends crystals through Resour_Crystal and rolls a
 * level-dependent success chance. On success it saves the new level and rewrites the property text
 * as that level followed by a percent sign. The crystal forge button only shows a
 * not-yet-available message.
 */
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
        // The object takes the storage key as its name, and ForgeGoldOnClick reads and saves the
        // level under the same GameName.
        transform.name = item_Gear.GameName;
        transform.Find("Name").GetComponent<Text>().text = item_Gear.GearName.ToString();
        GearInfoShow();
        
    }
    /// <summary>
    /// 显示装备属性信息
    /// </summary>
    private void GearInfoShow()
    {

        // Each gear type pairs its label from GameNumberManage with GearProperty and a percent
        // sign; an enum value not listed here leaves the property text as it was.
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
        long level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(item_Gear.GameName, XMLManage.instance.data_0));
        bool success = false;//扣除锻造所需水晶是否成功
        // Cost grows with level: levels 1 to 99 cost level × 1000 crystals (level 7 costs 7000),
        // and level 0 costs 1000, the same as level 1.
        if(level > 0 && level < 100)
        {
            // success is set only when DataMinus reports true, so an attempt that is not paid for
            // never rolls or saves.
            if (Resour_Crystal.instance.DataMinus(level * 1000))
            {
                success = true;
            }
        }
        else if (level == 0)
        {
            if (Resour_Crystal.instance.DataMinus(1000))
            {
                success = true;
            }
        }
        else//装备强化大于100  不能成功强化
        {
            // Any level outside 0 to 99 lands here, so no crystals are spent and no roll is made.
            UISwitchManage.instance.ShowDoTween("装备属性已达上限");
        }
            
        if (success)//能够通过这个判定 说明扣除水晶成功
        {
            // Random.Range with int arguments excludes the upper bound, so roll lies between 0 and
            // 9999.
            int roll = Random.Range(0, 10000);//根据当前等级设置锻造成功率
            // The attempt fails when roll is at or above the threshold of the first tier whose
            // level bound exceeds the current level, since every lower bound is already met.
            // Levels 0 to 4 need roll ≥ 10000, which cannot happen, so they always succeed; level
            // 12 fails at roll ≥ 8000 (20 percent); level 52 fails at roll ≥ 800 (92 percent);
            // level 97 succeeds only on roll 0.
            if ((level >= 5 || roll >= 10000)
                && (level >= 10 || roll >= 9000)
                && (level >= 15 || roll >= 8000)
                && (level >= 20 || roll >= 7000)
                && (level >= 25 || roll >= 6000)
                && (level >= 30 || roll >= 5000)
                && (level >= 35 || roll >= 4000)
                && (level >= 40 || roll >= 3000)
                && (level >= 45 || roll >= 2000)
                && (level >= 50 || roll >= 1000)
                && (level >= 55 || roll >= 800)
                && (level >= 60 || roll >= 600)
                && (level >= 65 || roll >= 400)
                && (level >= 70 || roll >= 300)
                && (level >= 75 || roll >= 200)
                && (level >= 80 || roll >= 100)
                && (level >= 85 || roll >= 50)
                && (level >= 90 || roll >= 10)
                && (level >= 95 || roll >= 5)
                && (level >= 100 || roll >= 1))
            {
                // Crystals were already deducted above, so a failed roll consumes them without
                // raising the level.
                success = false;
                UISwitchManage.instance.ShowDoTween("强化锻造失败");
            }

            if (success)//能通过这个判定 说明随机数成功
            {
                UISwitchManage.instance.ShowDoTween("强化锻造成功");
                level += 1;
                // The incremented level is converted back to its stored string form and saved
                // under the gear's key.
                XMLManage.instance.DataSave(item_Gear.GameName, XMLManage.instance.DataDispose(level));
                // The displayed property equals the new level itself, so forging from 7 to 8 shows
                // the label followed by 8%.
                if (item_Gear.GearName == Enum_GearName.武器)
                {
                    text_Property.text = GameNumberManage.instance.gear_WuQi_Property_Info + level + "%";
                }
                else if (item_Gear.GearName == Enum_GearName.头盔)
                {
                    text_Property.text = GameNumberManage.instance.gear_TouKui_Property_Info + level + "%";
                }
                else if (item_Gear.GearName == Enum_GearName.护甲)
                {
                    text_Property.text = GameNumberManage.instance.gear_HuJia_Property_Info + level + "%";
                }
                else if (item_Gear.GearName == Enum_GearName.战靴)
                {
                    text_Property.text = GameNumberManage.instance.gear_ZhanXue_Property_Info + level + "%";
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
