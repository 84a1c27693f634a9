namespace Zalvotia.Ics.Electric.Enums;

/// <summary>
/// Numbering starts at 1, so 0 is not a valid type; the numbers are stored and reported as ints, so
/// keep them fixed.
/// </summary>
public enum ElectricAlertType
{
    /// <summary>
    ///     最大温度
    /// </summary>
    MaxTemperature = 1,

    /// <summary>
    ///     最小电压
    /// </summary>
    MinVoltage = 2,

    /// <summary>
    ///     最大电压
    /// </summary>
    MaxVoltage = 3,

    /// <summary>
    ///     最大赫电流
    /// </summary>
    MaxCurrent = 4,

    /// <summary>
    ///     最大漏电电流
    /// </summary>
    MaxResidualCurrent = 5
}
