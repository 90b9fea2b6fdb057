/*
 * Reads, pages, edits and deletes QuestionBankAnswer rows by building SQL text for the shared
 * Utils helpers and mapping each reader through DTO.QuestionBankAnswer. Edit and Delete both run
 * BusinessLogic.ValidateBeforePost first and then VerifyRecord. VerifyRecord reloads the stored
 * row by EntryID and rejects a stale SysRowVersion. When someone other than the creator posts, it
 * also checks config, the session user and team rights before returning the stored row. Edit
 * compares that stored row field by field with the posted one, so only changed columns reach the
 * SET list. The query methods differ only in how they add conditions to the text from
 * QuestionBankAnswer.ALL or to their own SELECT.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no compared column differs, so callers must test
        /// for null. Only QuestionBankFK, QuestionBankOptionFK, UpdatedBy, UpdatedOn and IsDeleted
        /// are compared; other posted fields are not written.
        /// </summary>
        public static async Task<List<QuestionBankAnswer>> Edit(QuestionBankAnswer Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, CrudAction.Edit);
            string sqlSet = "";
            string sqlW = "";
            string NewValue = "";
            string OldValue = "";
            // VerifyRecord must run before any comparison because it supplies the stored values.
            // It throws on a missing row, a stale version or missing rights, which stops the edit
            // before any SQL is built.
            QuestionBankAnswer Current = await CRUD.VerifyRecord(Record);
            NewValue = valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the WHERE text, never into the SET list, so the key itself is
            // never rewritten.
            sqlW += $@" AND EntryID={NewValue}";
            NewValue = valNull(Record.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Current.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull formatting, so the comparison is on the SQL
            // text that would be written. A column is added only when that text differs, and each
            // piece starts with ", " so the first one can be trimmed later.
            if (NewValue != OldValue) sqlSet += $@", QuestionBankFK={NewValue}";
            NewValue = valNull(Record.QuestionBankOptionFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Current.QuestionBankOptionFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) sqlSet += $@", QuestionBankOptionFK={NewValue}";
            NewValue = valNull(Record.UpdatedBy.ToString(), true);
            OldValue = valNull(Current.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) sqlSet += $@", UpdatedBy={NewValue}";
            NewValue = valNull(ToDateString(Record.UpdatedOn));
            OldValue = valNull(ToDateString(Current.UpdatedOn));
            if (NewValue != OldValue) sqlSet += $@", UpdatedOn={NewValue}";
            NewValue = valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) sqlSet += $@", IsDeleted={NewValue}";
            if (sqlSet == "")
            {
                return null;
            }
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, ", IsDeleted=1" becomes "IsDeleted=1" and " AND EntryID=<id>" becomes
            // "EntryID=<id>". The empty check above guarantees sqlSet has at least one piece, and
            // sqlW always holds the EntryID piece.
            SqlDataReader DR = await K("QuestionBankAnswer", sqlSet.Substring(2), sqlW.Substring(5).Replace("''", "'"));
            return DTO.QuestionBankAnswer(DR);
        }

        /// <summary>
        /// The row returned by VerifyRecord is not read again; the call matters for the exceptions
        /// it raises on a missing row, a stale version or missing rights. The WHERE text holds only
        /// EntryID, and the result is the int that M returns.
        /// </summary>
        public static async Task<int> Delete(QuestionBankAnswer Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, CrudAction.Delete);
            string sqlW = "";
            QuestionBankAnswer Current = await CRUD.VerifyRecord(Record);
            string Qvr;
            Qvr = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Qvr))
            {
                Qvr = "NULL";
            }
            sqlW += $@" AND EntryID={Qvr}";
            return await M("QuestionBankAnswer", sqlW.Substring(5).Replace("''", "'"));
        }

        /// <summary>
        /// Returns the stored row only when exactly one row has the posted EntryID and its
        /// SysRowVersion equals the posted one; otherwise it throws, so callers never act on stale
        /// data. The rights checks below run only when UpdatedBy and CreatedBy are both set and
        /// differ.
        /// </summary>
        public static async Task<QuestionBankAnswer> VerifyRecord(QuestionBankAnswer Record)
        {
            List<QuestionBankAnswer> List_QuestionBankAnswer = await CRUD.QuestionBankAnswer(Record.EntryID);
            if (List_QuestionBankAnswer == null || List_QuestionBankAnswer.Count != 1) throw new Exception($@"Oops...Something went wrong. Refresh and retry");
            QuestionBankAnswer Current = List_QuestionBankAnswer[0];
            if (Current.SysRowVersion != Record.SysRowVersion)
                throw new Exception($@"Record mismatch. Refresh and retry");
            if (Record.UpdatedBy != null && Current.CreatedBy != null && (Current.CreatedBy.Value != Record.UpdatedBy.Value))
            {
                // Any undeleted Config row for the updating user skips every further check.
                List<Config> Config = await DTO.Config($@"SELECT * FROM Config WHERE UserFK={Record.UpdatedBy.Value.ToString()} AND Deleted=0");
                if (Config == null || Config.Count == 0)
                {
                    // UNION ALL puts the session user's row first when the session ID matches,
                    // with the creator's row after it. If the session row is absent, index 0 below
                    // is the creator's row instead. The team check runs only when that first row
                    // is active and not deleted; otherwise the stored row is returned unchecked.
                    List<UserData> List_UserData = await DTO.UserData($@"
SELECT EntryID,AttendanceCode,IsAdmin,IsSupervisor,IsActive,IsDeleted 
FROM [User] 
WHERE EntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")}'
UNION ALL
SELECT EntryID,AttendanceCode,IsAdmin,IsSupervisor,IsActive,IsDeleted 
FROM [User] 
WHERE EntryID={Current.CreatedBy.Value.ToString()} AND ((IsDeleted=0 AND IsActive=1) OR (IsDeleted=1 AND DisableMobile=0))");
                    if (List_UserData != null && List_UserData.Count > 0 && List_UserData[0].IsActive && !List_UserData[0].IsDeleted)
                    {
                        // Looks for one team of the creator's donor that the updater supervises,
                        // or that is ShowAll while the updater is user 1 or the user of that
                        // team's donor. The team must also have no TeamLeave window covering its
                        // start. Times become 14-digit numbers of the form yyyyMMddHHmmss, so
                        // plain number comparison follows time order. The b join with IS NULL
                        // drops teams on leave.
                        DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
$@"
DECLARE @UserEntryID INT={Record.UpdatedBy.Value.ToString()}, @DonorFK INT=(SELECT EntryID FROM Donor WHERE UserFK={Current.CreatedBy.Value.ToString()})
SELECT TOP 1 ETeamFK FROM (
SELECT ETeamFK,CAST(CONCAT(LEFT(REPLACE(CONVERT(DATE,StartTime),'-',''),8),REPLACE(LEFT(CONVERT(TIME,StartTime),8),':','')) AS BIGINT) AS ProjectDateNO 
FROM DonorTeam 
WHERE Deleted=0 AND DonorFK=@DonorFK) AS a 
LEFT JOIN  (
SELECT ETeamFK,
CAST(CONCAT(LEFT(REPLACE(CONVERT(DATE,StartTime),'-',''),8),REPLACE(LEFT(CONVERT(TIME,StartTime),8),':','')) AS BIGINT) AS FromProjectDateNo,
CAST(CONCAT(LEFT(REPLACE(CONVERT(DATE,FinishTime),'-',''),8),REPLACE(LEFT(CONVERT(TIME,FinishTime),8),':','')) AS BIGINT) AS ToProjectDateNO 
FROM TeamLeave 
WHERE Deleted=0 
) AS b ON a.ETeamFK=b.ETeamFK AND FromProjectDateNo<=ProjectDateNO AND ProjectDateNO<=ToProjectDateNO 
LEFT JOIN   (
SELECT ETeamFK 
FROM ETeamOperator 
WHERE IsSupervisor=1 AND UserFK=@UserEntryID AND Deleted=0 
) AS c ON a.ETeamFK=c.ETeamFK 
LEFT JOIN   (
SELECT ETeam.EntryID AS ETeamFK 
FROM ETeam 
WHERE ShowAll=1 AND @UserEntryID IN (1,(SELECT UserFK FROM Donor WHERE EntryID=ETeam.DonorFK)) AND Deleted=0 
) AS d ON a.ETeamFK=d.ETeamFK 
WHERE b.ETeamFK IS NULL AND (c.ETeamFK IS NOT NULL OR d.ETeamFK IS NOT NULL)", false, "", "");
                        // No row, or an empty first cell, means no such team exists, so the edit
                        // is refused.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "")
                        {
                            throw new Exception($@"Action failed:attempt to edit a record made by the Donor you do not own.
Please contact Admin.");
                        }
                        DT = null;
                    }
                    List_UserData = null;
                }
                Config = null;
            }
            return Current;
        }

        /// <summary>
        /// Uses an empty filter with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswerFirstPage()
        {
            SqlDataReader DR = await V(ErpWeb.Services.Models.QuestionBankAnswer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.QuestionBankAnswer(DR);
        }

        /// <summary>
        /// Joins QuestionBank only to add IsMultipleChoice to each answer; the LEFT JOIN keeps
        /// answers whose QuestionBankFK has no match.
        /// </summary>
        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswerByQuestionBank(int QuestionBankFK)
        {
            SqlDataReader DR = await V($@"
SELECT QuestionBankAnswer.*,QuestionBank.IsMultipleChoice 
FROM QuestionBankAnswer 
LEFT JOIN QuestionBank ON QuestionBankAnswer.QuestionBankFK=QuestionBank.EntryID 
WHERE QuestionBankAnswer.QuestionBankFK={QuestionBankFK.ToString(CultureInfo.InvariantCulture)}");
            return DTO.QuestionBankAnswer(DR);
        }

        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswerByID(string ID)
        {
            int i = 0;
            // ID must be "null" in any letter case or text that int.TryParse accepts, such as
            // "-5"; anything else throws before a query is built. The accepted text, not the
            // parsed value, is then put into the WHERE clause.
            if (ID.ToLower() != "null" && !int.TryParse(ID, out i))
            {
                throw new Exception($@"Invalid ID donor");
            }
            SqlDataReader DR = await V($@"
SELECT QuestionBankAnswer.*,QuestionBank.IsMultipleChoice 
FROM QuestionBankAnswer 
LEFT JOIN QuestionBank ON QuestionBankAnswer.QuestionBankFK=QuestionBank.EntryID 
WHERE QuestionBankAnswer.EntryID={ID}");
            return DTO.QuestionBankAnswer(DR);
        }

        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswerPage(
        string Filter, int PageNo, int PageSize)
        {
            SqlDataReader DR = await V(ErpWeb.Services.Models.QuestionBankAnswer.ALL(Filter, PageNo, PageSize));
            return DTO.QuestionBankAnswer(DR);
        }

        /// <summary>
        /// Condition is wrapped in parentheses so an OR inside it stays grouped apart from the
        /// QuestionBankFK test. The appended text names Query1 and starts with AND, so the query
        /// from ALL must expose that alias and end where an AND can follow.
        /// </summary>
        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswerFiltered(
        string Filter, string Condition, int QuestionBankFK, int PageNo, int PageSize)
        {
            SqlDataReader DR = await V(
            ErpWeb.Services.Models.QuestionBankAnswer.ALL(Filter, PageNo, PageSize) +
            $@" AND ({Condition}) AND Query1.QuestionBankFK={QuestionBankFK.ToString(CultureInfo.InvariantCulture)}");
            return DTO.QuestionBankAnswer(DR);
        }

        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswerWithClause(
        string Filter, int PageNo, int PageSize, string Clause)
        {
            // Clause is appended as given after the ALL query, so IsFilterCondition must accept it
            // first; a rejected clause throws before any query runs.
            if (!IsFilterCondition(Clause)) throw new Exception("Invalid filter");
            SqlDataReader DR = await V(
            ErpWeb.Services.Models.QuestionBankAnswer.ALL(Filter, PageNo, PageSize) + Clause);
            return DTO.QuestionBankAnswer(DR);
        }

        /// <summary>
        /// Binds EntryID as a SqlParameter and reads tbQuestionBankAnswer; VerifyRecord uses it to
        /// fetch the stored row and expects exactly one result.
        /// </summary>
        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswer(int EntryID)
        {
            return DTO.QuestionBankAnswer(await Utils.V("SELECT * FROM [dbo].[tbQuestionBankAnswer] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
