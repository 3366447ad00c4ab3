/*
 * On Start it runs the empty LoadAllUI, then initializes menu switching through
 * UISwitchManage.instance.
 */
using UnityEngine;

public class UIResourceLoadManage : MonoBehaviour
{
    //初始化面板
    void Start()
    {
        LoadAllUI();
        UISwitchManage.instance.MenuSwitchInit();
    }

    void LoadAllUI()
    {

    }
}
