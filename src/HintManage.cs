/*
 * Hint popup whose lifetime starts when InfoChange sets its text. It destroys itself 2 seconds
 * later for VIP players and 3 seconds later for everyone else.
 */
using UnityEngine;
using UnityEngine.UI;

//挂载到弹窗Prefabs上
//弹窗两到三秒钟后销毁
public class HintManage : MonoBehaviour
{
    
    private Transform m_Transform;
    //内容
    private Text info;

    void Awake()
    {
        m_Transform=this.gameObject.GetComponent<Transform>();
        info=m_Transform.Find("Info").GetComponent<Text>();
    }
    //外部修改内容
    public void InfoChange(string str)
    {
        info.text=str;
        if(Resour_VIP.instance.vip_Bool)
        {Destroy(this.gameObject,2);}
        else
        {Destroy(this.gameObject,3);}
    }

    
}
