/*
 * Inserts and updates FrequencyPerHour rows, checks a FrequencyPerDay row before a write, and
 * offers several FrequencyPerDay read overloads. The POST method validates, then builds parallel
 * strings: column names, inserted values, a record-id list and a where fragment of the three
 * interval columns. All of these go to Utils.I. The PUT method validates, awaits EFrequencyPerHour
 * and then writes every column in one UPDATE statement. EFrequencyPerDay applies the same
 * existence, version and access pattern as the other entity checks. The GET overloads check that
 * string inputs are integers before building a where clause.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region FrequencyPerHour
        public static async Task<List<FrequencyPerHour>> FrequencyPerHourPOST(FrequencyPerHour frequencyperhour)
        {
            await BusinessLogic.ValidateBeforePost(frequencyperhour, Utils.CrudAction.Create);
            string ColNames = "", Values = "", QueryString = "";
            string val, IsRecID = "";

            val = Utils.valNull(frequencyperhour.FrequencyName);
            QueryString += Q + val;
            ColNames += ",FrequencyName";
            IsRecID += S + val;
            val = Utils.valNull(frequencyperhour.HoursInterval.ToString(CultureInfo.InvariantCulture), true);
            QueryString += Q + val;
            ColNames += ",HoursInterval";
            // Only HoursInterval, MinuteOfHour and SecondOfMinute go into Values, each as " and
            // Col = v"; FrequencyName and the audit columns are left out.
            Values += " and HoursInterval = " + val;
            IsRecID += S + val;
            val = Utils.valNull(frequencyperhour.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            QueryString += Q + val;
            ColNames += ",MinuteOfHour";
            Values += " and MinuteOfHour = " + val;
            IsRecID += S + val;
            val = Utils.valNull(frequencyperhour.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            QueryString += Q + val;
            ColNames += ",SecondOfMinute";
            Values += " and SecondOfMinute = " + val;
            IsRecID += S + val;

            val = Utils.valNull(frequencyperhour.CreatedBy.ToString(), true);
            QueryString += Q + val;
            ColNames += ",CreatedBy";
            IsRecID += S + val;
            val = Utils.valNull(frequencyperhour.CreatedOn.ToDateString());
            QueryString += Q + val;
            ColNames += ",CreatedOn";
            IsRecID += S + val;
            // UpdatedBy and UpdatedOn are inserted as empty text, and IsDeleted as "False", so a
            // new row always starts not updated and not deleted.
            val = "";
            QueryString += Q + val;
            ColNames += ",UpdatedBy";
            IsRecID += S + val;
            val = "";
            QueryString += Q + val;
            ColNames += ",UpdatedOn";
            IsRecID += S + val;
            val = "False";
            QueryString += Q + val;
            ColNames += ",IsDeleted";
            IsRecID += S + val;

            // Substring(5) removes the leading " and " from Values, and any "''" in it becomes
            // null. For example, intervals 2, 15 and 0 give "HoursInterval = … and MinuteOfHour =
            // … and SecondOfMinute = …".
            var r = await Utils.I("tblFrequencyPerHour", ColNames.Substring(2), QueryString.Substring(2), IsRecID.Substring(2), Values.Substring(5).Replace("''", "null"));
            return DTO.FrequencyPerHour(r);
        }

        public static async Task<List<FrequencyPerHour>> FrequencyPerHourPUT(FrequencyPerHour o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Update);
            FrequencyPerHour item;
            // EFrequencyPerHour is awaited before the statement is built, so any exception from it
            // stops the update.
            item = await EFrequencyPerHour(o);

            // Every column is set whether or not it changed. FrequencyName is N-prefixed, with
            // quotes doubled and null treated as empty text, so O'Hare becomes N'O''Hare'.
            string Values = "UPDATE tblFrequencyPerHour SET ";
            Values += "FrequencyName=N'" + (o.FrequencyName ?? "").Replace("'", "''") + "'";
            Values += ",HoursInterval=" + o.HoursInterval.ToString(CultureInfo.InvariantCulture) + "";
            Values += ",MinuteOfHour=" + o.MinuteOfHour.ToString(CultureInfo.InvariantCulture) + "";
            Values += ",SecondOfMinute=" + o.SecondOfMinute.ToString(CultureInfo.InvariantCulture) + "";
            Values += ",UpdatedBy=" + o.UpdatedBy.ToString() + "";
            Values += ",UpdatedOn=" + o.UpdatedOn.ToDateString() + "";
            Values += ",DeletedBy=" + o.DeletedBy.ToString() + "";
            Values += ",DeletedOn=" + o.DeletedOn.ToDateString() + "";
            // Booleans are written as 1 or 0.
            Values += ",IsActive=" + (o.IsActive ? 1 : 0) + "";
            Values += ",IsDeleted=" + (o.IsDeleted ? 1 : 0) + "";
            // OUTPUT INSERTED.EntryID sits between SET and WHERE, where T-SQL requires it in an
            // UPDATE. The text goes to Utils.V, and the returned reader is mapped by DTO.
            Values += " OUTPUT INSERTED.EntryID" + " WHERE EntryID = " + o.EntryID + "";
            var s = DTO.FrequencyPerHour(await Utils.V(Values));
            return s;
        }
        #endregion

        #region FrequencyPerDay
        /// <summary>
        /// Returns the stored FrequencyPerDay for o.EntryID. Exactly one row must exist and its
        /// SysRowVersion must match, otherwise "entryid_not_exist" or "concurrency_error" is
        /// thrown. When UpdatedBy and CreatedBy are set and differ, any Config row found for the
        /// updater skips further checks. Otherwise a tblUsers lookup ties the session user and
        /// session id to the creator. If it returns an active, undeleted user, a tblConfig
        /// permission value must exist and not be "False".
        /// </summary>
        public static async Task<FrequencyPerDay> EFrequencyPerDay(FrequencyPerDay o)
        {
            var FrequencyPerDayList = await FrequencyPerDayGET(o.EntryID);
            if (FrequencyPerDayList == null || FrequencyPerDayList.Count != 1)
                throw new Exception("entryid_not_exist");
            FrequencyPerDay item = FrequencyPerDayList[0];
            if (item.SysRowVersion != o.SysRowVersion)
                throw new Exception("concurrency_error");

            if (o.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != o.UpdatedBy.Value)
            {
                var Configs = await DTO.Config("SELECT * FROM tblConfig WHERE configid in (1492734) or (soid = 1 and Config = " + o.UpdatedBy.Value + ")");
                if (Configs == null || Configs.Count == 0)
                {
                    var Users = await DTO.UserData(@"select 
    	tblUsers.EntryID as 'UserEntryID',
    	tblUsers.UserID as 'UserID',
    	tblUsers.RoleEntryID as 'RoleEntryID',
    	tblRoles.RoleID as 'RoleID'
     from tblUsers left join tblRoles on tblRoles.EntryID = tblUsers.RoleEntryID where tblUsers.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + @" and tblUsers.SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @" and tblUsers.UserID = " + item.CreatedBy.Value.ToString() + @" and tblUsers.IsDeleted = " + 0.ToString() + @" and tblUsers.IsActive = " + 1.ToString());
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        var Permissions = await Utils.GetDTAsync("SELECT Config FROM tblConfig WHERE configid = 4 and soid = " + o.UpdatedBy.Value.ToString() + " and EmployeeID = " + item.CreatedBy.Value.ToString() + @"", false, "", "");
                        // No rows and a first value of "False" are both treated as a refusal.
                        if (Permissions == null || Permissions.Rows.Count == 0 || Permissions.Rows[0][0].ToString() == "False")
                            throw new Exception("You don't have permission to perform this action.");

                    }

                }
            }
            return item;
        }

        public static async Task<List<FrequencyPerDay>> FrequencyPerDayGET(int EntryID)
        {
            // EntryID is written into the text with invariant formatting.
            var list = await Utils.V(@"SELECT * FROM tblFrequencyPerDay WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerDay(list);
        }

        /// <summary>
        /// Each argument is an optional filter: empty skips it, and any other value must parse as
        /// an int or an exception names the field. A null argument throws from ToLower. For
        /// example, ("", "2", "", "") gives "1=1 and HoursInterval = 2".
        /// </summary>
        public static async Task<List<FrequencyPerDay>> FrequencyPerDayGET(string EntryID, string HoursInterval, string MinuteOfHour, string SecondOfMinute)
        {
            int number;
            if (EntryID.ToLower() != "" && !int.TryParse(EntryID, out number))
                throw new Exception("invalid EntryID");
            if (HoursInterval.ToLower() != "" && !int.TryParse(HoursInterval, out number))
                throw new Exception("invalid HoursInterval");
            if (MinuteOfHour.ToLower() != "" && !int.TryParse(MinuteOfHour, out number))
                throw new Exception("invalid MinuteOfHour");
            if (SecondOfMinute.ToLower() != "" && !int.TryParse(SecondOfMinute, out number))
                throw new Exception("invalid SecondOfMinute");
            // "1=1" lets each optional condition start with " and ", whichever ones are present.
            string xWhere = "1=1";
            if (EntryID != "") xWhere += " and EntryID = " + EntryID;
            if (HoursInterval != "") xWhere += " and HoursInterval = " + HoursInterval;
            if (MinuteOfHour != "") xWhere += " and MinuteOfHour = " + MinuteOfHour;
            if (SecondOfMinute != "") xWhere += " and SecondOfMinute = " + SecondOfMinute;
            var list = await Utils.V(@"SELECT * FROM tblFrequencyPerDay WHERE " + xWhere);
            return DTO.FrequencyPerDay(list);
        }

        public static async Task<List<FrequencyPerDay>> FrequencyPerDayGET(string xWhere, int PageNo, int PageSize)
        {
            var list = await Utils.V(Models.FrequencyPerDay.ALL(xWhere, PageNo, PageSize));
            return DTO.FrequencyPerDay(list);
        }

        public static async Task<List<FrequencyPerDay>> FrequencyPerDayGET(string xWhere, string xOrder, int OrderIndex, int PageNo, int PageSize)
        {
            if (!IsFilterCondition(xOrder)) throw new Exception("Invalid filter");
            // xOrder must pass IsFilterCondition, and OrderIndex follows it as a second sort term.
            // For example, "HoursInterval" with 2 gives " ORDER BY HoursInterval, 2".
            var list = await Utils.V(Models.FrequencyPerDay.ALL(xWhere, PageNo, PageSize) + @" ORDER BY " + xOrder + ", " + OrderIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerDay(list);
        }

        public static async Task<List<FrequencyPerDay>> FrequencyPerDayGET(string xWhere, int PageNo, int PageSize, string xOrder)
        {
            if (!IsFilterCondition(xOrder)) throw new Exception("Invalid filter");
            // xOrder is appended directly after the ALL text with no separator or ORDER BY
            // keyword.
            var list = await Utils.V(Models.FrequencyPerDay.ALL(xWhere, PageNo, PageSize) + xOrder);
            return DTO.FrequencyPerDay(list);
        }

        public static async Task<List<FrequencyPerDay>> FrequencyPerDayGET()
        {
            // Uses the Utils default page number and page size with an empty condition.
            var list = await Utils.V(Models.FrequencyPerDay.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FrequencyPerDay(list);
        }
        #endregion
    }
}
