/*
 * Plays the opening story once. It forces portrait orientation and waits 1.1 seconds. If no marker
 * exists, it types the text into a plot panel, fades the panel out and records the marker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


//显示剧情
public class ShowPlot : MonoBehaviour
{
    public static ShowPlot instance;

    private RectTransform canvas_RectTransform;

    private GameObject plot_GameObject;

    private string start_Path;
    private string end_Path;


    private string start_Plot="传说中，魔物大陆中的魔物不断的侵袭着人类大陆，后来一位勇者前去讨伐，击败了魔物中强大的魔龙，从此大陆才变得平静安详，而勇者也隐姓埋名隐藏在了山林之中"
    +"，如今，魔物再次来袭，为了抵抗魔物，勇者的后代招募了各个佣兵协助，在人类奋起抵抗的作用下，最终将魔物从人类大陆上驱逐回去，可身为勇者的你知道，它们一定会再回来的，"
    +"为了防止魔物再次的侵扰，让人类有着幸福的生活，勇者在学习到佣兵们的各项技能后，决定告别朝夕相处的佣兵，独自一人踏上了讨伐魔王的征程，前往了魔物大陆，前方的道路艰险，"
    +"你只有不断的挑战魔物获得经验圣物，学习技能和打造装备，才有一线希望打败最终的魔王。";
    private string end_Plot;
    void Awake()
    {
        //强制竖屏
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.autorotateToPortrait = true;
        Screen.autorotateToPortraitUpsideDown = false; 
        Screen.autorotateToLandscapeLeft = false; 
        Screen.autorotateToLandscapeRight = false; 

        instance=this;

        canvas_RectTransform=GameObject.Find("Canvas").GetComponent<RectTransform>();
        start_Path="Game_Plot_Start";
        end_Path=Application.persistentDataPath+"/_EndPlot.xml";

        plot_GameObject=Resources.Load<GameObject>("Else/UI_Plot");
        
        Invoke("StartJudge",1.1f);
    }
    //开始剧情只运行一次
    void StartJudge()
    {
        // The story text itself is both the PlayerPrefs key checked here and the key saved at the
        // end.
        if(PlayerPrefs.HasKey(start_Plot)==false)
        {StartCoroutine(ShowStartPlot());}
    }

    IEnumerator ShowStartPlot()
    {
        //稍作等待
        yield return new WaitForSeconds(0.01f);

        //加载Prefabs剧情背景
        GameObject go=Instantiate(plot_GameObject,canvas_RectTransform);
        Text go_Text=go.GetComponent<Transform>().Find("Info").GetComponent<Text>();
        go_Text.text="";


        for(int i=0;i<start_Plot.Length;i++)
        {
            // One character every 0.08 seconds, so typing takes 0.08 s times the text length; e.g.
            // 500 characters take 40 seconds.
            yield return new WaitForSeconds(0.08f);
            go_Text.text+=start_Plot[i];
        }

        //等3秒渐变
        yield return new WaitForSeconds(3);
        //3秒渐出
        go.GetComponent<Image>().DOColor(new Color(0,0,0,0),3);
        // Both fades reach full transparency after 3 seconds, and the Destroy call at 5 seconds
        // leaves a 2-second margin.
        go_Text.DOColor(new Color(0,0,0,0),3);
        //5秒后删除
        Destroy(go,5);


        // The marker is written only after the whole sequence, so leaving during the story means
        // it is not written.
        XMLManage.instance.DataSave(start_Plot,"开始剧情已播放");
    }
}
