/// <summary>
/// What a money or health-point log entry was spent or gained on (CashLogData, GoldLogData,
/// HealthPointLogData).
/// </summary>
public enum UseLogType
{
    NONE = 0,
}
