/*
 * Reads FrequencyPerMonth rows in several ways and checks an incoming row before it is saved. Each
 * read builds SQL text, either from FrequencyPerMonth.ALL with a clause and paging values or by
 * hand, passes it to MyCode.Utils.V and maps the reader with DTO.FrequencyPerMonth.
 * ValidateBeforeUpdate reloads the stored row through VbyEN(int). Its row-version and ownership
 * checks therefore run against the database copy rather than the one the caller sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The result is the first default-size page from ALL with an empty clause. No filter
        /// narrows it.
        /// </summary>
        public static async Task<List<FrequencyPerMonth>> FrequencyPerMonthCreate(FrequencyPerMonth frequencyperweek)
        {
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.FrequencyPerMonth.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.FrequencyPerMonth(DR);
        }
        public static async Task<List<FrequencyPerMonth>> VbyEN(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign reach the query. An unknown ID gives an empty list.
            SqlDataReader DR = await MyCode.Utils.V("select * from FrequencyPerMonth where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerMonth(DR);
        }
        public static async Task<List<FrequencyPerMonth>> VbyEN(string AdvanceClause, int PageIndex, int PageSize)
        {
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.FrequencyPerMonth.ALL(AdvanceClause, PageIndex, PageSize));
            return DTO.FrequencyPerMonth(DR);
        }
        /// <summary>
        /// Each of the five arguments must be the word null, in any letter case, or text that
        /// int.TryParse accepts. Otherwise the method throws before any SQL is built. The strings
        /// then go in unchanged as comma-separated arguments: "3", "NULL", "10", "0", "0" becomes
        /// exec FrequencyPerMonth_Check 3,NULL,10,0,0.
        /// </summary>
        public static async Task<List<FrequencyPerMonth>> VbyEFT(string MonthsInterval, string DayOfMonth, string HourOfDay, string MinuteOfHour, string SecondOfMinute)
        {
            if (MonthsInterval.ToLower() != "null" && !int.TryParse(MonthsInterval, out int A4)) throw new Exception("بابت عدم امنيت پارامتر ايجاد شده است");
            if (DayOfMonth.ToLower() != "null" && !int.TryParse(DayOfMonth, out int A3)) throw new Exception("بابت عدم امنيت پارامتر ايجاد شده است");
            if (HourOfDay.ToLower() != "null" && !int.TryParse(HourOfDay, out int A2)) throw new Exception("بابت عدم امنيت پارامتر ايجاد شده است");
            if (MinuteOfHour.ToLower() != "null" && !int.TryParse(MinuteOfHour, out int A1)) throw new Exception("بابت عدم امنيت پارامتر ايجاد شده است");
            if (SecondOfMinute.ToLower() != "null" && !int.TryParse(SecondOfMinute, out int A)) throw new Exception("بابت عدم امنيت پارامتر ايجاد شده است");
            SqlDataReader DR = await MyCode.Utils.V("exec FrequencyPerMonth_Check " + MonthsInterval + "," + DayOfMonth + "," + HourOfDay + "," + MinuteOfHour + "," + SecondOfMinute);
            return DTO.FrequencyPerMonth(DR);
        }
        public static async Task<List<FrequencyPerMonth>> VbyEf(string AdvanceClause, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.FrequencyPerMonth.ALL(AdvanceClause, PageIndex, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerMonth(DR);
        }
        public static async Task<List<FrequencyPerMonth>> VbyEc(string AdvanceClause, int PageIndex, int PageSize, string ExtraClause)
        {
            // ExtraClause is appended with no separator, so after passing IsFilterCondition it
            // must carry its own leading space.
            if (!IsFilterCondition(ExtraClause)) throw new Exception("Invalid filter");
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.FrequencyPerMonth.ALL(AdvanceClause, PageIndex, PageSize) + ExtraClause);
            return DTO.FrequencyPerMonth(DR);
        }
        /// <summary>
        /// Returns the stored row, not the argument. Throws when the EntryID does not match exactly
        /// one row or when the two SysRowVersion values differ.
        /// </summary>
        public static async Task<FrequencyPerMonth> ValidateBeforeUpdate(FrequencyPerMonth frequencyPerMonth)
        {
            List<FrequencyPerMonth> nc1 = await CRUD.VbyEN(frequencyPerMonth.EntryID);
            if (nc1 == null || nc1.Count != 1) throw new Exception("امکان ثبت داده بابت عدم احراز صحت اطلاعات فراهم نمي باشد"); //Cannot save data
            FrequencyPerMonth BE = nc1[0];
            if (BE.SysRowVersion != frequencyPerMonth.SysRowVersion) throw new Exception("بابت عدم هماهنگي در داده ها، ثبت داده ها امکان پذير نمي باشد"); //Conflict in Data
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and name different users.
            if (frequencyPerMonth.UpdatedBy.HasValue && BE.CreatedBy.HasValue && BE.CreatedBy.Value != frequencyPerMonth.UpdatedBy.Value)
            {
                List<Config> nc2 = await DTO.Config("ID=130 and EntryID=" + frequencyPerMonth.UpdatedBy.Value.ToString() + "");
                // Any Config row with ID 130 for the updating user ends the checks without error.
                if (nc2 == null || nc2.Count == 0)
                {
                    List<UserData> nc3 = await DTO.UserData("AND ID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND myentities.EntryID = " + BE.CreatedBy.Value.ToString() + " AND allentities.parentEntityID = " + 1.ToString() + " AND r.Xi = " + 1.ToString());
                    // Only an active, undeleted UserData match leads to the DAverageEntities
                    // check. With no such match, BE is returned without throwing.
                    if (nc3 != null && nc3.Count > 0 && nc3[0].IsActive && !nc3[0].IsDeleted)
                    {
                        DataTable nc4 = await MyCode.Utils.GetDTAsync("select dbo.DAverageEntities(" + frequencyPerMonth.UpdatedBy.Value.ToString() + "," + BE.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The edit is refused when the function returns no row or its first value
                        // reads as 0.
                        if (nc4 == null || nc4.Rows.Count == 0 || nc4.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("شما مجوز انجام کار روی مورد مورد نظر را ندارید"); //You do not have access
                        }
                    }
                }
            }
            return BE;
        }
    }
}
