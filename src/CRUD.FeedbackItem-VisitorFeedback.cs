/*
 * Deletes and reads Feedback rows, and inserts visitor feedback rows. SQL text is passed to Utils
 * helpers, and readers are converted through DTO.FeedbackItem and DTO.VisitorFeedback.
 * DeleteFeedbackItem validates, then calls CheckFeedbackItem, which reloads the row by EntryID and
 * requires a matching SysRowVersion. When another user is updating, it also consults Config,
 * UserData and a Login subquery before allowing the change. The read overloads differ only in how
 * the query text is assembled: by key, by code, by page, by one column value, or with caller
 * criteria appended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs first, then CheckFeedbackItem, whose exceptions stop the delete.
        /// </summary>
        public static async Task<int> DeleteFeedbackItem(FeedbackItem obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
            var statement = "";
            var reportLabel = "";
            FeedbackItem savedRecord = await CheckFeedbackItem(obj);
            reportLabel = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(reportLabel))
            {
                reportLabel = "NULL";
            }
            // The condition " AND [EntryID]=n" loses its first five characters, so Utils.M
            // receives "[EntryID]=42" for EntryID 42, together with the table name Feedback.
            statement = statement + " AND [EntryID]=" + reportLabel;
            return await Utils.M("Feedback", statement.Substring(5).Replace("; ", ";"));
        }
        /// <summary>
        /// Throws #1 when the key does not give exactly one row, and #2 when SysRowVersion differs
        /// from the caller's copy. On success it returns the stored row.
        /// </summary>
        public static async Task<FeedbackItem> CheckFeedbackItem(FeedbackItem obj)
        {
            var data = await FeedbackItem(obj.EntryID);
            if (data == null || data.Count != 1)
                throw new Exception("#1");
            var savedRecord = data[0];
            if (savedRecord.SysRowVersion != obj.SysRowVersion)
                throw new Exception("#2");
            // The cross-user checks apply only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (obj.UpdatedBy.HasValue && savedRecord.CreatedBy.HasValue && savedRecord.CreatedBy.Value!= obj.UpdatedBy.Value)
            {
                // A matching Config entry keyed by the updating user's id ends the checks and
                // allows the change.
                var isEmployeeAssigned = await DTO.Config(
                    "V='PO.RequestablePersonnel.E'" +
                    " AND K='" + obj.UpdatedBy.Value.ToString() + "'" +
                    " AND G='UserData'" +
                    " AND D='Employee'"
                    );
                if (isEmployeeAssigned != null && isEmployeeAssigned.Count > 0)
                    return savedRecord;

                // The session user id and session id come from Utils.GetSessionValue, with the
                // text NULL when absent. Only an active, non-deleted first row leads on to the
                // creator test below.
                var user = await DTO.UserData(@" E=1 AND PK=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID='" +
                    Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND PK IN (" +
                    savedRecord.CreatedBy.Value.ToString() + ", " +
                    1.ToString() + ", " +
                    1.ToString());
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    // Looks for a UserData row tied to the updating login and to the record's
                    // creator.
                    var isCreator = await Utils.GetDTAsync("" +
                        "SELECT TOP 1 DT.K FROM UserData AS DT " +
                        "WHERE DT.A='U'" +
                        " AND DT.E=1" +
                        " AND DT.K IN" +
                        " (SELECT [UserEntryID]" +
                        " FROM" +
                        " [Login]" +
                        " WHERE [Login].[EntryID]=" + obj.UpdatedBy.Value.ToString() + ")" +
                        " AND DT.PK=" + savedRecord.CreatedBy.Value.ToString(),
                        false, "", ""
                        );
                    // An empty result, or a first cell equal to 1, throws #4. Any other value lets
                    // the stored row through.
                    if (isCreator == null || isCreator.Rows.Count == 0 || isCreator.Rows[0][0].ToString() == "1")
                        throw new Exception("#4");
                }
            }
            return savedRecord;
        }
        /// <summary>
        /// Returns the default page with an empty code filter.
        /// </summary>
        public static async Task<List<FeedbackItem>> FeedbackItems()
        {
            return DTO.FeedbackItem(await Utils.V(
                ErpWeb.Services.Models.FeedbackItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
            );
        }
        /// <summary>
        /// Looks up by key, which gives zero or one row; CheckFeedbackItem depends on that count.
        /// </summary>
        public static async Task<List<FeedbackItem>> FeedbackItem(Int32 EntryID)
        {
            return DTO.FeedbackItem( await Utils.V(
                "SELECT * FROM [Feedback] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<FeedbackItem>> FeedbackItem(string FeedbackCode)
        {
            // FeedbackCode must not be a null reference. The text null, in any case, becomes an IS
            // NULL test; for example, NULL gives "WHERE [FeedbackCode] IS NULL". Any other code
            // longer than 250 characters throws, and shorter codes are compared with "=".
            if (FeedbackCode.ToLower() != "null" && FeedbackCode.Length > 250)
                throw new Exception("/FeedbackCode violated maximum length of 250");

            return DTO.FeedbackItem((await Utils.V(
                "SELECT * FROM [Feedback] WHERE [FeedbackCode]" + (FeedbackCode.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(FeedbackCode)))));
        }
        public static async Task<List<FeedbackItem>> FeedbackItem(string FeedbackCode, Int32 Start, Int32 Length)
        {
            return DTO.FeedbackItem( await Utils.V(
                ErpWeb.Services.Models.FeedbackItem.ALL(FeedbackCode, Start, Length)));
        }
        /// <summary>
        /// Appends " AND [column]=value". Closing brackets in the column name are doubled so the
        /// name stays one bracketed identifier; for example, a]b becomes [a]]b]. A null column
        /// gives [].
        /// </summary>
        public static async Task<List<FeedbackItem>> FeedbackItem(string FeedbackCode, string column, Int32 value, Int32 Start, Int32 Length)
        {
            return DTO.FeedbackItem((await Utils.V(
                ErpWeb.Services.Models.FeedbackItem.ALL(FeedbackCode, Start, Length) +
                " AND [" + (column ?? "").Replace("]", "]]") + "]=" + value.ToString(CultureInfo.InvariantCulture)
)));
        }
        /// <summary>
        /// criteria is appended verbatim, so it must bring its own leading space and keyword.
        /// </summary>
        public static async Task<List<FeedbackItem>> FeedbackItem(string FeedbackCode, Int32 Start, Int32 Length, string criteria)
        {
            return DTO.FeedbackItem((await Utils.V(
                ErpWeb.Services.Models.FeedbackItem.ALL(FeedbackCode, Start, Length) + criteria
)));
        }
        /// <summary>
        /// Each field feeds the parallel strings cols, values and assignments. Visitor, VisitedMda,
        /// VisitedEmployee and VisitDate also enter the reportLabel condition. Columns and values
        /// pair by position, so the order must match across the strings.
        /// </summary>
        public static async Task<List<VisitorFeedback>> AddVisitorFeedback(VisitorFeedback obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Create);
            var cols = "";
            var reportLabel = "";
            var fieldValue = "";
            var values = "";
            var assignments = "";
            fieldValue = valNull(obj.Visitor.ToString(CultureInfo.InvariantCulture), true); reportLabel += " AND [Visitor]=" + fieldValue; values += ", " + fieldValue; cols += ", [Visitor]"; assignments += ", [Visitor]=" + fieldValue;
            fieldValue = valNull(obj.VisitedMda.ToString(), true); reportLabel += " AND [VisitedMDA]=" + fieldValue; values += ", " + fieldValue; cols += ", [VisitedMDA]"; assignments += ", [VisitedMDA]=" + fieldValue;
            fieldValue = valNull(obj.VisitedEmployee.ToString(), true); reportLabel += " AND [VisitedEmployee]=" + fieldValue; values += ", " + fieldValue; cols += ", [VisitedEmployee]"; assignments += ", [VisitedEmployee]=" + fieldValue;
            fieldValue = valNull(ToDateString(obj.VisitDate)); reportLabel += " AND [VisitDate]=" + fieldValue; values += ", " + fieldValue; cols += ", [VisitDate]"; assignments += ", [VisitDate]=" + fieldValue;
            fieldValue = valNull(obj.OnAppointment.ToString(CultureInfo.InvariantCulture), true); values += ", " + fieldValue; cols += ", [OnAppointment]"; assignments += ", [OnAppointment]=" + fieldValue;
            fieldValue = valNull(obj.Purpose); values += ", " + fieldValue; cols += ", [Purpose]"; assignments += ", [Purpose]=" + fieldValue;
            fieldValue = valNull(obj.CreatedBy.ToString(), true); values += ", " + fieldValue; cols += ", [CreatedBy]"; assignments += ", [CreatedBy]=" + fieldValue;
            fieldValue = valNull(ToDateString(obj.CreatedOn)); values += ", " + fieldValue; cols += ", [CreatedOn]"; assignments += ", [CreatedOn]=" + fieldValue;
            // CreatedIPAddress and CreatedWinAuth are always written as NULL, and IsActive as 1,
            // regardless of the input object.
            fieldValue = "NULL"; values += ", " + fieldValue; cols += ", [CreatedIPAddress]"; assignments += ", [CreatedIPAddress]=" + fieldValue;
            fieldValue = "NULL"; values += ", " + fieldValue; cols += ", [CreatedWinAuth]"; assignments += ", [CreatedWinAuth]=" + fieldValue;
            fieldValue = "1"; values += ", " + fieldValue; cols += ", [IsActive]"; assignments += ", [IsActive]=" + fieldValue;
            // Substring(2) removes the leading ", " from the lists, and Substring(5) removes the
            // leading " AND ", so the label starts at [Visitor]. Everything goes to Utils.I for
            // table tbVisitorFeedback.
            return DTO.VisitorFeedback(await Utils.I("tbVisitorFeedback", cols.Substring(2), values.Substring(2), assignments.Substring(2), reportLabel.Substring(5).Replace("; ", ";")));
        }
    }
}
