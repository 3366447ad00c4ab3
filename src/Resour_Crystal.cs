/*
 * Crystal counter shown in the UI. Every add or subtract first rereads the stored count through
 * XMLManage, changes it, writes it back and refreshes the label. The stored value, not the field,
 * is the source of truth. Clicking the name shows the crystal description.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resour_Crystal : MonoBehaviour
{
    //实例
    public static Resour_Crystal instance;
    //水晶数量
    private long crystal_Num;
    //文本
    private Text crystal_Text;
    //按钮
    private Button crystal_Button;


    void Awake()
    {
        //实例
        instance=this;
        //文本
        crystal_Text=transform.Find("Number").GetComponent<Text>();
        //按钮
        crystal_Button=transform.Find("Name").GetComponent<Button>();
        //按钮添加监听
        crystal_Button.onClick.AddListener(CrystalButtonOnClick);
    }
    //读取数据
    public void DataRead()
    {
        string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Crystal_Num, XMLManage.instance.data_0);
        crystal_Num=XMLManage.instance.DataDispose(ss);
        DataShow();
    }
    //增加数量
    public void DataAdd(long num)
    {
        //读取数据
        string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Crystal_Num, XMLManage.instance.data_0);
        crystal_Num=XMLManage.instance.DataDispose(ss);
        //增加数值
        crystal_Num+=num;
        
        //字符串读取
        ss=XMLManage.instance.DataDispose(crystal_Num);
        //字符串保存
        XMLManage.instance.DataSave(XMLManage.instance.resource_Crystal_Num,ss);
        DataShow();
    }
    //减少数量
    public bool DataMinus(long num)
    {
        //读取数据
        string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Crystal_Num, XMLManage.instance.data_0);
        crystal_Num=XMLManage.instance.DataDispose(ss);
        //数量足够
        if(crystal_Num>=num)
        {
            crystal_Num-=num;
        
            //字符串读取
            ss=XMLManage.instance.DataDispose(crystal_Num);
            //字符串保存
            XMLManage.instance.DataSave(XMLManage.instance.resource_Crystal_Num,ss);
            DataShow();
            return true;
        }
        else
        {
            UISwitchManage.instance.ShowDoTween("水晶不足");
            return false;
        }
    }

    //点击名字提示水晶作用
    void CrystalButtonOnClick()
    {
        UISwitchManage.instance.ShowDetail(GameNumberManage.instance.resour_Crystal_Detail);
    }
    //显示数据
    void DataShow()
    {
        // N0 adds group separators, e.g. 1234567 becomes 1,234,567.
        crystal_Text.text=crystal_Num.ToString("N0");
    }
}
