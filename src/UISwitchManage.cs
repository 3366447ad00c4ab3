/*
 * Builds the game's menu UI at runtime and spawns short-lived popup prefabs on request.
 * MenuSwitchInit must run before any Show method or click handler, because FindAssign fills every
 * field they read, and until then those fields are null. Two groups of panels each keep one active
 * member: the five content panels under MenuContent, and the five skill pages under Skill_YeMian.
 * Each click hides its whole group, then shows one panel. Other code reaches the component through
 * the static instance set in Awake.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class UISwitchManage : MonoBehaviour
{
	/// <summary>
	/// Only Awake assigns this, so if several of these components wake, the last one overwrites the
	/// rest.
	/// </summary>
	public static UISwitchManage instance;
	private void Awake()
	{
		instance = this;
	}

	#region 变量

	#region 物体宿主
	private Transform canvas_Transform;
	private Transform bossBG_Transform;

	private Transform menu_Transform;
	private Transform menuContent_Transform;

	private GameObject detail_GameObject;
	private GameObject hint_GameObject;
	private GameObject doTween_GameObject;
	private GameObject combatHarm_GameObject;

	private GameObject hero_GameObject;
	private GameObject boss_GameObject;
	private GameObject skill_GameObject;
	private GameObject equip_GameObject;
	private GameObject gear_GameObject;

	private Transform skill_YeMian_Transform;
	private GameObject skill_JiChu_GameObject;
	private GameObject skill_KuangBa_GameObject;
	private GameObject skill_AnYing_GameObject;
	private GameObject skill_YuanSu_GameObject;
	private GameObject skill_ShengZhe_GameObject;
	#endregion

	#region Button
	private Button hero_Button;
	private Button boss_Button;
	private Button skill_Button;
	private Button equip_Button;
	private Button gear_Button;

	private Transform skill_ZhongLei_Transform;
	private Button skill_JiChu_Button;
	private Button skill_KuangBa_Button;
	private Button skill_AnYing_Button;
	private Button skill_YuanSu_Button;
	private Button skill_ShengZhe_Button;
	#endregion

	#endregion

	#region 调用方法

	/// <summary>
	/// 打开详细界面
	/// </summary>
	/// <param name="str"></param>
	public void ShowDetail(string str)
	{
		// Each call makes a new copy under the canvas root and passes the text to its
		// DetailManage; this class keeps no reference to the copy.
		GameObject gameObject_Instantiate = Instantiate(detail_GameObject, canvas_Transform);
		gameObject_Instantiate.GetComponent<DetailManage>().InfoChange(str);
	}

	/// <summary>
	/// 打开提示界面
	/// </summary>
	/// <param name="str"></param>
	public void ShowHint(string str)
	{
		// Hint, animated-text and damage popups are parented under BossBG, not the canvas root, so
		// they live inside that panel's hierarchy.
		GameObject gameObject_Instantiate = Instantiate(hint_GameObject, bossBG_Transform);
		gameObject_Instantiate.GetComponent<HintManage>().InfoChange(str);
	}

	/// <summary>
	/// 展示动画文本
	/// </summary>
	/// <param name="str"></param>
	public void ShowDoTween(string str)
	{
		GameObject gameObject_Instantiate = Instantiate(doTween_GameObject, bossBG_Transform);
		gameObject_Instantiate.GetComponent<DoTweenManage>().InfoChange(str);
	}

	/// <summary>
	/// 打开战斗掉血面板
	/// </summary>
	public void ShowCombat_HarmInfo(string str, Color color)
	{
		GameObject gameObject_Instantiate = Instantiate(combatHarm_GameObject, bossBG_Transform);
		gameObject_Instantiate.GetComponent<Combat_HarmInfo>().InfoChange(str,color);
	}

	/// <summary>
	/// 页面切换初始化
	/// </summary>
	public void MenuSwitchInit()
	{
		// FindAssign has to run first, since both handlers below use the fields it sets. The menu
		// then opens on the hero panel with the JiChu skill page showing. A second call would add
		// every listener again, but each handler only sets visibility, so the end state is the
		// same.
		FindAssign();
		HeroOnClick();
		Skill_JiChu_OnClick();
	}

	#endregion

	#region 私有方法

	/// <summary>
	/// Hiding all five first is what lets each menu handler below leave exactly one content panel
	/// visible.
	/// </summary>
	private void HideAllContent()
	{
		hero_GameObject.SetActive(false);
		boss_GameObject.SetActive(false);
		skill_GameObject.SetActive(false);
		equip_GameObject.SetActive(false);
		gear_GameObject.SetActive(false);
	}

	private void HeroOnClick()
	{
		HideAllContent();
		hero_GameObject.SetActive(true);
	}

	private void BossOnClick()
	{
		HideAllContent();
        boss_GameObject.SetActive(true);
		
	}

	private void SkillOnClick()
	{
		HideAllContent();
		skill_GameObject.SetActive(true);
	}

	private void EquipOnClick()
	{
		HideAllContent();
		equip_GameObject.SetActive(true);
	}

	private void GearOnClick()
	{
		HideAllContent();
		gear_GameObject.SetActive(true);
	}

	/// <summary>
	/// This does for the skill pages what HideAllContent does for the content panels, so only the
	/// clicked page stays shown.
	/// </summary>
	private void HideAllSkillYeMian()
	{
		skill_JiChu_GameObject.SetActive(false);
		skill_KuangBa_GameObject.SetActive(false);
		skill_AnYing_GameObject.SetActive(false);
		skill_YuanSu_GameObject.SetActive(false);
		skill_ShengZhe_GameObject.SetActive(false);
	}

	private void Skill_JiChu_OnClick()
	{
		HideAllSkillYeMian();
		skill_JiChu_GameObject.SetActive(true);
	}

	private void Skill_KuangBa_OnClick()
	{
		HideAllSkillYeMian();
		skill_KuangBa_GameObject.SetActive(true);
	}

	private void Skill_AnYing_OnClick()
	{
		HideAllSkillYeMian();
		skill_AnYing_GameObject.SetActive(true);
	}

	private void Skill_YuanSu_OnClick()
	{
		HideAllSkillYeMian();
		skill_YuanSu_GameObject.SetActive(true);
	}

	private void Skill_ShengZhe_OnClick()
	{
		HideAllSkillYeMian();
		skill_ShengZhe_GameObject.SetActive(true);
	}

	/// <summary>
	/// 各个物体赋值
	/// </summary>
	private void FindAssign()
	{
		#region 物体宿主赋值
		// GameObject.Find only returns active objects, so Canvas, BossBG, Menu and MenuContent
		// must be active when this runs; otherwise the chained GetComponent throws.
		canvas_Transform = GameObject.Find("Canvas").GetComponent<Transform>();
		bossBG_Transform = GameObject.Find("Canvas/BossBG").GetComponent<Transform>();

		menu_Transform = GameObject.Find("Canvas/Menu").GetComponent<Transform>();
		menuContent_Transform = GameObject.Find("Canvas/MenuContent").GetComponent<Transform>();

		// Paths are relative to a Resources folder. A missing prefab gives null here, and the
		// matching Show method then fails at Instantiate.
		detail_GameObject = Resources.Load<GameObject>("Else/UI_Detail");
		hint_GameObject = Resources.Load<GameObject>("Else/UI_Hint");
		doTween_GameObject = Resources.Load<GameObject>("Else/UI_DoTween");
		combatHarm_GameObject = Resources.Load<GameObject>("Else/Combat_HarmInfo");

		// Transform.Find also searches inactive children, so these panels can be found even while
		// hidden.
		hero_GameObject = menuContent_Transform.Find("HeroContent").gameObject;
		boss_GameObject = menuContent_Transform.Find("BossContent").gameObject;
		skill_GameObject = menuContent_Transform.Find("SkillContent").gameObject;
		equip_GameObject = menuContent_Transform.Find("EquipContent").gameObject;
		gear_GameObject = menuContent_Transform.Find("GearContent").gameObject;

		skill_YeMian_Transform = skill_GameObject.transform.Find("Skill_YeMian");
		skill_JiChu_GameObject = skill_YeMian_Transform.Find("Skill_JiChu").gameObject;
		skill_KuangBa_GameObject = skill_YeMian_Transform.Find("Skill_KuangBa").gameObject;
		skill_AnYing_GameObject = skill_YeMian_Transform.Find("Skill_AnYing").gameObject;
		skill_YuanSu_GameObject = skill_YeMian_Transform.Find("Skill_YuanSu").gameObject;
		skill_ShengZhe_GameObject = skill_YeMian_Transform.Find("Skill_ShengZhe").gameObject;
		#endregion

		#region Button
		hero_Button = menu_Transform.Find("Menu_Hero").GetComponent<Button>();
		skill_Button = menu_Transform.Find("Menu_Skill").GetComponent<Button>();
		boss_Button = menu_Transform.Find("Menu_Boss").GetComponent<Button>();
		gear_Button = menu_Transform.Find("Menu_Gear").GetComponent<Button>();
		equip_Button = menu_Transform.Find("Menu_Equip").GetComponent<Button>();

		// The tab buttons under Skill_ZhongLei use the same child names as the pages under
		// Skill_YeMian, and each button is wired to the page of the same name.
		skill_ZhongLei_Transform = skill_GameObject.transform.Find("Skill_ZhongLei");
		skill_JiChu_Button = skill_ZhongLei_Transform.Find("Skill_JiChu").GetComponent<Button>();
		skill_KuangBa_Button = skill_ZhongLei_Transform.Find("Skill_KuangBa").GetComponent<Button>();
		skill_AnYing_Button = skill_ZhongLei_Transform.Find("Skill_AnYing").GetComponent<Button>();
		skill_YuanSu_Button = skill_ZhongLei_Transform.Find("Skill_YuanSu").GetComponent<Button>();
		skill_ShengZhe_Button = skill_ZhongLei_Transform.Find("Skill_ShengZhe").GetComponent<Button>();

		hero_Button.onClick.AddListener(HeroOnClick);
		boss_Button.onClick.AddListener(BossOnClick);
		skill_Button.onClick.AddListener(SkillOnClick);
		equip_Button.onClick.AddListener(EquipOnClick);
		gear_Button.onClick.AddListener(GearOnClick);

		skill_JiChu_Button.onClick.AddListener(Skill_JiChu_OnClick);
		skill_KuangBa_Button.onClick.AddListener(Skill_KuangBa_OnClick);
		skill_AnYing_Button.onClick.AddListener(Skill_AnYing_OnClick);
		skill_YuanSu_Button.onClick.AddListener(Skill_YuanSu_OnClick);
		skill_ShengZhe_Button.onClick.AddListener(Skill_ShengZhe_OnClick);
		#endregion
	}

	#endregion

	#region 数据操作类

	/// <summary>
	/// Values below 10,000,000 use N0 with group separators, and larger ones use two-decimal
	/// scientific notation. For example, 1234567 gives "1,234,567" and 12345678 gives "1.23E+007"
	/// under an invariant-style culture. Negative values always take the N0 branch.
	/// </summary>
	public string NumDispose(long num)
	{
		if (num < 1000 * 10000)
		{
			return num.ToString("N0");
		}
		else
		{
			return num.ToString("E2");
		}
	}

	#endregion

}
