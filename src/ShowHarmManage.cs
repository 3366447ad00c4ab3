/*
 * Keeps the player's choice to show combat numbers in a Toggle on the same object and exposes it
 * as ShowOrHide. Start loads the saved string, with "true" as the default, and every toggle change
 * writes the state back.
 */
using UnityEngine;
using UnityEngine.UI;

//用户设置是否显示战斗伤害
public class ShowHarmManage : MonoBehaviour
{
    public static ShowHarmManage instance;
    
    //参数
    private Transform m_Transform;
    private Toggle m_Toggle;
    private string data_Name="Combat_Show_Harm_Off";


    void Awake()
    {
        instance=this;
        m_Transform=this.gameObject.GetComponent<Transform>();
        m_Toggle=m_Transform.GetComponent<Toggle>();
        m_Toggle.onValueChanged.AddListener(ToggleOnClick);
    }
    void Start()
    {
        DataRead();
    }

    void ToggleOnClick(bool now_Bool)
    {
        if(now_Bool==true)
        {
            DataSave();
            Debug.Log("true");
        }
        else
        {
            DataSave();
            Debug.Log("false");
        }
    }
    //数据保存
    void DataSave()
    {XMLManage.instance.DataSave(data_Name,m_Toggle.isOn.ToString());}

    void DataRead()
    {
        string s=XMLManage.instance.DataRead(data_Name, "true");
        // bool.Parse accepts only true/false text. Setting isOn fires onValueChanged when the
        // value differs, which saves the same value again.
        m_Toggle.isOn=bool.Parse(s);
    }

    //外部通过该属性获取是否需要显示
    public bool ShowOrHide
    {get{return m_Toggle.isOn;}}
}
