namespace Zalvotia.Ics.Mix.Enums
{
    /// <summary>
    /// Alarm level of a record, batch or weighing, stored as its number.
    /// </summary>
    public enum MixAlarmLevel
    {
    }
}
