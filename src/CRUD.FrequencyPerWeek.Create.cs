/*
 * Inserts one FrequencyPerWeek row after BusinessLogic.ValidateBeforePost passes with
 * CrudAction.Create, then maps the result with DTO.FrequencyPerWeek. Utils.I receives the table
 * name, a column list, two identical value lists and an AND-joined condition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeekCreate(FrequencyPerWeek FrequencyPerWeek)
        {
            await BusinessLogic.ValidateBeforePost(FrequencyPerWeek, MyCode.Utils.CrudAction.Create);
            // F holds the column names, E0 and E2 hold the values in the same order, and E holds
            // conditions on the schedule fields. Every piece starts with a separator that the
            // final Substring calls remove.
            string F ="";
            string E ="";
            string F0 ="";
            string E0 ="";
            string E2 ="";
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.FrequencyName);
            E0 = E0 + "," + F0;
            // The first column carries a comma and a space, which is why F is cut with
            // Substring(2), while the value lists start with a bare comma and use Substring(1).
            F += ", FrequencyName";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.WeeksInterval.ToString(CultureInfo.InvariantCulture), true);
            // Only WeeksInterval, DayOfWeek, HourOfDay, MinuteOfHour and SecondOfMinute enter E;
            // FrequencyName, the audit fields and IsDeleted do not.
            E = E + " AND WeeksInterval = " + F0;
            E0 = E0 + "," + F0;
            F += ",WeeksInterval";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.DayOfWeek.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND DayOfWeek = " + F0;
            E0 = E0 + "," + F0;
            F += ",DayOfWeek";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.HourOfDay.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND HourOfDay = " + F0;
            E0 = E0 + "," + F0;
            F += ",HourOfDay";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND MinuteOfHour = " + F0;
            E0 = E0 + "," + F0;
            F += ",MinuteOfHour";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND SecondOfMinute = " + F0;
            E0 = E0 + "," + F0;
            F += ",SecondOfMinute";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(FrequencyPerWeek.CreatedBy.ToString(), true);
            E0 = E0 + "," + F0;
            F += ",CreatedBy";
            E2 = E2 + "," + F0;
            F0 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(FrequencyPerWeek.CreatedOn));
            E0 = E0 + "," + F0;
            F += ",CreatedOn";
            E2 = E2 + "," + F0;
            // New rows always get NULL UpdatedBy and UpdatedOn and IsDeleted 0.
            F0 = "NULL";
            E0 = E0 + "," + F0;
            F += ",UpdatedBy";
            E2 = E2 + "," + F0;
            F0 = "NULL";
            E0 = E0 + "," + F0;
            F += ",UpdatedOn";
            E2 = E2 + "," + F0;
            F0 = "0";
            E0 = E0 + "," + F0;
            F += ",IsDeleted";
            E2 = E2 + "," + F0;
            // Substring(5) removes the leading " AND " of E, and any "= ," left in it becomes
            // "=null,".
            SqlDataReader DR = await MyCode.Utils.I("FrequencyPerWeek", F.Substring(2), E0.Substring(1), E2.Substring(1), E.Substring(5).Replace("= ,", "=null,"));
            return DTO.FrequencyPerWeek(DR);
        }
    }
}
