/*
 * Floating combat number. On creation it jumps to a random point around its parent, drifts 100
 * units up over one second and destroys itself at that same second. Awake does the placement and
 * schedules the removal, so a caller that instantiates it only has to call InfoChange to set the
 * text and color.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;



//脚本挂载在提示预制体上
//会随机出现在某玩家上，精确到像素点
//并向上移动，最后销毁
public class Combat_HarmInfo : MonoBehaviour
{
    private RectTransform m_Transform;
    private RectTransform parent_Transform;
    private Text m_Text;
    

    void Awake()
    {
        m_Transform=this.gameObject.GetComponent<RectTransform>();
        parent_Transform=m_Transform.parent.GetComponent<RectTransform>();

        m_Text=this.gameObject.GetComponent<Text>();
        AutoMoveDestroy();
    }

    //修改内容
    public void InfoChange(string str,Color color)
    {
        m_Text.text=str;
        m_Text.color=color;
    }
    //随机一个位置并移动销毁
    public void AutoMoveDestroy()
    {
        // The offset is a random x in -300..300 and a random y in -300..200, so the number tends
        // to appear lower on the parent rather than higher.
        m_Transform.position=parent_Transform.position+new Vector3(Random.Range(-300f,300f),Random.Range(-300f,200f),0);
        Vector3 end_Vector=new Vector3(m_Transform.position.x,m_Transform.position.y+100f,0);

        m_Transform.DOMove(end_Vector,1f);
        
        //销毁
        Destroy(this.gameObject,1);
    }
}
