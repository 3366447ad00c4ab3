/*
 * Guards play time against clock changes and pays out offline rewards. Every 3 seconds it stores
 * the current time and compares real elapsed seconds with its own count. On resume it reads the
 * stored time, caps the gap by VIP status and turns it into completed boss challenges worth
 * experience, crystals and relics. Any inconsistency shows a notice, and the game quits 3 seconds
 * later.
 */
using UnityEngine;
using System;

public class GameTimeData : MonoBehaviour
{
    //实例
    public static GameTimeData instance;
    //记录上次关闭游戏的时间
    private DateTime time_Over;
    //记录上次开启游戏的时间
    private DateTime time_Start;
    //记录进入游戏后的时间，用于检测退出游戏修改时间
    private DateTime time_Check;
    //记录在线时间，用于检查离线时间是否被修改
    private int time_Test;

    //数据保存的参数
    private string data_Name="Last_Time_";
    //数据保存时间
    private DateTime dateTime=new DateTime(2021,5,30,0,0,0);
    //更新后做到版本迭代的
    private DateTime update_Time=new DateTime(2021, 6, 4, 0, 0, 0);
    //点击详情里的内容
    private string gameStart_Detail="【战斗】游戏将会自动进行战斗，解放双手\n【离线】离线不会自动战斗，但会根据离线时长获得金币经验和水晶圣物，获得量和魔物挑战耗时有关，"
            +"战斗中的信息不会保留，将重新开始战斗\n离线默认获得收益为60%，可通过激活勇者守护提高至100%\n离线时间默认最多为10,000秒，可通过激活勇者守护提高至40,000秒"
            +"\n<color=red>【详情】游戏中的绿色文字皆是按钮，点击后可查看各种详情介绍</color>\n其他内容请自行探索，更多内容敬请期待";


    void Awake()
    {
        instance = this;
        time_Check = System.DateTime.Now;
        // Both calls repeat every 3 seconds. LastCheck adds exactly 3 to time_Test on each call,
        // so the two rates must stay equal.
        InvokeRepeating("DataSave", 3,3);
        InvokeRepeating("LastCheck", 3,3);
    }

    //游戏是否进入后台
    void OnApplicationPause(bool pause)
    {
        //是否开启游戏
        if(!pause)
        {Invoke("OffTime_Logic",0.1f);}
    }
    //检查游戏是否被修改
    void LastCheck()
    {
        time_Test+=3;

        DateTime new_Time;
        new_Time=System.DateTime.Now;

        TimeSpan time1 = new TimeSpan(time_Check.Ticks);
        TimeSpan time2 = new TimeSpan(new_Time.Ticks);

        int interval = (int)time2.Subtract(time1).TotalSeconds;

        if(new_Time<dateTime)
        {
            UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，请更新至最新版本，如有疑问请及时反馈");
            Invoke("GameQuit",3f);
            return;
        }
        if(new_Time>update_Time)
        {
            UISwitchManage.instance.ShowDetail("检测到版本过旧，即将闪退，请更新至最新版本，如有疑问请及时反馈");
            Invoke("GameQuit",3f);
            return;
        }

        // Counted seconds, minus one 3-second tolerance, must not exceed real elapsed seconds.
        // Example: on the 4th call time_Test is 12; if the clock shows only 8 seconds since Awake,
        // 8 < 9 and the game quits.
        if(interval<(time_Test-3))
        {
            UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，请更新至最新版本，如有疑问请及时反馈");
            Invoke("GameQuit",3f);
            return;
        }
    }
    //游戏闪退
    void GameQuit()
    {
        Application.Quit();
    }

    //开启游戏执行的离线逻辑
    public void OffTime_Logic()
    {
        //当不是第一次开启游戏时
        if(DataJudge())
        {
            //获取当前游戏开启时间
            time_Start=System.DateTime.Now;
            //读取游戏上次关闭时间
            DataRead();

            //当开始时间小于关闭时间，即该玩家手机修改了时间，判定为修改数据
            if(time_Start<time_Over)
            {
                UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，如有疑问请及时反馈");
                Invoke("GameQuit",3f);
            }
            //当开始时间小于保存的数据时间，即本次游戏开启时间小于上次保存时间，存在修改时间的可能
            else if(time_Start<dateTime)
            {
                UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，如有疑问请及时反馈");
                Invoke("GameQuit",3f);
            }
            //当开始时间大于更新时间，说明版本过旧
            else if(time_Start>update_Time)
            {
                UISwitchManage.instance.ShowDetail("检测到版本过旧，即将闪退，请更新至最新版本，如有疑问请及时反馈");
                Invoke("GameQuit",3f);
            }

            //获取两次时间
            TimeSpan time1 = new TimeSpan(time_Over.Ticks);
            // The cast to int drops fractional seconds. DataSave runs every 3 seconds during play,
            // so time_Over is the last heartbeat and the gap is close to the real time away.
            TimeSpan time2 = new TimeSpan(time_Start.Ticks);
            //获取时间差值
            int interval = (int)time2.Subtract(time1).TotalSeconds;

            //当离线时间大于0
            if(interval>0)
            {
                long exp_Get=0;
                long crystal_Get=0;
                long equip_Get=0;

                //扣除vip时间
                Resour_VIP.instance.DataMinus(interval);

                // VIP time is deducted before this check, so vip_Bool reflects what is left after
                // the gap. With 1,000 VIP seconds and 5,000 offline, vip_Bool turns false and the
                // 10,000-second cap applies.
                if(Resour_VIP.instance.vip_Bool==true)
                {
                    if(interval>40000)
                    {interval=40000;}
                }
                else
                {
                    if(interval>10000)
                    {interval=10000;}
                }
                
                //除每次魔物挑战的时间获取收益
                long bossTimes=0;
                bossTimes=Boss_Dare.instance.BossDataRead_Time();
                
                // A zero or negative challenge time leaves every reward at 0 and avoids dividing
                // by zero. The added 2 or 3 seconds is the settlement pause after each fight,
                // which is shorter with VIP.
                if(bossTimes>0)
                {
                    if(Resour_VIP.instance.vip_Bool==true)
                    {bossTimes=bossTimes+2;}
                    else
                    {bossTimes=bossTimes+3;}
                    
                    // Example: a non-VIP gap of 15,000 s is capped to 10,000. With a 5 s challenge
                    // plus 3 s of settlement, 10,000/8 = 1,250 challenges, each paying BossExp,
                    // BossCrystalNum and one relic.
                    long offTimes=interval/bossTimes;
                
                    BossItemClass bossClass=Boss_Dare.instance.boss_Item;
                    exp_Get=bossClass.BossExp*offTimes;
                    crystal_Get=offTimes*bossClass.BossCrystalNum;
                    equip_Get=offTimes;
                }

                if(Resour_VIP.instance.vip_Bool==false)
                {
                    // Non-VIP players keep 60%, and integer math rounds down: 1,250 relics become
                    // 750, and 7 become 4.
                    exp_Get=exp_Get*6/10;
                    crystal_Get=crystal_Get*6/10;
                    equip_Get=equip_Get*6/10;
                }
                //将英雄经验添加给英雄
                HeroItem.instance.HeroExpAdd(exp_Get);
                Resour_Crystal.instance.DataAdd(crystal_Get);
                Boss_Dare.instance.Combat_Over_EquipGet(equip_Get,false);

                // Stores the current time right away, so the next resume measures from now and the
                // same gap is not paid twice.
                DataSave();

                //显示出离线时长和获得
                GameStart_Info(true,interval,exp_Get,crystal_Get,equip_Get);
            }
        }
        //如果是第一次开始游戏
        else
        {
            GameStart_Info(false,0,0,0,0);
        }
    }
    //游戏开启托管信息
    void GameStart_Info(bool offline,int interval,long exp,long crystal,long equip)
    {
        string str_Interval=interval.ToString("N0");
        string str_Exp=UISwitchManage.instance.NumDispose(exp);
        string str_Crystal=crystal.ToString("N0");
        string str_Equip=equip.ToString("N0");

        if(offline==true)
        {
            string str_Detail=gameStart_Detail+"\n您已离线<color=red>"+str_Interval+"</color>秒\n获得经验<color=red>"+str_Exp+"</color>\n获得水晶<color=red>"
            +str_Crystal+"</color>\n获得圣物<color=red>"+str_Equip+"</color>";

            UISwitchManage.instance.ShowDetail(str_Detail);
        }
        else
        {
            UISwitchManage.instance.ShowDetail(gameStart_Detail);
        }
    }

    //判断是不是第一次开始游戏
    bool DataJudge()
    {
        // A missing key means first launch. In that case the current time is written so the next
        // resume has a starting point.
        if(PlayerPrefs.HasKey(data_Name))
        {return true;}
        else
        {
            XMLManage.instance.DataSave(data_Name, System.DateTime.Now.ToString());
            return false;
        }
    }
    //保存游戏关闭时间
    public void DataSave()
    {
        // The write happens only if now is later than the last read close time and later than the
        // fixed dateTime. A clock set back before either of them leaves the stored time unchanged.
        if(time_Over<System.DateTime.Now)
        {
            if(dateTime<System.DateTime.Now)
            {
                XMLManage.instance.DataSave(data_Name, System.DateTime.Now.ToString());
            }
        }
    }
    //读取游戏关闭时间
    private void DataRead()
    {
        time_Over=Convert.ToDateTime(XMLManage.instance.DataRead(data_Name, System.DateTime.Now.ToString()));
    }
}
