/*
 * Closable detail panel. Clicking the Button on the panel's own root destroys the whole panel.
 * InfoChange writes into the Text at Background/Info, which Awake must already have located.
 */
using UnityEngine;
using UnityEngine.UI;

//详细面板的修改和销毁
public class DetailManage : MonoBehaviour
{
    private Transform m_Transform;
    private Button m_Button;
    //内容
    private Text info;

    void Awake()
    {
        m_Transform=this.gameObject.GetComponent<Transform>();
        m_Button=this.gameObject.GetComponent<Button>();
        //添加监听
        m_Button.onClick.AddListener(DetailOnClick);

        //获取内容组件
        info=m_Transform.Find("Background/Info").GetComponent<Text>();
    }

    //删除自己
    void DetailOnClick()
    {
        Destroy(this.gameObject);
    }


    //外部修改内容
    public void InfoChange(string str)
    {info.text=str;}
}
