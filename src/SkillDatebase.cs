/// <summary>
/// Declares four enums of named constants for gear names, harm types, skill names and skill sorts.
/// </summary>
public enum Enum_GearName
{
    武器,
    护甲,
    头盔,
    战靴
}
public enum Enum_HarmType
{
    物理,
    魔法
}
public enum Enum_SkillName
{
    体质训练,
    力量训练,
    耐力训练,
    敏捷训练,
    斩击,
    嗜血一击,
    疾速,
    火球术,
    回春术,
}
public enum Enum_SkillSort
{
    基础,
    狂霸,
    暗影,
    元素,
    圣者
}
