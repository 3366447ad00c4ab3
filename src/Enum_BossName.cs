/// <summary>
/// Member names are used as boss names. Values run from 0 upward in declaration order, so inserting
/// or reordering members shifts them.
/// </summary>
public enum Enum_BossName
{ 
    /// <summary>
    /// Boss:史莱姆
    /// </summary>
    史莱姆,
    /// <summary>
    /// Boss:幽灵
    /// </summary>
    幽灵,
    /// <summary>
    /// Boss:哥布林
    /// </summary>
    哥布林,
    /// <summary>
    /// Boss:小恶魔
    /// </summary>
    小恶魔,
    /// <summary>
    /// Boss:狼猿
    /// </summary>
    狼猿,
    /// <summary>
    /// Boss:食人魔
    /// </summary>
    食人魔,
    /// <summary>
    /// Boss:树怪
    /// </summary>
    树怪,
}
