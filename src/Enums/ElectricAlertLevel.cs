namespace Zalvotia.Ics.Electric.Enums;

/// <summary>
/// Values run from 0 to 3, and Level0 means no alarm, so "higher is worse" comparisons hold.
/// </summary>
public enum ElectricAlertLevel
{
    /// <summary>
    ///     正常, 未报警
    /// </summary>
    Level0,

    /// <summary>
    ///     一级警报
    /// </summary>
    Level1,

    /// <summary>
    ///     二级警报
    /// </summary>
    Level2,

    /// <summary>
    ///     三级警报
    /// </summary>
    Level3
}
