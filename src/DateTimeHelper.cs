/*
 * Gives a date's week number using the week rules of the culture current when the class first
 * loaded, not any later one.
 */
using System.Globalization;

namespace Galvaza.Shared.Generic;

public static class DateTimeHelper
{
    private static readonly CultureInfo CultureInfo = CultureInfo.CurrentCulture;

    public static int GetWeekOfYear(this DateTime date) => CultureInfo.Calendar.GetWeekOfYear(date, CultureInfo.DateTimeFormat.CalendarWeekRule, CultureInfo.DateTimeFormat.FirstDayOfWeek);
}
