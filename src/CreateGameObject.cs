/*
 * Builds the menu's item entries. On Awake it loads four item prefabs from Resources and finds the
 * container RectTransforms under Canvas/MenuContent. Each Create method then instantiates a prefab
 * under its container and passes the data object to that entry's init method. HeightAdjust should
 * run after the creates, because it sizes each container from its current child count.
 */
using UnityEngine;

public class CreateGameObject : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; callers reach the creation methods through it, so they must not run before
    /// this object's Awake.
    /// </summary>
    public static CreateGameObject instance;

    //预制体GameObject
    private GameObject prefab_Skill;
    private GameObject prefab_Boss;
    private GameObject prefab_Gear;
    private GameObject prefab_Equip;

    private Transform m_Transform;

    //UI RectTransform
    private RectTransform rect_Skill;
    private RectTransform rect_Skill_JiChu;
    private RectTransform rect_Skill_KuangBa;
    private RectTransform rect_Skill_AnYing;
    private RectTransform rect_Skill_YuanSu;
    private RectTransform rect_Skill_ShengZhe;

    private RectTransform rect_Boss;
    private RectTransform rect_Gear;
    private RectTransform rect_Equip;

    private void Awake()
    {
        instance = this;

        //预制体加载
        prefab_Skill = Resources.Load<GameObject>("Load/Content/SkillItem");
        // Resources.Load returns null when no asset exists at the path, so each path must name a
        // prefab under a Resources folder that carries the item component fetched in its Create
        // method.
        prefab_Boss = Resources.Load<GameObject>("Load/Content/BossItem");
        prefab_Gear = Resources.Load<GameObject>("Load/Content/GearItem");
        prefab_Equip = Resources.Load<GameObject>("Load/Content/EquipItem");

        //UI控件初始化
        m_Transform = GameObject.Find("Canvas/MenuContent").GetComponent<Transform>();
        // The five skill groups sit under SkillContent/Skill_YeMian, and each group's In child
        // receives the entries; renaming a node makes its Find return null, so the GetComponent
        // call on it throws.
        rect_Skill = m_Transform.Find("SkillContent/Skill_YeMian").GetComponent<RectTransform>();
        rect_Skill_JiChu = rect_Skill.Find("Skill_JiChu/In").GetComponent<RectTransform>();
        rect_Skill_KuangBa = rect_Skill.Find("Skill_KuangBa/In").GetComponent<RectTransform>();
        rect_Skill_AnYing = rect_Skill.Find("Skill_AnYing/In").GetComponent<RectTransform>();
        rect_Skill_YuanSu = rect_Skill.Find("Skill_YuanSu/In").GetComponent<RectTransform>();
        rect_Skill_ShengZhe = rect_Skill.Find("Skill_ShengZhe/In").GetComponent<RectTransform>();

        rect_Boss = m_Transform.Find("BossContent/In").GetComponent<RectTransform>();
        rect_Gear = m_Transform.Find("GearContent/In").GetComponent<RectTransform>();
        rect_Equip = m_Transform.Find("EquipContent/In").GetComponent<RectTransform>();
    }

    //实例化GameObject
    public void Create_SkillUI(SkillItemClass i_Skill)
    {
        GameObject i_GameObject = null;
        // The skill's SkillSort picks which of the five group containers gets the entry; it must
        // be one of these five values, because SkillInit is called below on whatever was
        // instantiated.
        if (i_Skill.SkillSort == Enum_SkillSort.基础)
        {
            i_GameObject = Instantiate(prefab_Skill, rect_Skill_JiChu);
        }
        else if (i_Skill.SkillSort == Enum_SkillSort.狂霸)
        {
            i_GameObject = Instantiate(prefab_Skill, rect_Skill_KuangBa);
        }
        else if (i_Skill.SkillSort == Enum_SkillSort.暗影)
        {
            i_GameObject = Instantiate(prefab_Skill, rect_Skill_AnYing);
        }
        else if (i_Skill.SkillSort == Enum_SkillSort.元素)
        {
            i_GameObject = Instantiate(prefab_Skill, rect_Skill_YuanSu);
        }
        else if (i_Skill.SkillSort == Enum_SkillSort.圣者)
        {
            i_GameObject = Instantiate(prefab_Skill, rect_Skill_ShengZhe);
        }
        i_GameObject.GetComponent<SkillItem>().SkillInit(i_Skill);
    }
    public void Create_BossUI(BossItemClass i_Boss)
    {
        // Boss, gear and equip entries each go into one fixed container and are added after its
        // existing children, in creation order.
        GameObject i_GameObject = Instantiate(prefab_Boss, rect_Boss);
        i_GameObject.GetComponent<BossItem>().BossInit(i_Boss);
    }
    public void Create_GearUI(GearItemClass i_Gear)
    {
        GameObject i_GameObject = Instantiate(prefab_Gear, rect_Gear);
        i_GameObject.GetComponent<GearItem>().GearInit(i_Gear);
    }
    public void Create_EquipUI(EquipItemClass i_Equip)
    {
        GameObject i_GameObject = Instantiate(prefab_Equip, rect_Equip);
        i_GameObject.GetComponent<EquipItem>().EquipInit(i_Equip);
    }

    public void HeightAdjust()
    {
        //高度初始化
        float Height = 222.5f;
        // Each container keeps its width and gets a height of child count times 222.5: the seven
        // Create_BossUI calls in GameManage give 1557.5 if nothing else is parented there, and
        // running this before the creates would size the containers to the old counts.
        rect_Skill_JiChu.sizeDelta = new Vector2(rect_Skill_JiChu.sizeDelta.x, rect_Skill_JiChu.childCount * Height);
        rect_Skill_KuangBa.sizeDelta = new Vector2(rect_Skill_KuangBa.sizeDelta.x, rect_Skill_KuangBa.childCount * Height);
        rect_Skill_AnYing.sizeDelta = new Vector2(rect_Skill_AnYing.sizeDelta.x, rect_Skill_AnYing.childCount * Height);
        rect_Skill_YuanSu.sizeDelta = new Vector2(rect_Skill_YuanSu.sizeDelta.x, rect_Skill_YuanSu.childCount * Height);
        rect_Skill_ShengZhe.sizeDelta = new Vector2(rect_Skill_ShengZhe.sizeDelta.x, rect_Skill_ShengZhe.childCount * Height);

        rect_Boss.sizeDelta = new Vector2(rect_Boss.sizeDelta.x, rect_Boss.childCount * Height);
        rect_Gear.sizeDelta = new Vector2(rect_Gear.sizeDelta.x, rect_Gear.childCount * Height);
        rect_Equip.sizeDelta = new Vector2(rect_Equip.sizeDelta.x, rect_Equip.childCount * Height);
    }
}
