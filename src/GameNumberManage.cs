/*
 * Holds the game's fixed description texts and skill costs, and builds the item objects for the
 * hero, skills, bosses, gear and relics from saved values. Awake stores the component in the
 * static instance field and fills the text fields and cost numbers. GameDataRead then reads each
 * saved value through XMLManage.instance and converts numeric ones to long with DataDispose. It
 * wraps the texts, constants and saved values into HeroItemClass, SkillItemClass, BossItemClass,
 * GearItemClass and EquipItemClass objects kept in public fields. GameDataRead depends on Awake
 * having run first, because it passes the detail, info and cost fields set there into the
 * constructors.
 */
using UnityEngine;
/// <summary>
/// The public item fields are the results GameDataRead produces and are reachable through instance.
/// The private text and cost fields exist only to feed those constructors.
/// </summary>
public class GameNumberManage : MonoBehaviour
{
    /// <summary>
    /// 实例
    /// </summary>
    public static GameNumberManage instance;

    #region Resour部分
    /// <summary>
    /// 资源详情
    /// </summary>
    public string resour_Gold_Detail;
    /// <summary>
    /// Awake sets this to the crystal description text. No item object built in this class receives
    /// it.
    /// </summary>
    public string resour_Crystal_Detail;
    #endregion

    #region Dare部分
    /// <summary>
    /// 挑战详情
    /// </summary>
    public string boss_Dare;
    #endregion

    #region Hero部分
    /// <summary>
    /// 英雄数据
    /// </summary>
    public HeroItemClass heroItemClass;
    /// <summary>
    /// 英雄属性详情
    /// </summary>
    string hero_Property_Detail;
    /// <summary>
    /// 英雄成长详情
    /// </summary>
    string hero_Grow_Detail;
    #endregion

    #region Skill部分
    /// <summary>
    /// 技能系部分
    /// </summary>
    public SkillItemClass skill_JiChu_TiZhiXunLian;
    /// <summary>
    /// Each skill has the same three private fields: a long description (_Detail), a short effect
    /// line (_Info) and a fixed cost. Awake fills all three, and GameDataRead passes them to the
    /// matching SkillItemClass. Every skill below follows this pattern, so a new skill needs all
    /// three fields plus a constructor call.
    /// </summary>
    string skill_JiChu_TiZhiXunLian_Detail;
    string skill_JiChu_TiZhiXunLian_Info;
    long skill_JiChu_TiZhiXunLian_Cost;
    public SkillItemClass skill_JiChu_LiLiangXunLian;
    string skill_JiChu_LiLiangXunLian_Detail;
    string skill_JiChu_LiLiangXunLian_Info;
    long skill_JiChu_LiLiangXunLian_Cost;
    public SkillItemClass skill_JiChu_NaiLiXunLian;
    string skill_JiChu_NaiLiXunLian_Detail;
    string skill_JiChu_NaiLiXunLian_Info;
    long skill_JiChu_NaiLiXunLian_Cost;
    public SkillItemClass skill_JiChu_MinJieXunLian;
    string skill_JiChu_MinJieXunLian_Detail;
    string skill_JiChu_MinJieXunLian_Info;
    long skill_JiChu_MinJieXunLian_Cost;
    /// <summary>
    /// 技能系部分
    /// </summary>
    public SkillItemClass skill_KuangBa_ZhanJi;
    /// <summary>
    /// Same Detail/Info/Cost triple as the basic skills. The two 狂霸 skills are built together in
    /// GameDataRead.
    /// </summary>
    string skill_KuangBa_ZhanJi_Detail;
    string skill_KuangBa_ZhanJi_Info;
    long skill_KuangBa_ZhanJi_Cost;
    public SkillItemClass skill_KuangBa_ShiXueYiJi;
    string skill_KuangBa_ShiXueYiJi_Detail;
    string skill_KuangBa_ShiXueYiJi_Info;
    long skill_KuangBa_ShiXueYiJi_Cost;
    /// <summary>
    /// 技能系部分
    /// </summary>
    public SkillItemClass skill_AnYing_JiSu;
    /// <summary>
    /// A single 暗影 skill, with its own Detail, Info and Cost in the same layout.
    /// </summary>
    string skill_AnYing_JiSu_Detail;
    string skill_AnYing_JiSu_Info;
    long skill_AnYing_JiSu_Cost;
    /// <summary>
    /// 技能系部分
    /// </summary>
    public SkillItemClass skill_YuanSu_HuoQiuShu;
    /// <summary>
    /// A single 元素 skill. Its Info text carries an XX% that its Detail text resolves by level band.
    /// </summary>
    string skill_YuanSu_HuoQiuShu_Detail;
    string skill_YuanSu_HuoQiuShu_Info;
    long skill_YuanSu_HuoQiuShu_Cost;
    /// <summary>
    /// 技能系部分
    /// </summary>
    public SkillItemClass skill_ShengZhe_HuiChunShu;
    /// <summary>
    /// A single 圣者 skill, with the same three fields as the others.
    /// </summary>
    string skill_ShengZhe_HuiChunShu_Detail;
    string skill_ShengZhe_HuiChunShu_Info;
    long skill_ShengZhe_HuiChunShu_Cost;
    #endregion

    #region Boss部分
    /// <summary>
    /// 史莱姆部分
    /// </summary>
    public BossItemClass boss_ShiLaiMu;
    /// <summary>
    /// Bosses keep only a Detail text here. Their stats are numeric literals in the BossItemClass
    /// calls in GameDataRead.
    /// </summary>
    string boss_ShiLaiMu_Detail;
    /// <summary>
    /// 幽灵部分
    /// </summary>
    public BossItemClass boss_YouLing;
    string boss_YouLing_Detail;
    /// <summary>
    /// 哥布林部分
    /// </summary>
    public BossItemClass boss_GeBuLin;
    string boss_GeBuLin_Detail;
    /// <summary>
    /// 小恶魔部分
    /// </summary>
    public BossItemClass boss_XiaoEMo;
    string boss_XiaoEMo_Detail;
    /// <summary>
    /// 狼猿部分
    /// </summary>
    public BossItemClass boss_LangYuan;
    string boss_LangYuan_Detail;
    /// <summary>
    /// 食人魔部分
    /// </summary>
    public BossItemClass boss_ShiRenMo;
    string boss_ShiRenMo_Detail;
    /// <summary>
    /// 树怪部分
    /// </summary>
    public BossItemClass boss_ShuGuai;
    string boss_ShuGuai_Detail;
    #endregion

    #region Gear台面
    /// <summary>
    /// 武器
    /// </summary>
    public GearItemClass gear_WuQi;
    /// <summary>
    /// Gear keeps only a Detail text here. Its level comes from the save in GameDataRead.
    /// </summary>
    string gear_WuQi_Detail;
    /// <summary>
    /// 护甲
    /// </summary>
    public GearItemClass gear_HuJia;
    string gear_HuJia_Detail;
    /// <summary>
    /// 头盔
    /// </summary>
    public GearItemClass gear_TouKui;
    string gear_TouKui_Detail;
    /// <summary>
    /// 战靴
    /// </summary>
    public GearItemClass gear_ZhanXue;
    string gear_ZhanXue_Detail;
    /// <summary>
    /// 属性信息
    /// </summary>
    public string gear_WuQi_Property_Info;
    /// <summary>
    /// Awake fills these four property texts. GameDataRead does not pass them to GearItemClass; it
    /// uses its own local placeholder strings instead.
    /// </summary>
    public string gear_TouKui_Property_Info;
    public string gear_HuJia_Property_Info;
    public string gear_ZhanXue_Property_Info;
    /// <summary>
    /// 技能信息
    /// </summary>
    public string gear_WuQi_Skill_Info;
    public string gear_TouKui_Skill_Info;
    public string gear_HuJia_Skill_Info;
    public string gear_ZhanXue_Skill_Info;
    #endregion

    #region Equip圣物台面
    /// <summary>
    /// 凝液部分
    /// </summary>
    public EquipItemClass equip_NingYe;
    /// <summary>
    /// Relics keep a short Info and a longer Detail. EquipItemClass takes Info before Detail, while
    /// GearItemClass takes only a Detail text and a separate info string after the level.
    /// </summary>
    string equip_NingYe_Info;
    string equip_NingYe_Detail;
    /// <summary>
    /// 幽灵之链部分
    /// </summary>
    public EquipItemClass equip_YouLingZhiLian;
    string equip_YouLingZhiLian_Info;
    string equip_YouLingZhiLian_Detail;
    /// <summary>
    /// 商人金币部分
    /// </summary>
    public EquipItemClass equip_ShangRenJinBi;
    string equip_ShangRenJinBi_Info;
    string equip_ShangRenJinBi_Detail;
    /// <summary>
    /// 黄金马蹄铁部分
    /// </summary>
    public EquipItemClass equip_HuangJinMaTiTie;
    string equip_HuangJinMaTiTie_Info;
    string equip_HuangJinMaTiTie_Detail;
    /// <summary>
    /// 精灵短笛部分
    /// </summary>
    public EquipItemClass equip_JingLingDuanDi;
    string equip_JingLingDuanDi_Info;
    string equip_JingLingDuanDi_Detail;
    /// <summary>
    /// 魔蚀部分
    /// </summary>
    public EquipItemClass equip_MoShi;
    string equip_MoShi_Info;
    string equip_MoShi_Detail;
    /// <summary>
    /// 木源灵露部分
    /// </summary>
    public EquipItemClass equip_MuYuanLingLu;
    string equip_MuYuanLingLu_Info;
    string equip_MuYuanLingLu_Detail;
    #endregion



    /// <summary>
    /// Unity runs this once when the component loads. It only assigns text and constant numbers and
    /// touches neither XMLManage nor any save data, so it has no dependency on other components
    /// being ready.
    /// </summary>
    void Awake()
    {
        // Static singleton assignment. If two of these components exist, instance points to
        // whichever one ran Awake last.
        instance = this;

        #region Resour部分
        /// <summary>
        /// 水晶详情
        /// </summary>
        resour_Crystal_Detail = "【水晶】珍稀资源，蕴含着特殊的能量，可以用来学习职业技能或打造强化装备";
        #endregion

        #region Hero部分
        /// <summary>
        /// 英雄属性详情
        /// </summary>
        hero_Property_Detail = "【等级】英雄的等级，获得一定的经验值可提升等级,升级可获得成长点\n【经验】消灭魔物可获得经验\n【血量】当前血量为0时表示挑战魔物失败\n【攻击】攻击力越高所造成的伤害越高\n【防御】防御力越高所受的物理伤害越低\n【速度】速度越高攻击间隔越短，每1000速度大约一秒可攻击一次";
        /// <summary>
        /// 英雄成长详情
        /// </summary>
        hero_Grow_Detail = "【成长】所有成长属性影响着基础属性，成长属性越高基础属性越高，可通过消耗成长点提高成长属性\n【成长点】英雄每升一级可获得4点成长点，可用作于提升成长属性\n【体质】每点对应100点基础血量，提升需消耗1点成长点\n【力量】每点对应10点基础攻击，提升需消耗1点成长点\n【耐力】每点对应15点基础防御，提升需消耗1点成长点\n【敏捷】每点对应1点基础速度，提升需消耗1点成长点，最高为10,000点\n【加点】点击加可进行加点，每次消耗当前成长点的10%，最低为1\n【洗点】消耗等级*15水晶可洗点，重置成长点及属性";
        #endregion

        #region Skill部分
        /// <summary>
        /// 技能系部分
        /// </summary>
        skill_JiChu_TiZhiXunLian_Detail = "【基础系】\n【体质训练】训练自身体质，可影响到生命值，体质越高，生命值越高";
        // Info strings are one-line effect summaries. Detail strings start with the skill family
        // in 【】 and separate entries with \n line breaks.
        skill_JiChu_TiZhiXunLian_Info = "增加英雄技能等级*1点血量值";
        // Costs are fixed numbers and are not read from the save, so editing one here changes it
        // for every save. The basic skills use 6, 60, 40 and 600, and the later skills 100 to 500.
        // The L suffix matches the long fields.
        skill_JiChu_TiZhiXunLian_Cost = 6L;
        skill_JiChu_LiLiangXunLian_Detail = "【基础系】\n【力量训练】训练自身力量，可影响到攻击力，力量越高，攻击力越高";
        skill_JiChu_LiLiangXunLian_Info = "增加英雄技能等级*1点攻击力";
        skill_JiChu_LiLiangXunLian_Cost = 60L;
        skill_JiChu_NaiLiXunLian_Detail = "【基础系】\n【耐力训练】训练自身耐力，可影响到防御力，耐力越高，防御力越高";
        skill_JiChu_NaiLiXunLian_Info = "增加英雄技能等级*1点防御力";
        skill_JiChu_NaiLiXunLian_Cost = 40L;
        skill_JiChu_MinJieXunLian_Detail = "【基础系】\n【敏捷训练】训练自身敏捷，可影响到速度，敏捷越高，速度越高";
        // This text states a 10,000 speed cap, the same figure as the 敏捷 line in hero_Grow_Detail.
        // Nothing in this class enforces that cap.
        skill_JiChu_MinJieXunLian_Info = "增加英雄技能等级*1点速度值，最高10,000";
        skill_JiChu_MinJieXunLian_Cost = 600L;
        /// <summary>
        /// 技能系部分
        /// </summary>
        skill_KuangBa_ZhanJi_Detail = "【狂霸系】\n【斩击】用力挥出强力斩击，造成一定的物理伤害\n【一级】附加英雄攻击力50%伤害\n【五百级】附加英雄攻击力60%伤害\n【一万级】附加英雄攻击力70%伤害\n【十万级】附加英雄攻击力80%伤害";
        // The Info text keeps XX% as written. The Detail string above lists the bands: 50% from
        // level 1, 60% from 500, 70% from 10,000 and 80% from 100,000. For example, a level-600
        // slash reads as 60% of attack plus 600*25 = 15,000 damage.
        skill_KuangBa_ZhanJi_Info = "挥出斩击，造成英雄攻击力XX%+技能等级*25点物理伤害，冷却2秒";
        skill_KuangBa_ZhanJi_Cost = 100L;
        skill_KuangBa_ShiXueYiJi_Detail = "【狂霸系】\n【嗜血一击】消耗自身当前的气血造成高额的物理伤害，当前气血和技能等级越高，造成的伤害量越大";
        // As the text states, at 10,000 current health the strike spends 500 and would deal 2,500.
        // That amount is capped at level*50, so at level 40 it reads as 2,000.
        skill_KuangBa_ShiXueYiJi_Info = "消耗当前血量的5%，造成损失血量*5的物理伤害，最高不超过技能等级*50，冷却2秒";
        skill_KuangBa_ShiXueYiJi_Cost = 120L;
        /// <summary>
        /// 技能系部分
        /// </summary>
        skill_AnYing_JiSu_Detail = "【暗影系】\n【疾速】临时提升自身速度，唯快不破";
        // As written, level 100 gives a temporary +200 speed for 5 seconds. Per the hero text,
        // 1,000 speed means about one attack per second.
        skill_AnYing_JiSu_Info = "临时提高英雄技能等级*2点速度，持续5秒，冷却20秒";
        skill_AnYing_JiSu_Cost = 500L;
        /// <summary>
        /// 技能系部分
        /// </summary>
        skill_YuanSu_HuoQiuShu_Detail = "【元素系】\n【火球术】释放火球术可造成忽视防御力的魔法伤害\n【一级】附加英雄攻击力5%伤害\n【五百级】附加英雄攻击力10%伤害\n【一万级】附加英雄攻击力15%伤害\n【十万级】附加英雄攻击力20%伤害";
        // Same band scheme as the slash, but with 5/10/15/20 percent and *20 per level, described
        // as magic damage that ignores defense.
        skill_YuanSu_HuoQiuShu_Info = "释放法术，造成英雄攻击力XX%+技能等级*20点魔法伤害，冷却3秒";
        skill_YuanSu_HuoQiuShu_Cost = 150L;
        /// <summary>
        /// 技能系部分
        /// </summary>
        skill_ShengZhe_HuiChunShu_Detail = "【圣者系】\n【回春术】犹如春天的草木一样生生不息，但草木也需要生长，进入战斗一段时间后可持续恢复血量";
        // As written, level 10 restores 50 health each second, starting 3 seconds into a fight.
        skill_ShengZhe_HuiChunShu_Info = "进入战斗3秒后每秒恢复英雄技能等级*5点血量";
        skill_ShengZhe_HuiChunShu_Cost = 125L;
        #endregion

        #region Boss部分
        /// <summary>
        /// 史莱姆详情
        /// </summary>
        boss_ShiLaiMu_Detail = "【史莱姆】看起来像果冻的魔物，也不知道能不能吃\n【滑溜溜】体表有一层保护膜的史莱姆受到攻击有70%概率抵挡30%物理伤害\n【软体】体质软弱，基本上没什么攻击力";
        /// <summary>
        /// 幽灵详情
        /// </summary>
        boss_YouLing_Detail = "【幽灵】无形的幽灵，飘忽不定，物理攻击很难命中\n【飘忽不定】受到伤害时有10%概率隐形，隐形期间受到伤害将闪避";
        /// <summary>
        /// 哥布林详情
        /// </summary>
        boss_GeBuLin_Detail = "【哥布林】长相奇怪的类人形魔物，身材矮小，极为聪明，似乎会制造和使用武器\n【狼牙棒】手持狼牙棒的哥布林攻击比较高，且攻击时有20%概率造成150%物理伤害\n【格挡】受到物理攻击时概率格挡本次伤害，可格挡当前攻击力点伤害";
        /// <summary>
        /// 小恶魔详情
        /// </summary>
        boss_XiaoEMo_Detail = "【小恶魔】拥有一双小翅膀的小恶魔，可以短暂的飞行\n【飞行】身形灵活的小恶魔，每次受到攻击有25%概率躲避本次伤害\n【魔肤】身上皮肤有着奇异符文的小恶魔似乎可以忍受30%魔法伤害";
        /// <summary>
        /// 狼猿详情
        /// </summary>
        boss_LangYuan_Detail = "【狼猿】魔物大陆中的狼人和雪猿的后代，拥有雪猿的力量的同时又有着狼人般的速度\n【结合体】狼人和雪猿的结合体，异常强大，并且恢复能力也较强，每5秒都可以恢复当前血量的5%";
        /// <summary>
        /// 食人魔详情
        /// </summary>
        boss_ShiRenMo_Detail = "【食人魔】魔物大陆中奇特的存在，据说一口可以吞下一个人，在侵略人类大陆时因水土不服能力受限导致化身为植物，常被人类称为食人花\n【吞噬】张开大口吞噬敌方，造成攻击力*1.5点物理伤害，并恢复造成伤害相应的血量，冷却7秒\n【腐液】食人魔身上的血液拥有腐蚀能力，受到伤害时35%会对敌方造成10,000点魔法伤害\n【魔肤】食人魔的皮肤对魔法伤害有着抗性，受到的魔法伤害降低50%";
        /// <summary>
        /// 树怪详情
        /// </summary>
        boss_ShuGuai_Detail = "【树怪】在魔物大陆中环境是荒凉的，如果你看到了一片森林，千万不要靠近，那有可能是树怪和它的分枝\n【枯木逢春】树怪的生命力顽强，战斗中每秒可以恢复血量上限的1%点血量\n【开枝散叶】树怪的分枝众多，物理伤害很难对其造成有效杀伤，受到物理伤害最高损失血量上限的1%\n【惧魔】由树木而成的树怪非常惧怕各类元素，受到的魔法伤害会额外增加10%\n【缠绕】利用树藤的力量缠绕英雄，使其无法普通攻击，英雄速度越高挣脱越快，一千速度大约4秒挣脱，开始战斗2秒后释放，冷却12秒";
        #endregion

        #region 台面
        /// <summary>
        /// 武器详情
        /// </summary>
        gear_WuQi_Detail = "【武器】攻击的利器，可以提高英雄的攻击力，英雄等级越高，提升越大\n【属性】武器的品质越高属性就越高\n【技能】暂未开放\n【强化锻造】消耗当前武器属性*1000水晶强化锻造（最低1000），属性越高成功率越低，最高100%\n【附魔开灵】暂未开放，敬请期待";
        /// <summary>
        /// 护甲详情
        /// </summary>
        gear_HuJia_Detail = "【护甲】覆盖全身的护甲，可以提高英雄的防御力，英雄等级越高，提升越大\n【属性】护甲的品质越高属性就越高\n【技能】暂未开放\n【强化锻造】消耗当前护甲属性*1000水晶强化锻造（最低1000），属性越高成功率越低，最高100%\n【附魔开灵】暂未开放，敬请期待";
        /// <summary>
        /// 头盔详情
        /// </summary>
        gear_TouKui_Detail = "【头盔】有着奇异能力的头盔，可以提高英雄的血量值，英雄等级越高，提升越大\n【属性】头盔的品质越高属性就越高\n【技能】暂未开放\n【强化锻造】消耗当前头盔属性*1000水晶强化锻造（最低1000），属性越高成功率越低，最高100%\n【附魔开灵】暂未开放，敬请期待";
        /// <summary>
        /// 战靴详情
        /// </summary>
        gear_ZhanXue_Detail = "【战靴】充满速度感的战靴，可以提高英雄的速度值\n【属性】战靴的品质越高属性就越高\n【技能】暂未开放\n【强化锻造】消耗当前战靴属性*1000水晶强化锻造（最低1000），属性越高成功率越低，最高100%\n【附魔开灵】暂未开放，敬请期待";
        /// <summary>
        /// 属性信息
        /// </summary>
        gear_WuQi_Property_Info = "英雄的攻击力提升";
        // These public texts are set once here and never changed by GameDataRead.
        gear_TouKui_Property_Info = "英雄的血量值提升";
        gear_HuJia_Property_Info = "英雄的防御力提升";
        gear_ZhanXue_Property_Info = "英雄速度值提升";
        #endregion

        #region Equip圣物台面
        /// <summary>
        /// 凝液详情
        /// </summary>
        equip_NingYe_Info = "根据圣物等级抵抗一定次数的物理伤害";
        // The level bands for relic effects (1, 400, 2000 for this one) exist only in these Detail
        // texts. No code in this class computes them.
        equip_NingYe_Detail = "【凝液】从史莱姆身上掉落的凝液，据说可以做成果冻？\n【一级】抵抗1次物理伤害\n【四百级】抵抗2次物理伤害\n【两千级】抵抗3次物理伤害";
        /// <summary>
        /// 幽灵之链详情
        /// </summary>
        equip_YouLingZhiLian_Info = "根据圣物等级提升一定闪避率，受到伤害可闪避本次伤害";
        equip_YouLingZhiLian_Detail = "【幽灵之链】拥有幽灵能力的神秘项链，据说能让人隐形于黑暗之中\n【一级】提升英雄5%闪避率\n【五百级】提升英雄8%闪避率\n【一万级】提升英雄10%闪避率\n【五万级】提升英雄12%闪避率";
        /// <summary>
        /// 商人金币详情
        /// </summary>
        equip_ShangRenJinBi_Info = "战斗开始时用金币砸向魔物，使魔物损失圣物等级*0.7点血量，最高不超过魔物当前血量的80%";
        // The effect line for this relic is in its Info string above. Its Detail is descriptive
        // text only, with no level bands.
        equip_ShangRenJinBi_Detail = "【商人金币】在魔物侵略人类大陆之时，人类发现用金币砸魔物有很好的攻击效果，就这样，许多金币被魔物带回了魔物大陆中--《用钱砸魔王》";
        /// <summary>
        /// 黄金马蹄铁详情
        /// </summary>
        equip_HuangJinMaTiTie_Info = "根据圣物等级提升英雄一定速度值";
        // As written, a level-600 horseshoe sits in the 500 band and reads as +300 speed.
        equip_HuangJinMaTiTie_Detail = "【黄金马蹄铁】用精金打造而成的马蹄铁，穿戴在鞋上可提升速度值，因为是黄金做的，小恶魔甚是喜欢\n【一级】提升英雄100速度\n【五百级】提升英雄300速度\n【一万级】提升英雄500速度\n【十万级】提升英雄1000速度";
        /// <summary>
        /// 精灵短笛详情
        /// </summary>
        equip_JingLingDuanDi_Info = "受到的技能和攻击有一定概率减少圣物等级*2伤害";
        // As written, a level-1,000 flute gives a 40% chance to cut 2,000 damage (level*2).
        equip_JingLingDuanDi_Detail = "【精灵短笛】爱好和平的精灵族制造的短笛，据说可以发出圣光减少自身受到的伤害，自从被魔物侵略后这件圣物便留在了魔物大陆\n【一级】30%概率减免伤害\n【五百级】40%概率减免伤害\n【一万级】50%概率减免伤害\n【十万级】60%概率减免伤害";
        /// <summary>
        /// 魔蚀详情
        /// </summary>
        equip_MoShi_Info = "每次攻击会附加腐蚀效果，额外造成圣物等级*1点魔法伤害";
        equip_MoShi_Detail = "【魔蚀】食人魔的精血凝聚而成，据说带在身上可以使攻击有额外的效果";
        /// <summary>
        /// 木源灵露详情
        /// </summary>
        equip_MuYuanLingLu_Info = "每秒恢复英雄血量上限的1%血量，最高不超过圣物等级*10";
        // As the Info text states, the heal is 1% of max health per second, capped at level*10.
        // With 50,000 max health and relic level 30, that is min(500, 300) = 300.
        equip_MuYuanLingLu_Detail = "【木源灵露】树怪的精华凝结而成，拥有生命恢复能力的能量结晶";
        #endregion

    }





    /// <summary>
    /// Must run after Awake on this component, because every constructor below receives text or
    /// cost fields filled there. It also uses XMLManage.instance, Resour_Crystal.instance and
    /// Resour_VIP.instance, so those must already be set. Calling it again rebuilds every item
    /// object from the current save and replaces the references in the public fields.
    /// </summary>
    public void GameDataRead()
    {
        // The two resource components load their own data first. Nothing later in this method
        // reads their results.
        Resour_Crystal.instance.DataRead();
        Resour_VIP.instance.DataRead();
        #region Hero部分
        /// <summary>
        /// 英雄Item
        /// </summary>
        string hero_Rank = XMLManage.instance.DataRead(XMLManage.instance.hero_Rank, XMLManage.instance.data_1);
        // Each DataRead call pairs a save key from XMLManage with a second argument that differs
        // per stat: data_0, data_1, or the value 300 put through DataDispose.
        string hero_Exp = XMLManage.instance.DataRead(XMLManage.instance.hero_Exp, XMLManage.instance.data_0);
        // Required experience is not stored. It is derived from the rank: DataDispose turns the
        // rank string into a long, that is multiplied by 100, and DataDispose turns it back into a
        // string. So rank 7 needs 700.
        string hero_NeedExp = XMLManage.instance.DataDispose(XMLManage.instance.DataDispose(hero_Rank) * 100);
        // The growth points are stored under XMLManage's hero_Grow key.
        string hero_SkillPoint = XMLManage.instance.DataRead(XMLManage.instance.hero_Grow, XMLManage.instance.data_0);

        string hero_Blood = XMLManage.instance.DataRead(XMLManage.instance.hero_Blood, XMLManage.instance.data_1);
        string hero_Attack = XMLManage.instance.DataRead(XMLManage.instance.hero_Attack, XMLManage.instance.data_1);
        string hero_Defend = XMLManage.instance.DataRead(XMLManage.instance.hero_Defend, XMLManage.instance.data_0);
        // Speed is the only hero stat whose second argument is a literal. 300 is converted to
        // string form by DataDispose so it matches the string-typed data_0 and data_1 used
        // elsewhere.
        string hero_Speed = XMLManage.instance.DataRead(XMLManage.instance.hero_Speed, XMLManage.instance.DataDispose(300));
        // HeroItemClass receives every stat as a string, whereas skill, gear and relic items
        // receive long levels. Argument order is the two texts, then rank, exp, needed exp, growth
        // points, health, attack, defense and speed.
        heroItemClass = new HeroItemClass(hero_Property_Detail, hero_Grow_Detail, hero_Rank, hero_Exp, hero_NeedExp, hero_SkillPoint, hero_Blood, hero_Attack, hero_Defend, hero_Speed);
        #endregion

        #region Skill技能
        /// <summary>
        /// 技能系部分
        /// </summary>
        long TiZhiXunLian_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_TiZhiXunLian, XMLManage.instance.data_0));
        // Every skill level uses data_0 as its second argument and is converted from string to
        // long with DataDispose before reaching SkillItemClass.
        long LiLiangXunLian_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_LiLiangXunLian, XMLManage.instance.data_0));
        long NaiLiXunLian_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_NaiLiXunLian, XMLManage.instance.data_0));
        long MinJieXunLian_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_JiChu_MinJieXunLian, XMLManage.instance.data_0));
        // The XMLManage key appears twice, as the first and the last argument. Changing a skill's
        // key means updating both places. The middle arguments follow the order name enum, family
        // enum, level, Info, Detail, Cost.
        skill_JiChu_TiZhiXunLian = new SkillItemClass(XMLManage.instance.skill_JiChu_TiZhiXunLian, Enum_SkillName.体质训练, Enum_SkillSort.基础, TiZhiXunLian_Level, skill_JiChu_TiZhiXunLian_Info, skill_JiChu_TiZhiXunLian_Detail,skill_JiChu_TiZhiXunLian_Cost, XMLManage.instance.skill_JiChu_TiZhiXunLian);
        skill_JiChu_LiLiangXunLian = new SkillItemClass(XMLManage.instance.skill_JiChu_LiLiangXunLian, Enum_SkillName.力量训练, Enum_SkillSort.基础, LiLiangXunLian_Level, skill_JiChu_LiLiangXunLian_Info, skill_JiChu_LiLiangXunLian_Detail, skill_JiChu_LiLiangXunLian_Cost, XMLManage.instance.skill_JiChu_LiLiangXunLian);
        skill_JiChu_NaiLiXunLian = new SkillItemClass(XMLManage.instance.skill_JiChu_NaiLiXunLian, Enum_SkillName.耐力训练, Enum_SkillSort.基础, NaiLiXunLian_Level, skill_JiChu_NaiLiXunLian_Info, skill_JiChu_NaiLiXunLian_Detail, skill_JiChu_NaiLiXunLian_Cost, XMLManage.instance.skill_JiChu_NaiLiXunLian);
        skill_JiChu_MinJieXunLian = new SkillItemClass(XMLManage.instance.skill_JiChu_MinJieXunLian, Enum_SkillName.敏捷训练, Enum_SkillSort.基础, MinJieXunLian_Level, skill_JiChu_MinJieXunLian_Info, skill_JiChu_MinJieXunLian_Detail, skill_JiChu_MinJieXunLian_Cost,XMLManage.instance.skill_JiChu_MinJieXunLian);
        /// <summary>
        /// 技能系部分
        /// </summary>
        long ZhanJi_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_KuangBa_ZhanJi, XMLManage.instance.data_0));
        // Both 狂霸 skills are read and built the same way as the basic skills, with their own key
        // and enum values.
        long ShiXueYiJi_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_KuangBa_ShiXueYiJi, XMLManage.instance.data_0));
        skill_KuangBa_ZhanJi = new SkillItemClass(XMLManage.instance.skill_KuangBa_ZhanJi, Enum_SkillName.斩击, Enum_SkillSort.狂霸, ZhanJi_Level, skill_KuangBa_ZhanJi_Info, skill_KuangBa_ZhanJi_Detail, skill_KuangBa_ZhanJi_Cost, XMLManage.instance.skill_KuangBa_ZhanJi);
        skill_KuangBa_ShiXueYiJi = new SkillItemClass(XMLManage.instance.skill_KuangBa_ShiXueYiJi, Enum_SkillName.嗜血一击, Enum_SkillSort.狂霸, ShiXueYiJi_Level, skill_KuangBa_ShiXueYiJi_Info, skill_KuangBa_ShiXueYiJi_Detail, skill_KuangBa_ShiXueYiJi_Cost, XMLManage.instance.skill_KuangBa_ShiXueYiJi);
        /// <summary>
        /// 技能系部分
        /// </summary>
        long JiSu_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_AnYing_JiSu, XMLManage.instance.data_0));
        // The single 暗影 skill uses the same pattern. Its enum family is 暗影.
        skill_AnYing_JiSu = new SkillItemClass(XMLManage.instance.skill_AnYing_JiSu, Enum_SkillName.疾速, Enum_SkillSort.暗影, JiSu_Level, skill_AnYing_JiSu_Info, skill_AnYing_JiSu_Detail, skill_AnYing_JiSu_Cost, XMLManage.instance.skill_AnYing_JiSu);
        /// <summary>
        /// 技能系部分
        /// </summary>
        long HuoQiuShu_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_YuanSu_HuoQiuShu, XMLManage.instance.data_0));
        // The 元素 skill follows the same constructor order as every other skill.
        skill_YuanSu_HuoQiuShu = new SkillItemClass(XMLManage.instance.skill_YuanSu_HuoQiuShu, Enum_SkillName.火球术, Enum_SkillSort.元素, HuoQiuShu_Level, skill_YuanSu_HuoQiuShu_Info, skill_YuanSu_HuoQiuShu_Detail, skill_YuanSu_HuoQiuShu_Cost, XMLManage.instance.skill_YuanSu_HuoQiuShu);
        /// <summary>
        /// 技能系部分
        /// </summary>
        long HuiChunShu_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.skill_ShengZhe_HuiChunShu, XMLManage.instance.data_0));
        // The 圣者 skill is the last skill built. Its cost of 125 comes from Awake.
        skill_ShengZhe_HuiChunShu = new SkillItemClass(XMLManage.instance.skill_ShengZhe_HuiChunShu, Enum_SkillName.回春术, Enum_SkillSort.圣者, HuiChunShu_Level, skill_ShengZhe_HuiChunShu_Info, skill_ShengZhe_HuiChunShu_Detail, skill_ShengZhe_HuiChunShu_Cost, XMLManage.instance.skill_ShengZhe_HuiChunShu);
        #endregion


        #region Boss部分
        /// <summary>
        /// 史莱姆Item
        /// </summary>
        long ShiLaiMu_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_ShiLaiMu, XMLManage.instance.data_0));
        /// <summary>
        /// 幽灵Item
        /// </summary>
        long YouLing_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_YouLing, XMLManage.instance.data_0));
        /// <summary>
        /// 哥布林Item
        /// </summary>
        long GeBuLin_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_GeBuLin, XMLManage.instance.data_0));
        /// <summary>
        /// 小恶魔Item
        /// </summary>
        long XiaoEMo_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_XiaoEMo, XMLManage.instance.data_0));
        /// <summary>
        /// 狼猿Item
        /// </summary>
        long LangYuan_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_LangYuan, XMLManage.instance.data_0));
        /// <summary>
        /// 食人魔Item
        /// </summary>
        long ShiRenMo_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_ShiRenMo, XMLManage.instance.data_0));
        /// <summary>
        /// 树怪Item
        /// </summary>
        long ShuGuai_Time = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.boss_ShuGuai, XMLManage.instance.data_0));

        // The numeric arguments are fixed base values for each boss, and only the best time comes
        // from the save. Each later boss in this list has larger values than the one before it.
        // Keep the argument positions in line with the BossItemClass constructor when you add a
        // boss.
        boss_ShiLaiMu = new BossItemClass(XMLManage.instance.boss_ShiLaiMu, Enum_BossName.史莱姆, ShiLaiMu_Time, boss_ShiLaiMu_Detail, 100, 100, 1, 0, 100, 25, 1);
        // In every boss call the first two numbers are equal, from 100 and 100 for the first boss
        // up to 8,000,000 and 8,000,000 for the last.
        boss_YouLing = new BossItemClass(XMLManage.instance.boss_YouLing, Enum_BossName.幽灵, YouLing_Time, boss_YouLing_Detail, 1000, 1000, 120, 100, 250, 100, 3);
        boss_GeBuLin = new BossItemClass(XMLManage.instance.boss_GeBuLin, Enum_BossName.哥布林, GeBuLin_Time, boss_GeBuLin_Detail, 6000, 6000, 1000, 1200, 350, 500, 8);
        boss_XiaoEMo = new BossItemClass(XMLManage.instance.boss_XiaoEMo, Enum_BossName.小恶魔, XiaoEMo_Time, boss_XiaoEMo_Detail, 30000, 30000, 5000, 8000, 1000, 3000, 20);
        boss_LangYuan = new BossItemClass(XMLManage.instance.boss_LangYuan, Enum_BossName.狼猿, LangYuan_Time, boss_LangYuan_Detail, 200000, 200000, 50000, 75000, 2500, 15000, 50);
        boss_ShiRenMo = new BossItemClass(XMLManage.instance.boss_ShiRenMo, Enum_BossName.食人魔, ShiRenMo_Time, boss_ShiRenMo_Detail, 1000000, 1000000, 300000, 500000, 3500, 50000, 120);
        boss_ShuGuai = new BossItemClass(XMLManage.instance.boss_ShuGuai, Enum_BossName.树怪, ShuGuai_Time, boss_ShuGuai_Detail, 8000000, 8000000, 500000, 750000, 4000, 200000, 300);

        #endregion

        #region 台面
        /// <summary>
        /// 武器
        /// </summary>
        long WuQi_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_wuqi_Property, XMLManage.instance.data_0));
        // Gear levels are read from the lowercase gear_*_Property keys on XMLManage, with data_0
        // as the second argument, then converted to long.
        long HuJia_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_hujia_Property, XMLManage.instance.data_0));
        long TouKui_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_toukui_Property, XMLManage.instance.data_0));
        long ZhanXue_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.gear_zhanxue_Property, XMLManage.instance.data_0));
        // Each gear item gets this local placeholder text as its property info, which reads as not
        // yet open. The gear_*_Property_Info fields filled in Awake are not used here.
        string WuQi_Property_Info = "暂未开放，敬请期待";
        string HuJia_Property_Info = "暂未开放，敬请期待";
        string TouKui_Property_Info = "暂未开放，敬请期待";
        string ZhanXue_Property_Info = "暂未开放，敬请期待";
        // GearItemClass takes key, name enum, Detail, level, then info. The text comes before the
        // level, unlike SkillItemClass and EquipItemClass.
        gear_WuQi = new GearItemClass(XMLManage.instance.gear_wuqi_Property, Enum_GearName.武器, gear_WuQi_Detail, WuQi_Level , WuQi_Property_Info);
        gear_HuJia = new GearItemClass(XMLManage.instance.gear_hujia_Property, Enum_GearName.护甲, gear_HuJia_Detail, HuJia_Level , HuJia_Property_Info);
        gear_TouKui = new GearItemClass(XMLManage.instance.gear_toukui_Property, Enum_GearName.头盔, gear_TouKui_Detail, TouKui_Level , TouKui_Property_Info);
        gear_ZhanXue = new GearItemClass(XMLManage.instance.gear_zhanxue_Property, Enum_GearName.战靴, gear_ZhanXue_Detail, ZhanXue_Level , ZhanXue_Property_Info);
        #endregion

        #region 圣物台面
        /// <summary>
        /// 凝液
        /// </summary>
        long NingYe_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_NingYe, XMLManage.instance.data_0));
        /// <summary>
        /// 幽灵之链
        /// </summary>
        long YouLingZhiLian_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_YouLingZhiLian, XMLManage.instance.data_0));
        /// <summary>
        /// 商人金币
        /// </summary>
        long ShangRenJinBi_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_ShangRenJinBi, XMLManage.instance.data_0));
        /// <summary>
        /// 黄金马蹄铁
        /// </summary>
        long HuangJinMaTiTie_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_HuangJinMaTiTie, XMLManage.instance.data_0));
        /// <summary>
        /// 精灵短笛
        /// </summary>
        long JingLingDuanDi_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_JingLingDuanDi, XMLManage.instance.data_0));
        /// <summary>
        /// 魔蚀
        /// </summary>
        long MoShi_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_MoShi, XMLManage.instance.data_0));
        /// <summary>
        /// 木源灵露
        /// </summary>
        long MuYuanLingLu_Level = XMLManage.instance.DataDispose(XMLManage.instance.DataRead(XMLManage.instance.equip_MuYuanLingLu, XMLManage.instance.data_0));

        // Relic levels use data_0 as the second argument like the skills. Each EquipItemClass gets
        // key, name enum, Info, Detail and level in that order, so swapping Info and Detail here
        // would show the long text where the short one is expected.
        equip_NingYe = new EquipItemClass(XMLManage.instance.equip_NingYe, Enum_EquipName.凝液, equip_NingYe_Info, equip_NingYe_Detail, NingYe_Level);
        equip_YouLingZhiLian = new EquipItemClass(XMLManage.instance.equip_YouLingZhiLian, Enum_EquipName.幽灵之链, equip_YouLingZhiLian_Info, equip_YouLingZhiLian_Detail, YouLingZhiLian_Level);
        equip_ShangRenJinBi = new EquipItemClass(XMLManage.instance.equip_ShangRenJinBi, Enum_EquipName.商人金币, equip_ShangRenJinBi_Info, equip_ShangRenJinBi_Detail, ShangRenJinBi_Level);
        equip_HuangJinMaTiTie = new EquipItemClass(XMLManage.instance.equip_HuangJinMaTiTie, Enum_EquipName.黄金马蹄铁, equip_HuangJinMaTiTie_Info, equip_HuangJinMaTiTie_Detail, HuangJinMaTiTie_Level);
        equip_JingLingDuanDi = new EquipItemClass(XMLManage.instance.equip_JingLingDuanDi, Enum_EquipName.精灵短笛, equip_JingLingDuanDi_Info, equip_JingLingDuanDi_Detail, JingLingDuanDi_Level);
        equip_MoShi = new EquipItemClass(XMLManage.instance.equip_MoShi, Enum_EquipName.魔蚀, equip_MoShi_Info, equip_MoShi_Detail, MoShi_Level);
        equip_MuYuanLingLu = new EquipItemClass(XMLManage.instance.equip_MuYuanLingLu, Enum_EquipName.木源灵露, equip_MuYuanLingLu_Info, equip_MuYuanLingLu_Detail, MuYuanLingLu_Level);
        #endregion

    }


}
