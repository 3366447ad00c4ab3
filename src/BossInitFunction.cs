/*
 * Shows one boss as an entry in a UI list and holds that boss's stats. BossInit binds a
 * BossItemClass to the entry: it caches the child buttons, hooks up their click handlers, renames
 * the GameObject to the boss's GameName and fills the text fields. BossUpdate later refreshes only
 * the time text by reading XMLManage data keyed by that GameName, so it relies on BossInit having
 * run first to set m_Transform and item_Boss. BossItemClass stores every numeric stat as a string
 * made by XMLManage.instance.DataDispose and converts it back to long with the same call each time
 * it is read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BossItem : MonoBehaviour
{
    //Obj对应的Boss名字
    public BossItemClass item_Boss;

    /// <summary>
    /// Cached in BossInit so that BossUpdate can find the "Time/Number" child without searching the
    /// scene again.
    /// </summary>
    Transform m_Transform;
    Button button_Name;
    Button button_Dare;


    //Boss初始化
    public void BossInit(BossItemClass i_Boss)
    {
        item_Boss = i_Boss;

        // Gives the same Transform as the built-in transform property; every later Find is
        // relative to this entry.
        m_Transform = gameObject.GetComponent<Transform>();
        // Transform.Find returns null when no child has that name, so a prefab without "Name" and
        // "Dare" children throws here.
        button_Name = m_Transform.Find("Name").GetComponent<Button>();
        button_Dare = m_Transform.Find("Dare").GetComponent<Button>();

        // Listeners add up, so calling BossInit twice on the same entry makes each click run its
        // handler twice.
        button_Name.onClick.AddListener(NameOnClick);
        button_Dare.onClick.AddListener(DareOnClick);

        // Renaming the GameObject to GameName lets the entry be found by name, and it matches the
        // key that BossUpdate passes to DataRead.
        m_Transform.name = item_Boss.GameName;
        m_Transform.Find("Name").GetComponent<Text>().text = item_Boss.BossName.ToString();
        // A time of 0 is shown as the text "无" instead of a number.
        if (item_Boss.BossTime == 0)
        {
            m_Transform.Find("Time/Number").GetComponent<Text>().text = "无";
        }
        else
        {
            m_Transform.Find("Time/Number").GetComponent<Text>().text = item_Boss.BossTime.ToString();
        }

        // The stat getters convert the stored strings back to long, and NumDispose turns each
        // value into its display text.
        m_Transform.Find("Property/Blood/Number").GetComponent<Text>().text = UISwitchManage.instance.NumDispose(item_Boss.BossBlood_Max);
        m_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = UISwitchManage. instance.NumDispose(item_Boss.BossAttack);
        m_Transform.Find("Property/Defend/Number").GetComponent<Text>().text = UISwitchManage.instance.NumDispose(item_Boss.BossDefend);
        m_Transform.Find("Property/Speed/Number").GetComponent<Text>().text = UISwitchManage.instance.NumDispose(item_Boss.BossSpeed);
    }

    //只更新Time
    public void BossUpdate()
    {
        // The value is read fresh from XMLManage under the boss's GameName, not taken from
        // item_Boss.BossTime, so the cached BossItemClass stays unchanged.
        long time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(item_Boss.GameName, XMLManage.instance.data_0));
        m_Transform.Find("Time/Number").GetComponent<Text>().text = time.ToString();
    }


    //Boss点击按钮//显示详细信息//英雄挑战Boss
    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(item_Boss.BossDetail);
    }

    void DareOnClick()
    {
        // Passes the same BossItemClass reference, so Boss_Dare sees this entry's data object
        // rather than a copy.
        Boss_Dare.instance.BossSelect(item_Boss);
    }
}


//——————————————————————————————————————————————
//生成Boss

//数据实现

public class BossItemClass
{
    /// <summary>
    /// Every numeric stat below is kept as the string that DataDispose(long) returns, and only the
    /// properties convert it back.
    /// </summary>
    string gameName;
    Enum_BossName bossName;
    string bossTime;
    string bossDetail;
    string bossBlood_Max;
    string bossBlood_Now;
    string bossAttack;
    string bossDefend;
    string bossSpeed;
    string bossExp;
    string bossCrystalNum;

    public BossItemClass(string gameName, Enum_BossName bossName,
        long bossTime, string bossDetail,
        long bossBlood_Max, long bossBlood_Now,
        long bossAttack, long bossDefend,
        long bossSpeed, long bossExp, long bossCrystalNum)

    {
        this.gameName = gameName;
        this.bossName = bossName;
        this.bossTime = XMLManage.instance.DataDispose(bossTime);
        this.bossDetail = bossDetail;
        this.bossBlood_Max = XMLManage.instance.DataDispose(bossBlood_Max);
        this.bossBlood_Now = XMLManage.instance.DataDispose(bossBlood_Now);
        this.bossAttack = XMLManage.instance.DataDispose(bossAttack);
        this.bossDefend = XMLManage.instance.DataDispose(bossDefend);
        this.bossSpeed = XMLManage.instance.DataDispose(bossSpeed);
        this.bossExp = XMLManage.instance.DataDispose(bossExp);
        this.bossCrystalNum = XMLManage.instance.DataDispose(bossCrystalNum);
    }

    /// <summary>
    /// Copies the stored strings directly, so no value goes through a DataDispose round trip; the
    /// new object shares nothing that can be changed.
    /// </summary>
    public BossItemClass(BossItemClass bossitem)
    {
        this.gameName = bossitem.gameName;
        this.bossName = bossitem.bossName;
        this.bossTime = bossitem.bossTime;
        this.bossDetail = bossitem.bossDetail;
        this.bossBlood_Max = bossitem.bossBlood_Max;
        this.bossBlood_Now = bossitem.bossBlood_Now;
        this.bossAttack = bossitem.bossAttack;
        this.bossDefend = bossitem.bossDefend;
        this.bossSpeed = bossitem.bossSpeed;
        this.bossExp = bossitem.bossExp;
        this.bossCrystalNum = bossitem.bossCrystalNum;
    }

    public string GameName
    {
        get
        {
            return gameName;
        }
    }

    public Enum_BossName BossName
    {
        get
        {
            return bossName;
        }
    }

    /// <summary>
    /// Each get and set converts between long and the stored string, so repeated reads in a tight
    /// loop repeat that conversion.
    /// </summary>
    public long BossTime
    {
        get
        {
            return XMLManage.instance.DataDispose(bossTime);
        }
        set
        {
            bossTime = XMLManage.instance.DataDispose(value);
        }
    }

    public string BossDetail
    {
        get
        {
            return bossDetail;
        }
    }
    public long BossBlood_Max
    {
        get
        {
            return XMLManage.instance.DataDispose(bossBlood_Max);
        }
        set
        {
            bossBlood_Max = XMLManage.instance.DataDispose(value);
        }
    }
    public long BossBlood_Now
    {
        get
        {
            return XMLManage.instance.DataDispose(bossBlood_Now);
        }
        set
        {
            bossBlood_Now = XMLManage.instance.DataDispose(value);
        }
    }
    public long BossAttack
    {
        get
        {
            return XMLManage.instance.DataDispose(bossAttack);
        }
        set
        {
            bossAttack = XMLManage.instance.DataDispose(value);
        }
    }
    public long BossDefend
    {
        get
        {
            return XMLManage.instance.DataDispose(bossDefend);
        }
        set
        {
            bossDefend = XMLManage.instance.DataDispose(value);
        }
    }
    public long BossSpeed
    {
        get
        {
            return XMLManage.instance.DataDispose(bossSpeed);
        }
        set
        {
            bossSpeed = XMLManage.instance.DataDispose(value);
        }
    }
    /// <summary>
    /// BossExp and BossCrystalNum have no setter, so only the first constructor or the copy
    /// constructor can fix their values.
    /// </summary>
    public long BossExp
    {
        get
        {
            return XMLManage.instance.DataDispose(bossExp);
        }
    }
    public long BossCrystalNum
    {
        get
        {
            return XMLManage.instance.DataDispose(bossCrystalNum);
        }
    }
}
