/// <summary>
/// Member names are used as equipment names. Values run from 0 upward in declaration order, so
/// inserting or reordering members shifts them.
/// </summary>
public enum Enum_EquipName
{
    /// <summary>
    /// 装备:凝液
    /// </summary>
    凝液,
    /// <summary>
    /// 装备:幽灵之链
    /// </summary>
    幽灵之链,
    /// <summary>
    /// 装备:商人金币
    /// </summary>
    商人金币,
    /// <summary>
    /// 装备:黄金马蹄铁
    /// </summary>
    黄金马蹄铁,
    /// <summary>
    /// 装备:精灵短笛
    /// </summary>
    精灵短笛,
    /// <summary>
    /// 装备:魔蚀
    /// </summary>
    魔蚀,
    /// <summary>
    /// 装备:木源灵露
    /// </summary>
    木源灵露,
}
