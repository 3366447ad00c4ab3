using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 装备栏实例Item  附带点击装备属性更新方法
/// </summary>
public class EquipItem : MonoBehaviour
{
    /// <summary>
    /// Filled only through EquipInit, so every other member assumes EquipInit has already run.
    /// </summary>
    [HideInInspector]
    public EquipItemClass item_Equip;//装备栏实例Item工具类
    private Transform m_Transform;
    private Button button_Name;
    /// <summary>
    /// 装备栏实例Item工具类赋值
    /// </summary>
    public void EquipInit(EquipItemClass i_Equip)
    {
        item_Equip = i_Equip;
        m_Transform = gameObject.GetComponent<Transform>();
        button_Name = m_Transform.Find("Name").GetComponent<Button>();
        // A listener is added on every call, so calling EquipInit twice on one object makes a
        // click open the detail twice.
        button_Name.onClick.AddListener(NameOnClick);
        m_Transform.name = item_Equip.GameName;
        m_Transform.Find("Name").GetComponent<Text>().text = item_Equip.EquipName.ToString();
        m_Transform.Find("Info").GetComponent<Text>().text = item_Equip.EquipInfo;
        m_Transform.Find("Rank/Number").GetComponent<Text>().text = item_Equip.EquipRank.ToString("N0");
    }
    /// <summary>
    /// 装备实例Item属性更新
    /// </summary>
    public void EquipUpdate()
    {
        // Reads the stored rank under GameName, which is also this object's name, so the two must
        // stay equal.
        // The saved value is held encoded and must be decoded to a long before display.
        long rank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(item_Equip.GameName, XMLManage.instance.data_0));
        m_Transform.Find("Rank/Number").GetComponent<Text>().text = rank.ToString("N0");
    }
    /// <summary>
    /// 显示装备详情
    /// </summary>
    private void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(item_Equip.EquipDetail);
    }
}
