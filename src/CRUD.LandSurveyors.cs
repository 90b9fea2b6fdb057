/*
 * Updates, deletes and queries LandSurveyors rows by composing SQL strings for Utils.V, K and M,
 * and maps the readers through DTO.LandSurveyors. The LandSurveyors(LandSurveyors) overload is the
 * shared gate for update and delete: it reloads the row by EntryID, rejects a stale SysRowVersion,
 * and checks rights when the editor is not the creator. Each async call is awaited before its
 * Result is read, so Result returns an already finished value. Query methods either filter by
 * explicit values, with "null" mapped to IS NULL, or extend LandSurveyors.ALL with a column test
 * or a caller condition.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Globalization;
using System.Net.Mail;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlTypes;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Despite the names, oldValue holds each submitted value and newValue the stored one. A
        /// column is added to setWhere only when the two formatted strings differ, and the
        /// submitted value is what gets written. For example, if only SurveyDate changed, setWhere
        /// becomes ", SurveyDate = d" and is sent as "SurveyDate = d".
        /// </summary>
        public static async Task<List<LandSurveyors>> UpdateAction(LandSurveyors LandSurveysorsData)
        {
            await BusinessLogic.ValidateBeforePost(LandSurveysorsData, Utils.CrudAction.Edit);
            string where = "";
            string setWhere = "";

            string oldValue, newValue = "";

            // Throws before any SQL is built if the row is missing, stale or not editable by this
            // user; the returned row is the baseline for the comparisons.
            Task<LandSurveyors> task1 = LandSurveyors(LandSurveysorsData);
            await task1;
            LandSurveyors landSurveyorOldData = task1.Result;

            oldValue = "";
            newValue = "";
            oldValue = valNull(LandSurveysorsData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += $" AND EntryID = " + oldValue;
            oldValue = valNull(LandSurveysorsData.PlotSurveyFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = valNull(landSurveyorOldData.PlotSurveyFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) setWhere += $", PlotSurveyFK = " + oldValue;
            oldValue = valNull(LandSurveysorsData.SurveyorFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = valNull(landSurveyorOldData.SurveyorFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) setWhere += $", SurveyorFK = " + oldValue;
            oldValue = valNull(ToDateString(LandSurveysorsData.SurveyDate));
            newValue = valNull(ToDateString(landSurveyorOldData.SurveyDate));
            if (oldValue != newValue) setWhere += $", SurveyDate = " + oldValue;
            oldValue = valNull(LandSurveysorsData.UpdatedBy.ToString(), true);
            newValue = valNull(landSurveyorOldData.UpdatedBy.ToString(), true);
            if (oldValue != newValue) setWhere += $", UpdatedBy = " + oldValue;
            oldValue = valNull(ToDateString(LandSurveysorsData.UpdatedOn));
            newValue = valNull(ToDateString(landSurveyorOldData.UpdatedOn));
            if (oldValue != newValue) setWhere += $", UpdatedOn = " + oldValue;
            oldValue = valNull(LandSurveysorsData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue = valNull(landSurveyorOldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) setWhere += $", IsDeleted = " + oldValue;


            // When nothing changed, no statement is sent and the result is null rather than an
            // empty list.
            if (setWhere == "") return null;

            // Substring(2) strips the ", " that starts setWhere, and Substring(5) strips the " AND
            // " that starts where.
            Task<SqlDataReader> task2 = Utils.K("LandSurveyors", setWhere.Substring(2), where.Substring(5).Replace("[#MyRowVersion#]", "@MyRowVersion"));
            await task2;
            SqlDataReader SqlReader = task2.Result;
            return DTO.LandSurveyors(SqlReader);
        }


        /// <summary>
        /// Validates for Delete and runs the shared load and rights check first, so a stale or
        /// unauthorized delete throws before M is called; returns M's integer result.
        /// </summary>
        public static async Task<int> DeleteAction(LandSurveyors LandSurveysorsData)
        {
            await BusinessLogic.ValidateBeforePost(LandSurveysorsData, Utils.CrudAction.Delete);
            string where = "";
            string oldValue = "";

            Task<LandSurveyors> task = LandSurveyors(LandSurveysorsData);
            await task;
            LandSurveyors landSurveyorOldData = task.Result;

            oldValue = LandSurveysorsData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldValue)) oldValue = "null";
            where += $" AND EntryID = " + oldValue;

            Task<int> task2 = Utils.M("LandSurveyors", where.Substring(5).Replace("[#MyRowVersion#]", "@MyRowVersion"));
            await task2;
            int res = task2.Result;
            return res;
        }


        /// <summary>
        /// Throws a coded message unless exactly one row has this EntryID, and another when
        /// SysRowVersion differs. When UpdatedBy and CreatedBy are both set and differ, an AppInfo
        /// row marking the updater as CurrentAdminUser ends the check. Otherwise, if the
        /// workflow-members view returns an active, non-deleted entry for the session user and the
        /// creator, the updater must have an earlier non-deleted LandSurveyors row with the same
        /// creator. Returns the stored row.
        /// </summary>
        public static async Task<LandSurveyors> LandSurveyors(LandSurveyors LandSurveysorsData)
        {
            Task<List<LandSurveyors>> task = LandSurveyors(LandSurveysorsData.EntryID);
            await task;
            List<LandSurveyors> LandSurveyorss = task.Result;

            if (LandSurveyorss == null || LandSurveyorss.Count != 1) throw new Exception("FMEFBHGCGHIF19334887AB");
            LandSurveyors landSurveyorsOldData = LandSurveyorss[0];
            if (!(landSurveyorsOldData.SysRowVersion == LandSurveysorsData.SysRowVersion)) throw new Exception("FMEFBHGCGHIF25540493AB");
            if (LandSurveysorsData.UpdatedBy.HasValue && landSurveyorsOldData.CreatedBy.HasValue && landSurveyorsOldData.CreatedBy.Value != LandSurveysorsData.UpdatedBy.Value)
            {
                Task<List<Config>> task1 = DTO.Config("SELECT ColVarchar3 FROM AppInfo WHERE ReferanceEntryID = " + LandSurveysorsData.UpdatedBy.Value.ToString() + " AND ColVarchar='CurrentAdminUser'");
                await task1;
                List<Config> config = task1.Result;
                if (config == null || config.Count == 0)
                {
                    // Session values default to "null" when unset; the session id is passed
                    // through SingleQuotesExceptNull, while the user id is inserted as it is.
                    Task<List<UserData>> task2 = DTO.UserData($"SELECT TOP 1 EntryID FROM View_go2_7914712_WorkFlowMembers WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND UserAccountsFK = " + landSurveyorsOldData.CreatedBy.Value.ToString() + " AND IsWF = " + 1.ToString() + " AND IsSubAdmin = " + 1.ToString());
                    await task2;
                    List<UserData> userData = task2.Result;
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        Task<System.Data.DataTable> task3 = GetDTAsync($"SELECT TOP 1 EntryID FROM go2_7914712_LandSurveyors WHERE UpdatedBy = {LandSurveysorsData . UpdatedBy . Value . ToString()} AND CreatedBy = {landSurveyorsOldData . CreatedBy . Value . ToString()} AND ISNULL(IsDeleted,0) = 0 AND EntryDate < dbo.fnSvrLocalDate() ORDER BY EntryDate DESC");
                        await task3;
                        System.Data.DataTable lastSurveyDT = task3.Result;
                        // The latest such row by EntryDate, dated before dbo.fnSvrLocalDate(),
                        // must exist and have a non-empty EntryID, or the edit is refused.
                        if (lastSurveyDT == null || lastSurveyDT.Rows.Count == 0 || lastSurveyDT.Rows[0][0].ToString() == "")
                            throw new Exception("FMEFBHGCGHIF25540925AB");
                    }
                }
            }
            return landSurveyorsOldData;
        }

        public static async Task<List<LandSurveyors>> LandSurveyors(int EntryID)
        {
            Task<SqlDataReader> task = Utils.V("SELECT * FROM View_go2_7914712_LandSurveyors tbl WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            await task;
            var r = task.Result;
            return DTO.LandSurveyors(r);
        }


        public static async Task<List<LandSurveyors>> ListOfLandSurveyors(int LoggedInUserID)
        {
            // Loads the first default page from LandSurveyors.ALL with an empty filter.
            Task<SqlDataReader> task = Utils.V(ErpWeb.Services.Models.LandSurveyors.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            await task;
            var r = task.Result;
            return DTO.LandSurveyors(r);
        }

        /// <summary>
        /// Each id must parse as an Int32, and SurveyDate as a DateTime, unless its text is "null"
        /// in any case; this keeps non-numeric text out of the unquoted id comparisons. For
        /// SurveyorFK "12" and PlotSurveyFK "null", the filter reads "SurveyorFK = 12 AND
        /// PlotSurveyFK IS NULL". At most 100 rows come back, newest first by EditorDate, falling
        /// back to EntryDate when EditorDate is null.
        /// </summary>
        public static async Task<List<LandSurveyors>> ListOfSearchMatchedLandSurveyors(string SurveyorFK, string PlotSurveyFK, string SurveyDate, int LoggedInUserID, int UILanguage = 1, int SFamID = 25)
        {
            if (SurveyorFK.ToLower() != "null" && !Int32.TryParse(SurveyorFK, out int progressEntryId)) throw new Exception("FMEFBHGCGHIF26236121AB");
            if (PlotSurveyFK.ToLower() != "null" && !Int32.TryParse(PlotSurveyFK, out progressEntryId)) throw new Exception("FMEFBHGCGHIF26237096AB");
            if (SurveyDate.ToLower() != "null" && !DateTime.TryParse(SurveyDate, out DateTime ExtDate)) throw new Exception("FMEFBHGCGHIF26237969AB");

            Task<SqlDataReader> task = Utils.V(@"SELECT TOP (100) * FROM View_go2_7914712_LandSurveyors tbl WHERE (1=1) AND SurveyorFK" + (SurveyorFK.ToLower() == "null" ? " IS NULL" : " = " + SurveyorFK) + " AND PlotSurveyFK" + (PlotSurveyFK.ToLower() == "null" ? " IS NULL" : " = " + PlotSurveyFK) + " AND SurveyDate = " + Utils.SingleQuotesExceptNull(SurveyDate) + " ORDER BY ISNULL(EditorDate,EntryDate) DESC");
            await task;
            var r = task.Result;
            return DTO.LandSurveyors(r);
        }

        /// <summary>
        /// UILanguage and SFamID fill LandSurveyors.ALL's second and third arguments, the positions
        /// the paged callers elsewhere use for page number and page size.
        /// </summary>
        public static async Task<List<LandSurveyors>> ListOfLandSurveyors(string Filter, int UILanguage, int SFamID)
        {
            Task<SqlDataReader> task = Utils.V(ErpWeb.Services.Models.LandSurveyors.ALL(Filter, UILanguage, SFamID));
            await task;
            var r = task.Result;
            return DTO.LandSurveyors(r);
        }

        public static async Task<List<LandSurveyors>> ListOfLandSurveyorsByField(string Filter, string FieldName, int FieldValue, int UILanguage, int SFamID)
        {
            // FieldName is pasted into the query, so it must pass IsColumnName; FieldValue is
            // formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            Task<SqlDataReader> task = Utils.V(ErpWeb.Services.Models.LandSurveyors.ALL(Filter, UILanguage, SFamID) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            await task;
            var r = task.Result;
            return DTO.LandSurveyors(r);
        }

        public static async Task<List<LandSurveyors>> ListOfLandSurveyorsWithCondition(string Filter, int UILanguage, int SFamID, string Condition)
        {
            // Condition is appended verbatim after the ALL query, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            Task<SqlDataReader> task = Utils.V(ErpWeb.Services.Models.LandSurveyors.ALL(Filter, UILanguage, SFamID) + Condition);
            await task;
            var r = task.Result;
            return DTO.LandSurveyors(r);
        }
    }
}
