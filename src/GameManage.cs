/*
 * Drives scene startup. Shortly after Start it reads game data, builds the hero, skill, boss, gear
 * and equip entries through CreateGameObject, and sizes their containers. It then has Boss_Dare
 * read its data and begin combat. Each step reaches its class through that class's static
 * instance, so the order below is what keeps the data loaded before it is used.
 */
using UnityEngine;

public class GameManage : MonoBehaviour
{
    private void Start()
    {
        // Invoke finds the method by its name string, so renaming Game_Start breaks this call
        // without a compile error; the delay defers startup by at least 0.01 seconds instead of
        // running it inside Start.
        Invoke("Game_Start", 0.01f);
    }

    //游戏开始
    private void Game_Start()
    {
        //创建所有可创建item
        CreateAllItem();

        //战斗开始
        Boss_Dare.instance.BossDataRead();
        // Combat starts only after every entry is created and sized, and only after BossDataRead
        // has been called.
        Boss_Dare.instance.Combat_Start();
    }

    //用数据初始化，获得所有已创建item控件和数据
    private void CreateAllItem()
    {
        //数据读取
        GameNumberManage.instance.GameDataRead();

        //创建Hero Item
        HeroItem.instance.HeroInit(GameNumberManage.instance.heroItemClass);

        //Skill Item
        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_JiChu_TiZhiXunLian);
        // Every call here passes a field of GameNumberManage.instance, which is why GameDataRead
        // runs first. Each skill lands in the container chosen by its own SkillSort, not by how
        // these calls are grouped, and entries within a container appear in call order.
        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_JiChu_LiLiangXunLian);
        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_JiChu_NaiLiXunLian);
        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_JiChu_MinJieXunLian);

        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_KuangBa_ZhanJi);
        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_KuangBa_ShiXueYiJi);

        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_AnYing_JiSu);

        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_YuanSu_HuoQiuShu);

        CreateGameObject.instance.Create_SkillUI(GameNumberManage.instance.skill_ShengZhe_HuiChunShu);

        //Boss Item
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_ShiLaiMu);
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_YouLing);
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_GeBuLin);
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_XiaoEMo);
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_LangYuan);
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_ShiRenMo);
        CreateGameObject.instance.Create_BossUI(GameNumberManage.instance.boss_ShuGuai);

        //Gear Item
        CreateGameObject.instance.Create_GearUI(GameNumberManage.instance.gear_WuQi);
        CreateGameObject.instance.Create_GearUI(GameNumberManage.instance.gear_HuJia);
        CreateGameObject.instance.Create_GearUI(GameNumberManage.instance.gear_TouKui);
        CreateGameObject.instance.Create_GearUI(GameNumberManage.instance.gear_ZhanXue);

        //Equip Item
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_NingYe);
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_YouLingZhiLian);
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_ShangRenJinBi);
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_HuangJinMaTiTie);
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_JingLingDuanDi);
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_MoShi);
        CreateGameObject.instance.Create_EquipUI(GameNumberManage.instance.equip_MuYuanLingLu);
        // Called last so that each container's height counts all the entries created above.
        CreateGameObject.instance.HeightAdjust();
    }
}
