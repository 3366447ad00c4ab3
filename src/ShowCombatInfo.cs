/*
 * Sends combat text to floating popups, colored by source: white for the boss, green for hero
 * damage and red for damage the hero takes. Nothing is shown while the damage toggle is off. Only
 * a bare "+" or "-" gets the formatted num appended, e.g. "-" with 1500 becomes "-" followed by
 * NumDispose(1500). Any other string is shown as given, and num is ignored.
 */
using UnityEngine;

//战斗信息的显示
public class ShowCombatInfo : MonoBehaviour
{
    public static ShowCombatInfo instance;
    void Awake()
    {
        instance=this;
    }
    
    //魔物造成伤害的文本信息
    public void ShowBossDefend(string str,long num=0)
    {
        if(ShowHarmManage.instance.ShowOrHide)
        {
            //数值转换
            if(str=="+" || str=="-")
            {str=str+UISwitchManage.instance.NumDispose(num);}

            UISwitchManage.instance.ShowCombat_HarmInfo(str,Color.white);
        }
    }
    //英雄造成伤害的文本信息
    public void ShowHeroHelper(string str,long num=0)
    {
        if(ShowHarmManage.instance.ShowOrHide)
        {
            //数值转换
            if(str=="+" || str=="-")
            {str=str+UISwitchManage.instance.NumDispose(num);}
            
            UISwitchManage.instance.ShowCombat_HarmInfo(str,Color.green);
        }
    }
    //英雄接收伤害的文本信息
    public void ShowHeroDefend(string str,long num=0)
    {
        if(ShowHarmManage.instance.ShowOrHide)
        {
            //数值转换
            if(str=="+" || str=="-")
            {str=str+UISwitchManage.instance.NumDispose(num);}
            
            UISwitchManage.instance.ShowCombat_HarmInfo(str,Color.red);
        }
    }
}
