/// <summary>
/// Its only member has value 0, which equals default(Enum_CostName).
/// </summary>
public enum Enum_CostName
{
    /// <summary>
    /// 消耗品:水晶
    /// </summary>
    水晶,
}
