using System;

class DateTimeHelper
{
    /// <summary>
    /// The same moment cut to whole seconds, so that stored ticks compare equal to it.
    /// </summary>
    public static DateTime GetPureTime(DateTime date)
    {
        return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
    }
}
