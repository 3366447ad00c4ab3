/*
 * Runs the hero panel: a property page showing rank and experience, and a growth page where growth
 * points are spent on blood, attack, defend and speed. Awake caches every text and button under
 * the Property and Grow children, wires the buttons and points the static instance at the last
 * awakened object. Each action reads current values from XMLManage storage, changes them, saves
 * them back in converted form and rewrites the matching texts. GrowAddLogic is the shared step
 * that deducts and saves growth points before a stat is raised.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 英雄成长属性Item类
/// </summary>
public class HeroItem : MonoBehaviour
{
    public static HeroItem instance;
    [HideInInspector]
    public HeroItemClass item_Hero;//装备栏实例Item工具类
    private Transform property_Transform;//英雄属性页
    private Transform grow_Transform;//英雄成长属性页
    private Text text_Property_Rank;
    private Text text_Property_Exp;
    private Text text_Property_Blood;
    private Text text_Property_Attack;
    private Text text_Property_Defend;
    private Text text_Property_Speed;//以上6条为英雄属性页的属性text
    private Text text_Grow_Num;
    private Text text_Grow_Blood;
    private Text text_Grow_Attack;
    private Text text_Grow_Defend;
    private Text text_Grow_Speed;//以上为英雄成长页的英雄成长属性text
    private Button button_Property;//英雄属性加点显示按钮
    private Button button_Grow;//英雄成长属性加点显示按钮
    private Button button_Hero_Grow_Blood;//英雄生命属性成长加点按钮
    private Button button_Hero_Grow_Attack;//英雄攻击属性成长加点按钮
    private Button button_Hero_Grow_Defend;//英雄防御属性成长加点按钮
    private Button button_Hero_Grow_Speed;//英雄敏捷属性成长加点按钮
    private Button button_Hero_Grow_Wash;//英雄成长属性洗点按钮
    /// <summary>
    /// Set by a first wash click and cleared by Bool_Grow_Wash_Reset 1.5 seconds later; only a
    /// click while it is set actually spends crystals and resets the growth stats.
    /// </summary>
    private bool bool_Grow_Wash;//英雄洗点判断标志
    /// <summary>
    /// The cached texts must exist before HeroInit or HeroExpAdd write to them, which Awake
    /// provides once the object is active.
    /// </summary>
    private void Awake()
    {
        instance = this;
        property_Transform = transform.Find("Property").GetComponent<Transform>();
        grow_Transform = transform.Find("Grow").GetComponent<Transform>();
        text_Property_Rank = property_Transform.Find("Info/Rank/Number").GetComponent<Text>();
        text_Property_Exp = property_Transform.Find("Info/Exp/Number").GetComponent<Text>();
        text_Property_Blood = property_Transform.Find("Info/Blood/Number").GetComponent<Text>();
        text_Property_Attack = property_Transform.Find("Info/Attack/Number").GetComponent<Text>();
        text_Property_Defend = property_Transform.Find("Info/Defend/Number").GetComponent<Text>();
        text_Property_Speed = property_Transform.Find("Info/Speed/Number").GetComponent<Text>();
        text_Grow_Num = grow_Transform.Find("Count/Number").GetComponent<Text>();
        text_Grow_Blood = grow_Transform.Find("Info/Blood/Number").GetComponent<Text>();
        text_Grow_Attack = grow_Transform.Find("Info/Attack/Number").GetComponent<Text>();
        text_Grow_Defend = grow_Transform.Find("Info/Defend/Number").GetComponent<Text>();
        text_Grow_Speed = grow_Transform.Find("Info/Speed/Number").GetComponent<Text>();
        button_Property = property_Transform.Find("Name").GetComponent<Button>();
        button_Grow = grow_Transform.Find("Name").GetComponent<Button>();
        button_Hero_Grow_Blood = grow_Transform.Find("Info/Blood/Add").GetComponent<Button>();
        button_Hero_Grow_Attack = grow_Transform.Find("Info/Attack/Add").GetComponent<Button>();
        button_Hero_Grow_Defend = grow_Transform.Find("Info/Defend/Add").GetComponent<Button>();
        button_Hero_Grow_Speed = grow_Transform.Find("Info/Speed/Add").GetComponent<Button>();
        button_Hero_Grow_Wash = grow_Transform.Find("Wash").GetComponent<Button>();
        button_Property.onClick.AddListener(PropertyOnClick);
        button_Grow.onClick.AddListener(GrowOnClick);
        button_Hero_Grow_Blood.onClick.AddListener(Grow_Blood_OnClick);
        button_Hero_Grow_Attack.onClick.AddListener(Grow_Attack_OnClick);
        button_Hero_Grow_Defend.onClick.AddListener(Grow_Defend_OnClick);
        button_Hero_Grow_Speed.onClick.AddListener(Grow_Speed_OnClick);
        button_Hero_Grow_Wash.onClick.AddListener(Grow_Wash_OnClick);

    }
    /// <summary>
    /// 英雄成长属性Item初始化
    /// </summary>
    public void HeroInit(HeroItemClass i_Hero)
    {
        item_Hero = i_Hero;
        text_Property_Rank.text = item_Hero.Hero_Rank_Num.ToString("N0");
        // The amount needed for the next rank is rank × 100, so rank 3 shows current experience
        // over 300, both passed through NumDispose for display.
        text_Property_Exp.text = UISwitchManage.instance.NumDispose(item_Hero.Hero_Exp_Now) + "/" + UISwitchManage.instance.NumDispose(item_Hero.Hero_Rank_Num * 100);
        text_Grow_Num.text = item_Hero.Hero_Grow_Num.ToString();
        text_Grow_Blood.text = item_Hero.Hero_Grow_Blood.ToString("N0");
        text_Grow_Attack.text = item_Hero.Hero_Grow_Attack.ToString("N0");
        text_Grow_Defend.text = item_Hero.Hero_Grow_Defend.ToString("N0");
        text_Grow_Speed.text = item_Hero.Hero_Grow_Speed.ToString("N0");
    }
    /// <summary>
    /// 英雄经验增加属性  传入增加的经验值
    /// </summary>
    public void HeroExpAdd(long exp_Num)
    {
        long rank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Rank, XMLManage.instance.data_1));
        long exp = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Exp, XMLManage.instance.data_0));
        long growNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0));
        exp += exp_Num;
        // Each pass spends rank × 100 experience at the current rank and adds one rank and 4
        // growth points, for at most 100 ranks per call; passes after the experience runs short do
        // nothing. Example: rank 2 with 150 experience gaining 400 has 550, drops to 350 at rank
        // 3, then 50 at rank 4, and stops there since 50 is below 400.
        for (int i = 0; i < 100; i++)
        {
            if (exp >= rank * 100)
            {
                exp -= rank * 100;
                rank += 1;
                growNum += 4;
            }
        }
        // The three texts show the new values before the rank, experience and growth points are
        // each saved back in converted form.
        text_Property_Rank.text = rank.ToString("N0");
        text_Property_Exp.text = UISwitchManage.instance.NumDispose(exp) + "/" + UISwitchManage.instance.NumDispose(rank * 100);
        text_Grow_Num.text = growNum.ToString();
        XMLManage.instance.DataSave(XMLManage.instance.hero_Rank, XMLManage.instance.DataDispose(rank));
        XMLManage.instance.DataSave(XMLManage.instance.hero_Exp, XMLManage.instance.DataDispose(exp));
        XMLManage.instance.DataSave(XMLManage.instance.hero_Grow, XMLManage.instance.DataDispose(growNum));

    }
    /// <summary>
    /// 查看英雄当前属性详细说明
    /// </summary>
    private void PropertyOnClick()
    {
        UISwitchManage.instance.ShowDetail(item_Hero.Hero_Property_Detail);
    }
    /// <summary>
    /// 查看英雄成长属性详细说明
    /// </summary>
    private void GrowOnClick()
    {
        UISwitchManage.instance.ShowDetail(item_Hero.Hero_Grow_Detail);
    }
    /// <summary>
    /// 成长属性洗点方法
    /// </summary>
    private void Grow_Wash_OnClick()
    {
        // A wash costs rank × 15 crystals, so 150 at rank 10; the balance is checked here before
        // the confirmation step, and DataMinus is asked again once the wash is confirmed.
        long rank = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Rank, XMLManage.instance.data_0));
        long crystal = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.resource_Crystal_Num, XMLManage.instance.data_0));
        if (crystal >= rank * 15)
        {
            if (bool_Grow_Wash)
            {
                if (Resour_Crystal.instance.DataMinus(rank * 15))
                {
                    // Washing refunds every growth point earned by ranking up, 4 per rank above 1
                    // to match HeroExpAdd (rank 10 gives 36), and resets the stats to blood 1,
                    // attack 1, defend 0 and speed 300.
                    long growNum = rank * 4 - 4;
                    long blood = 1;
                    long attack = 1;
                    long defend = 0;
                    long speed = 300;
                    XMLManage.instance.DataSave(XMLManage.instance.hero_Grow, XMLManage.instance.DataDispose(growNum));
                    XMLManage.instance.DataSave(XMLManage.instance.hero_Blood, XMLManage.instance.DataDispose(blood));
                    XMLManage.instance.DataSave(XMLManage.instance.hero_Attack, XMLManage.instance.DataDispose(attack));
                    XMLManage.instance.DataSave(XMLManage.instance.hero_Defend, XMLManage.instance.DataDispose(defend));
                    XMLManage.instance.DataSave(XMLManage.instance.hero_Speed, XMLManage.instance.DataDispose(speed));
                    text_Grow_Num.text = growNum.ToString();
                    text_Grow_Blood.text = blood.ToString("N0");
                    text_Grow_Attack.text = attack.ToString("N0");
                    text_Grow_Defend.text = defend.ToString("N0");
                    text_Grow_Speed.text = speed.ToString("N0");
                }
            }
            else
            {
                // A first click only arms the flag, shows a prompt and starts the 1.5 second
                // timer, so crystals are spent only by a second click inside that window.
                bool_Grow_Wash = true;
                UISwitchManage.instance.ShowDoTween("再次点击可消耗水晶洗点");
                StartCoroutine(Bool_Grow_Wash_Reset());
            }

        }
        else
        {
            UISwitchManage.instance.ShowDoTween("水晶不足");
        }

    }
    /// <summary>
    /// Clears the wash confirmation after 1.5 seconds of scaled game time.
    /// </summary>
    IEnumerator Bool_Grow_Wash_Reset()
    {
        yield return new WaitForSeconds(1.5f);
        bool_Grow_Wash = false;
    }
    /// <summary>
    /// 添加生命成长属性方法
    /// </summary>
    private void Grow_Blood_OnClick()
    {
        // The points spent per click are 1 while the pool is 19 or less, and a tenth of the pool
        // rounded down above that, so 57 points spend 5.
        long growNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0));
        var dian = 1L;
        if (growNum > 19)
        {
            dian = growNum / 10;
        }
        // GrowAddLogic deducts and saves the points first; the stat is raised only when it returns
        // true.
        if (GrowAddLogic(dian))
        {
            long blood = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Blood, XMLManage.instance.data_1));
            blood += dian;
            // The raised stat is written to item_Hero as well as to storage and its text.
            item_Hero.Hero_Grow_Blood = blood;
            XMLManage.instance.DataSave(XMLManage.instance.hero_Blood, XMLManage.instance.DataDispose(blood));
            text_Grow_Blood.text = blood.ToString();
        }
    }
    /// <summary>
    /// 添加攻击成长属性方法
    /// </summary>
    private void Grow_Attack_OnClick()
    {
        // Same per-click rule as Grow_Blood_OnClick: 1 point up to a pool of 19, otherwise pool /
        // 10.
        long growNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0));
        long dian = 1L;
        if (growNum > 19)
        {
            dian = growNum / 10;
        }
        if (GrowAddLogic(dian))
        {
            long attack = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Attack, XMLManage.instance.data_1));
            attack += dian;
            item_Hero.Hero_Grow_Attack = attack;
            XMLManage.instance.DataSave(XMLManage.instance.hero_Attack, XMLManage.instance.DataDispose(attack));
            text_Grow_Attack.text = attack.ToString("N0");
        }
    }
    /// <summary>
    /// 添加防御成长属性方法
    /// </summary>
    private void Grow_Defend_OnClick()
    {
        // Uses the same per-click amount as the blood and attack handlers.
        long growNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0));
        var dian = 1L;
        if (growNum > 19)
        {
            dian = growNum / 10;
        }
        if (GrowAddLogic(dian))
        {
            long defend = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Defend, XMLManage.instance.data_0));
            defend += dian;
            item_Hero.Hero_Grow_Defend = defend;
            XMLManage.instance.DataSave(XMLManage.instance.hero_Defend, XMLManage.instance.DataDispose(defend));
            text_Grow_Defend.text = defend.ToString("N0");
        }
    }

    /// <summary>
    /// 添加敏捷成长属性方法
    /// </summary>
    private void Grow_Speed_OnClick()
    {
        long growNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0));
        long speed = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Speed, XMLManage.instance.data_1));
        // Speed is capped at 10000; at the cap the click returns before any growth points are
        // spent.
        if (speed >= 10000)
        {
            UISwitchManage.instance.ShowDoTween("敏捷已达上限");
            return;
        }
        var dian = 1L;
        if (growNum > 19)
        {
            dian = growNum / 10;
            // Only the pool / 10 amount can pass the cap, so it is clipped to the gap: speed 9995
            // with 80 points gives 8, clipped to 5. A single point never can, since speed is below
            // 10000 here.
            if (dian > (10000 - speed))
            {
                dian = 10000 - speed;
                UISwitchManage.instance.ShowDoTween("敏捷已达上限");
            }
        }
        if (GrowAddLogic(dian))
        {
            speed += dian;
            item_Hero.Hero_Grow_Speed = speed;
            XMLManage.instance.DataSave(XMLManage.instance.hero_Speed, XMLManage.instance.DataDispose(speed));
            text_Grow_Speed.text = speed.ToString("N0");
        }
    }
    /// <summary>
    /// 成长属性添加公共方法
    /// </summary>
    /// <param name="dian"></param>
    /// <returns></returns>
    private bool GrowAddLogic(long dian)
    {
        // The pool is read again from storage rather than taken from the caller. Every caller
        // passes 1 or at most pool / 10, which never exceeds the pool, so the only refusal is a
        // pool of 0.
        long growNum = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0));
        if (growNum >= dian)
        {
            growNum -= dian;
            // The reduced pool is kept in item_Hero, in storage and in the count text alike.
            item_Hero.Hero_Grow_Num = growNum;
            XMLManage.instance.DataSave(XMLManage.instance.hero_Grow, XMLManage.instance.DataDispose(growNum));
            text_Grow_Num.text = growNum.ToString();
            //减属性点完成
            return true;
        }
        else
        {
            UISwitchManage.instance.ShowDoTween("成长点不足");
            //减属性点失败
            return false;
        }

    }
}
