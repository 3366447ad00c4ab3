/*
 * Popup text that rises 150 units over 1.5 seconds and is destroyed at the same 1.5 seconds, so
 * the tween ends exactly as the object disappears. The movement starts in Awake, and InfoChange
 * only swaps the text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//挂载到弹窗Prefabs上
//通过移动和销毁操作完成动画
public class DoTweenManage : MonoBehaviour
{
    private RectTransform m_Transform;
    //内容
    private Text m_Text;

    void Awake()
    {
        m_Transform=this.gameObject.GetComponent<RectTransform>();
        m_Text=this.gameObject.GetComponent<Text>();
        MoveDestroy();
    }
    //外部修改内容
    public void InfoChange(string str)
    {
        m_Text.text=str;
    }
    //移动销毁
    void MoveDestroy()
    {
        //结束位置
        Vector3 end_Vector=new Vector3(m_Transform.position.x,m_Transform.position.y+150f,m_Transform.position.z);

        //移动
        m_Transform.DOMove(end_Vector,1.5f);
        //销毁
        Destroy(this.gameObject,1.5f);
    }
}
