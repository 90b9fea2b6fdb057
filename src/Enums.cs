/*
 * Two enumerations: SQL action kinds numbered from zero, and calendar months.
 */
namespace ErpWeb.Services.Models
{
    public enum sqlActions
    {
        Insert = 0,
        Update = 1,
        Delete = 2,
        Select = 3
    }

    public enum Months
    {
        /// <summary>
        /// Starts at 1, so DateTime.Month values 1–12 cast straight to members.
        /// </summary>
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12
    }
}
