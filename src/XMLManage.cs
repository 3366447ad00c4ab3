/*
 * Stores game data in PlayerPrefs under fixed key names and converts numbers to and from a letter
 * form. Awake sets the static instance and fills the key and letter fields. The long overload of
 * DataDispose turns digits into letters, and the string overload turns them back. DataRead and
 * DataSave move the strings in and out of PlayerPrefs. Any character that has no place in the
 * letter form goes to DataBUG, which shows a message and later quits the app.
 */
using UnityEngine;
public class XMLManage : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other scripts can use it only after this component's Awake has run; a
    /// second instance would replace it.
    /// </summary>
    public static XMLManage instance;
    /// <summary>
    /// These fields are public, but Awake overwrites them, so values set in the inspector never
    /// take effect.
    /// </summary>
    public string resource_Vip_ID;
    public string resource_Vip_Num;
    public string resource_Gold_Num;
    public string resource_Crystal_Num;
    public string bossBG_Key;
    public string hero_Rank;
    public string hero_Exp;
    public string hero_Grow;
    public string hero_Blood;
    public string hero_Attack;
    public string hero_Defend;
    public string hero_Speed;
    public string skill_JiChu_TiZhiXunLian;
    public string skill_JiChu_LiLiangXunLian;
    public string skill_JiChu_NaiLiXunLian;
    public string skill_JiChu_MinJieXunLian;
    public string skill_KuangBa_ZhanJi;
    public string skill_KuangBa_ShiXueYiJi;
    public string skill_AnYing_JiSu;
    public string skill_YuanSu_HuoQiuShu;
    public string skill_ShengZhe_HuiChunShu;
    public string boss_ShiLaiMu;
    public string boss_YouLing;
    public string boss_GeBuLin;
    public string boss_XiaoEMo;
    public string boss_LangYuan;
    public string boss_ShiRenMo;
    public string boss_ShuGuai;
    public string gear_wuqi_Property;
    public string gear_wuqi_Skill;
    public string gear_toukui_Property;
    public string gear_toukui_Skill;
    public string gear_hujia_Property;
    public string gear_hujia_Skill;
    public string gear_zhanxue_Property;
    public string gear_zhanxue_Skill;
    public string equip_NingYe;
    public string equip_YouLingZhiLian;
    public string equip_ShangRenJinBi;
    public string equip_HuangJinMaTiTie;
    public string equip_JingLingDuanDi;
    public string equip_MoShi;
    public string equip_MuYuanLingLu;
    /// <summary>
    /// Each digit d has two letters, data_d and data_dd. The decoder compares one character at a
    /// time, so each letter must be a single character and no letter may belong to two digits;
    /// otherwise the first matching branch, the lower digit, wins.
    /// </summary>
    public string data_dian;
    public string data_0;
    public string data_1;
    public string data_2;
    public string data_3;
    public string data_4;
    public string data_5;
    public string data_6;
    public string data_7;
    public string data_8;
    public string data_9;
    public string data_diandian;
    public string data_00;
    public string data_11;
    public string data_22;
    public string data_33;
    public string data_44;
    public string data_55;
    public string data_66;
    public string data_77;
    public string data_88;
    public string data_99;
    /// <summary>
    /// Changing any value here changes a PlayerPrefs key or the letter form, so data saved under
    /// the old value is no longer found or decoded.
    /// </summary>
    void Awake()
    {
        instance = this;
        resource_Vip_ID = "resource_vip_id";
        resource_Vip_Num = "resource_vip_num";
        resource_Gold_Num = "resource_gold_num";
        resource_Crystal_Num = "resource_crystal_num";
        bossBG_Key = "bossBG_key";
        hero_Rank = "hero_Rank";
        hero_Exp = "hero_Exp";
        hero_Grow = "hero_Grow";
        hero_Blood = "hero_Blood";
        hero_Attack = "hero_Attack";
        hero_Defend = "hero_Defend";
        hero_Speed = "hero_Speed";
        skill_JiChu_TiZhiXunLian = "skill_JiChu_TiZhiXunLian";
        skill_JiChu_LiLiangXunLian = "skill_JiChu_LiLiangXunLian";
        skill_JiChu_NaiLiXunLian = "skill_JiChu_NaiLiXunLian";
        skill_JiChu_MinJieXunLian = "skill_JiChu_MinJieXunLian";
        skill_KuangBa_ZhanJi = "skill_KuangBa_ZhanJi";
        skill_KuangBa_ShiXueYiJi = "skill_KuangBa_ShiXueYiJi";
        skill_AnYing_JiSu = "skill_AnYing_JiSu";
        skill_YuanSu_HuoQiuShu = "skill_YuanSu_HuoQiuShu";
        skill_ShengZhe_HuiChunShu = "skill_ShengZhe_HuiChunShu";
        boss_ShiLaiMu = "boss_ShiLaiMu";
        boss_YouLing = "boss_YouLing";
        boss_GeBuLin = "boss_GeBuLin";
        boss_XiaoEMo = "boss_XiaoEMo";
        boss_LangYuan = "boss_LangYuan";
        boss_ShiRenMo = "boss_ShiRenMo";
        boss_ShuGuai = "boss_ShuGuai";
        gear_wuqi_Property = "gear_WuQi_Property";
        gear_wuqi_Skill = "gear_WuQi_Skill";
        gear_toukui_Property = "gear_TouKui_Property";
        gear_toukui_Skill = "gear_TouKui_Skill";
        gear_hujia_Property = "gear_HuJia_Property";
        gear_hujia_Skill = "gear_HuJia_Skill";
        gear_zhanxue_Property = "gear_ZhanXue_Property";
        gear_zhanxue_Skill = "gear_ZhanXue_Skill";
        equip_NingYe = "equip_NingYe";
        equip_YouLingZhiLian = "equip_YouLingZhiLian";
        equip_ShangRenJinBi = "equip_ShangRenJinBi";
        equip_HuangJinMaTiTie = "equip_HuangJinMaTiTie";
        equip_JingLingDuanDi = "equip_JingLingDuanDi";
        equip_MoShi = "equip_MoShi";
        equip_MuYuanLingLu = "equip_MuYuanLingLu";
        data_dian = "B";
        data_0 = "O";
        data_1 = "T";
        data_2 = "H";
        data_3 = "F";
        data_4 = "V";
        data_5 = "E";
        data_6 = "Z";
        data_7 = "K";
        data_8 = "M";
        data_9 = "X";
        data_diandian = "D";
        data_00 = "P";
        data_11 = "N";
        data_22 = "G";
        data_33 = "U";
        data_44 = "A";
        data_55 = "C";
        data_66 = "W";
        data_77 = "S";
        data_88 = "R";
        data_99 = "L";
    }
    /// <summary>
    /// Converts num to decimal text and writes each digit as one of its two letters, picked at
    /// random, so the same number usually yields different strings. For example, 305 becomes data_3
    /// or data_33, then data_0 or data_00, then data_5 or data_55, which gives eight possible
    /// strings that all decode back to 305.
    /// </summary>
    public string DataDispose(long num)
    {
        string str = "";
        string _num = num.ToString();
        for (int i = _num.Length, j = 0; j < i; j++)
        {
            if (_num[j].ToString() == "0")
            {
                // With int arguments Random.Range excludes the upper bound, so this is an even
                // pick between 0 and 1.
                if (Random.Range(0, 2) == 0)
                {
                    str += data_0;
                }
                else
                {
                    str += data_00;
                }
            }
            else if (_num[j].ToString() == "1")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_1;
                }
                else
                {
                    str += data_11;
                }
            }
            else if (_num[j].ToString() == "2")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_2;
                }
                else
                {
                    str += data_22;
                }
            }
            else if (_num[j].ToString() == "3")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_3;
                }
                else
                {
                    str += data_33;
                }
            }
            else if (_num[j].ToString() == "4")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_4;
                }
                else
                {
                    str += data_44;
                }
            }
            else if (_num[j].ToString() == "5")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_5;
                }
                else
                {
                    str += data_55;
                }
            }
            else if (_num[j].ToString() == "6")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_6;
                }
                else
                {
                    str += data_66;
                }
            }
            else if (_num[j].ToString() == "7")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_7;
                }
                else
                {
                    str += data_77;
                }
            }
            else if (_num[j].ToString() == "8")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_8;
                }
                else
                {
                    str += data_88;
                }
            }
            else if (_num[j].ToString() == "9")
            {
                if (Random.Range(0, 2) == 0)
                {
                    str += data_9;
                }
                else
                {
                    str += data_99;
                }
            }
            else
            {
                // Only the minus sign of a negative num reaches here. It gets no letter, so the
                // sign is dropped, and the loop carries on while DataBUG starts its delayed exit.
                DataBUG();
            }
        }
        return str;
    }
    /// <summary>
    /// Reverses the long overload: each character is matched against both letters of every digit,
    /// and the matched digits are joined and parsed. For example, the letters for 3, 0 and 5 give
    /// "305" and then 305.
    /// </summary>
    public long DataDispose(string num)
    {
        string str = "";
        for (int i = num.Length, j = 0; j < i; j++)
        {
            string _num = num[j].ToString();
            if (_num == data_0 || _num == data_00)
            {
                str += "0";
            }
            else if (_num == data_1 || _num == data_11)
            {
                str += "1";
            }
            else if (_num == data_2 || _num == data_22)
            {
                str += "2";
            }
            else if (_num == data_3 || _num == data_33)
            {
                str += "3";
            }
            else if (_num == data_4 || _num == data_44)
            {
                str += "4";
            }
            else if (_num == data_5 || _num == data_55)
            {
                str += "5";
            }
            else if (_num == data_6 || _num == data_66)
            {
                str += "6";
            }
            else if (_num == data_7 || _num == data_77)
            {
                str += "7";
            }
            else if (_num == data_8 || _num == data_88)
            {
                str += "8";
            }
            else if (_num == data_9 || _num == data_99)
            {
                str += "9";
            }
            else
            {
                // An unknown character adds no digit. The loop keeps going, so the digits that did
                // match are still joined and returned.
                DataBUG();
            }
        }
        // If nothing matched, including when num is empty, str is empty and long.Parse throws a
        // FormatException. Digits beyond the range of a long throw an OverflowException.
        return long.Parse(str);
    }
    /// <summary>
    /// On the first read of a key, num is stored as its default. From then on the stored value is
    /// returned and num is ignored.
    /// </summary>
    public string DataRead(string key, string num)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.SetString(key, num);
        }
        return PlayerPrefs.GetString(key);
    }
    /// <summary>
    /// The default is stored as plain decimal text, not in the letter form. Whatever is stored is
    /// parsed, so a value that is not decimal text makes long.Parse throw.
    /// </summary>
    public long DataRead(string key, long num)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.SetString(key, num.ToString());
        }
        return long.Parse(PlayerPrefs.GetString(key));
    }
    /// <summary>
    /// Overwrites the key every time. DataRead's default applies only until a key has been written
    /// once.
    /// </summary>
    public void DataSave(string key, string num)
    {
        PlayerPrefs.SetString(key, num);
    }
    /// <summary>
    /// Each call starts its own coroutine, so a string with several unknown characters queues
    /// several messages and several quit calls.
    /// </summary>
    public void DataBUG()
    {
        StartCoroutine(DataBugInfo());
    }
    /// <summary>
    /// Waits 0.2 seconds, shows the message, then quits 5 seconds later. WaitForSeconds runs on
    /// scaled time, so a Time.timeScale of zero stalls this. Application.Quit has no effect in the
    /// editor.
    /// </summary>
    System.Collections.IEnumerator DataBugInfo()
    {
        yield return new WaitForSeconds(0.2f);
        UISwitchManage.instance.ShowDetail("数据异常，即将退出，请更新至最新版本，如有疑问请及时反馈");
        yield return new WaitForSeconds(5f);
        Application.Quit();
    }
}
