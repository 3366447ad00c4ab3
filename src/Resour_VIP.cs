/*
 * Manages VIP time in seconds: stored through XMLManage, counted down one second per second,
 * topped up by rewarded ads or a one-time grant, and shown on a label. Awake wires the ad
 * callbacks and the name button. DataRead must then run to load the ID and time, build the detail
 * text and start the countdown. vip_Bool, which the offline and hint logic read, stays true while
 * the stored time is above zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Wind.Advertisements;

public class Resour_VIP : MonoBehaviour
{
    private delegate void OnAdClickedDelegate(string placementId);

    public static Resour_VIP instance;

    private string vip_ID;

    public bool vip_Bool;
    private long vip_Time;
    //文本
    private Text vip_Text;


    private string vip_Pay_ID;
    private string vip_Pay_Path;
    private long vip_Pay_Num;
    private string vip_Detail;


    //按钮
    private Button vip_Button;
    //私有按钮
    private Button vip_Button_Ads_BoFang;
    //已加载的广告
    private string vip_Ads_ID;
    //资源加载
    private GameObject object_Detail;

    void Awake()
    {
        instance=this;
        Advertisement.RequestPermission();
        Advertisement.Init("YOUR_APP_ID","YOUR_APP_KEY",false);


        //主角点击就会出现详细数据
        vip_Text = transform.Find("Number").GetComponent<Text>();
        //按钮
        vip_Button=transform.Find("Name").GetComponent<Button>();
        //加载资源
        object_Detail=Resources.Load<GameObject>("Else/UI_Detail_Vip");
        //按钮添加监听
        vip_Button.onClick.AddListener(VipButtonOnClick);

        //回调
        WindRewardVideoAdvertisement.Instance().SetAdLoadSuccessListener(OnAdLoadSuccessCallback);
        // Of these listeners, only load success and play end change state. The first records the
        // placement ID the ad button later shows, and the second grants the reward.
        WindRewardVideoAdvertisement.Instance().SetAdLoadFailedListener(OnAdErrorCallback);

        WindRewardVideoAdvertisement.Instance().SetAdPlayListener(OnAdPlayStartCallback);
        WindRewardVideoAdvertisement.Instance().SetAdClickedListener(OnAdClickedCallback);

        WindRewardVideoAdvertisement.Instance().SetAdClosedListener(OnAdClosedCallback);
        WindRewardVideoAdvertisement.Instance().SetAdVideoPlayEndListener(OnAdPlayEndCallback);
        WindRewardVideoAdvertisement.Instance().SetAdPlayFailedListener(OnAdPlayErrorCallback);


        vip_Pay_ID="000";
        vip_Pay_Path="CZ_Vip_chongzhi__33";
        // vip_Pay_Num is the one-time grant of 2,500,000 seconds that DataPayJudge applies when
        // the stored ID matches vip_Pay_ID.
        vip_Pay_Num=2500000;
    }

    //跳出VIP详情界面
    void VipButtonOnClick()
    {

        // Each click creates a new detail panel under the object named Canvas. The panel's own
        // button destroys it. Its text is vip_Detail, which only DataRead fills in.
        Transform parent=GameObject.Find("Canvas").GetComponent<Transform>();

        GameObject vip_Detail_Object=Instantiate(object_Detail,parent);

        //修改文本
        vip_Detail_Object.GetComponent<DetailManage>().InfoChange(vip_Detail);


        //添加按钮事件
        //获取按钮挂载
        vip_Button_Ads_BoFang=vip_Detail_Object.transform.Find("Background/Ads_BoFang").GetComponent<Button>();
        //添加监听
        vip_Button_Ads_BoFang.onClick.AddListener(Vip_Detail_Ads_BoFang_ButtonOnClick);
        //加载广告
        WindRewardVideoAdvertisement.Instance().LoadRequest("YOUR_PLACEMENT_ID_1");
        
    }

    //勇者界面按钮-看广告
    void Vip_Detail_Ads_BoFang_ButtonOnClick()
    {
        //获取上限时间
        string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_Num, XMLManage.instance.data_0);
        // The limit is checked against the stored time rather than vip_Time, so it reflects the
        // countdown that DataMinus saves each second. The placement shown is the one the last
        // load-success callback recorded.
        long ff=XMLManage.instance.DataDispose(ss);

        // Ads are shown only below 80000 s; the time is added when the ad has played to its end,
        // so one grant can push the total up to 82699 s.
        if(ff<80000)
        {
            //播放广告
            WindRewardVideoAdvertisement.Instance().Show(vip_Ads_ID);
        }
    }


    //增加勇者时间
    void DataPayJudge()
    {
        //读取玩家ID
        string id=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_ID, XMLManage.instance.data_0);

        //判定为这个玩家ID
        if(XMLManage.instance.DataDispose(id).ToString()==vip_Pay_ID)
        {
            //判定为第一次充值
            if(PlayerPrefs.HasKey(vip_Pay_Path)==false)
            {
                // The grant is guarded by the vip_Pay_Path key being absent from PlayerPrefs. The
                // marker is written right after the grant.
                DataAdd(vip_Pay_Num);

                //保存已经充值记录
                XMLManage.instance.DataSave(vip_Pay_Path,"已充值");
            }
        }
    }


    public void DataRead()
    {
        //随机选择
        string rr=Random.Range(1,10).ToString();
        // Builds an 8-digit number. The first digit is 1–9 so no leading zero shortens it,
        // followed by seven digits 0–9, giving 10,000,000 to 99,999,999.
        for(int i=0;i<7;i++)
        {rr=rr+Random.Range(0,10).ToString();}
                

        long aa=long.Parse(rr);

        Debug.Log(aa);
                
        string bb=XMLManage.instance.DataDispose(aa);
        // The random number goes in the second argument, where the other reads pass data_0. The ID
        // kept is whatever this read returns for resource_Vip_ID.
        bb=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_ID, bb);
        vip_ID=XMLManage.instance.DataDispose(bb).ToString();

        bb=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_Num, XMLManage.instance.data_0);
        vip_Time=XMLManage.instance.DataDispose(bb);

        vip_Detail="【勇者守护】据说是曾经讨伐魔物大陆的勇者遗留的守护之力，可以保证英雄在每次战斗后可以尽快的恢复\n战斗结束时结算速度由3秒减为2秒\n离线收益由60%提升为100%\n离线时间上限由10,000"
            +"秒提升至40,000秒\n【激活】可通过看广告的方式激活2,700秒（最高累计80,000秒），或联系群主激活2,500,000秒\n\nID：<color=red>"+vip_ID+"</color>";
        DataShow();

        // Only a positive stored time counts as active; zero or below means inactive.
        if(vip_Time<=0)
        {vip_Bool=false;}
        else
        {vip_Bool=true;}

        DataPayJudge();

        // Starts the countdown. Each call of DataRead starts another chain, and every chain
        // deducts one second per second.
        StartCoroutine(GameTime_Vip());
    }

    IEnumerator GameTime_Vip()
    {
        yield return new WaitForSeconds(1);
        // Each tick deducts one second through DataMinus, which clamps at zero, then starts a
        // fresh coroutine for the next second. The countdown runs while this GameObject stays
        // active.
        DataMinus(1);
        StartCoroutine(GameTime_Vip());
    }

    //增加时间
    public void DataAdd(long num)
    {
        //读取数据
        string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_Num, XMLManage.instance.data_0);
        vip_Time=XMLManage.instance.DataDispose(ss);
        //增加数值
        vip_Time=vip_Time+num;
        //字符串读取
        ss=XMLManage.instance.DataDispose(vip_Time);
        //字符串保存
        XMLManage.instance.DataSave(XMLManage.instance.resource_Vip_Num, ss);
        DataShow();
    }
    //扣除VIP时间
    public bool DataMinus(long num)
    {
        //读取数据
        string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_Num, XMLManage.instance.data_0);
        vip_Time=XMLManage.instance.DataDispose(ss);
        // Reaching exactly zero takes the else branch: with 1 second left, deducting 1 stores 0,
        // sets vip_Bool false and returns false. Deducting more than is left, as the offline logic
        // may, also stores 0.
        if(vip_Time-num>0)
        {
            vip_Time=vip_Time-num;
            //字符串读取
            ss=XMLManage.instance.DataDispose(vip_Time);
            //字符串保存
            XMLManage.instance.DataSave(XMLManage.instance.resource_Vip_Num, ss);
            vip_Bool=true;
            DataShow();
            
            return true;
        }
        else
        {
            vip_Time=0;            
            //字符串读取
            ss=XMLManage.instance.DataDispose(vip_Time);
            //字符串保存
            XMLManage.instance.DataSave(XMLManage.instance.resource_Vip_Num, ss);

            vip_Bool=false;
            DataShow();
            //数量不足
            return false;
        }
    }

    //显示在界面上
    void DataShow()
    {
        // Zero shows the inactive label. Any other value, e.g. 2700, is shown with separators as
        // 2,700.
        if(vip_Time==0)
        {
            vip_Text.text="未激活";
        }
        else
        {vip_Text.text=vip_Time.ToString("N0");}
    }

    
    //回调函数

        [AOT.MonoPInvokeCallback(typeof(WindRewardVideoAdvertisement.OnAdLoadSuccess_Delegate))]
        private void OnAdLoadSuccessCallback(string placementId)
        {
            Debug.Log("C# [OnAdLoadSuccessCallback:]" + placementId);
            // Used by Vip_Detail_Ads_BoFang_ButtonOnClick, which shows this placement.
            vip_Ads_ID=placementId;
        }

        [AOT.MonoPInvokeCallback(typeof(WindRewardVideoAdvertisement.OnAdPlay_Delegate))]
        private void OnAdPlayStartCallback(string placementId)
        {
            Debug.Log("C# [OnAdPlayStartCallback:]" + placementId);
        }


        [AOT.MonoPInvokeCallback(typeof(WindRewardVideoAdvertisement.OnAdPlayFailed_Delegate))]
        private void OnAdPlayErrorCallback(string placementId,Wind.Advertisements.Error error)
        {
            Debug.Log("C# [OnAdPlayErrorCallback:]" + placementId);

        }


        [AOT.MonoPInvokeCallback(typeof(WindRewardVideoAdvertisement.OnAdVideoPlayEnd_Delegate))]
        private void OnAdPlayEndCallback(string placementId)
        {
            Debug.Log("C# [OnAdPlayEndCallback:]" + placementId);
            //加载下一个广告
            WindRewardVideoAdvertisement.Instance().LoadRequest("YOUR_PLACEMENT_ID_2");

            //获取上限时间
            string ss=XMLManage.instance.DataRead(XMLManage.instance.resource_Vip_Num, XMLManage.instance.data_0);
            long ff=XMLManage.instance.DataDispose(ss);

            // Same 80000 s limit as the button path; the only grant, when playback finishes.
            if(ff<80000)
            {
                //增加时间
                DataAdd(2700);
            }
        }


        [AOT.MonoPInvokeCallback(typeof(OnAdClickedDelegate))]
        private void OnAdClickedCallback(string placementId)
        {
            Debug.Log("C# [OnAdClickedCallback:]" + placementId);
        }

        [AOT.MonoPInvokeCallback(typeof(WindRewardVideoAdvertisement.OnAdClosed_Delegate))]
        private void OnAdClosedCallback(string placementId, Wind.Advertisements.RewardInfo info)
        {
            Debug.Log("C# [OnAdClosedCallback:]" + placementId + ", info = " + info);
        }

        [AOT.MonoPInvokeCallback(typeof(WindRewardVideoAdvertisement.OnAdLoadFailed_Delegate))]
        private void OnAdErrorCallback(string placementId, Wind.Advertisements.Error error)
        {
            Debug.Log("C# [OnAdErrorCallback:]" + placementId + ", error = " + error);
        }
}
