/*
 * Turns a date into Persian-calendar text of the form yyyy/MM/dd; the nullable overload hands its
 * value to the plain one, or gives empty text for null.
 */
using System;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>Dates written in the Persian (Solar Hijri) calendar, year/month/day (BusinessLogic.TicketTenor-TrafficViolation.cs).</summary>
    public static class PersianDateExtensions
    {
        public static string ToPersianYearMonthDay(this DateTime date)
        {
            var pc = new PersianCalendar();
            // The invariant culture keeps the digits Latin, and the padding fixes the width, so a
            // month of 3 and a day of 7 come out as 03 and 07.
            return pc.GetYear(date).ToString("0000", CultureInfo.InvariantCulture) + "/"
                + pc.GetMonth(date).ToString("00", CultureInfo.InvariantCulture) + "/"
                + pc.GetDayOfMonth(date).ToString("00", CultureInfo.InvariantCulture);
        }

        /// <summary>An empty text for no date.</summary>
        public static string ToPersianYearMonthDay(this DateTime? date)
        {
            return date.HasValue ? date.Value.ToPersianYearMonthDay() : "";
        }
    }
}
