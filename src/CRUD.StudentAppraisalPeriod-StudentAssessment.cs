/*
 * Reads, updates and deletes StudentAppraisalPeriod rows and reads StudentAssessment rows,
 * building SQL strings that Utils.GetDataReaderAsync, Utils.V, Utils.K and Utils.M execute and DTO
 * maps into typed lists. Put and Delete follow the same order: BusinessLogic.ValidateBeforePost,
 * then VerifyBeforeUpdate, then the write. VerifyBeforeUpdate reloads the row by EntryID, rejects
 * a changed SysRowVersion and applies the config, user and parent checks. Put sends only the
 * fields whose incoming value differs from the stored one, and sends nothing when none differ.
 * GetStudentAssessment passes one packed string to a stored procedure, and a suffix on that string
 * chooses the procedure's mode.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<StudentAppraisalPeriod>> GetStudentAppraisalPeriodAsync()
        {
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.StudentAppraisalPeriod.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StudentAppraisalPeriod(dr);
        }

        /// <summary>
        /// Matches by EntryID alone, so soft-deleted rows are returned too; VerifyBeforeUpdate
        /// calls this to reload the row being edited.
        /// </summary>
        public static async Task<List<StudentAppraisalPeriod>> StudentAppraisalPeriod(int PostID)
        {
            SqlDataReader dr = await Utils.GetDataReaderAsync($@"SELECT * FROM tblStudentAppraisalPeriod where EntryID = {PostID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.StudentAppraisalPeriod(dr);
        }

        public static async Task<List<StudentAppraisalPeriod>> GetStudentAppraisalPeriod(string Name, string Date)
        {

            // The literal "null", in any letter case, skips validation; otherwise Name may be at
            // most 150 characters and Date must parse under the current culture, so Name "Term 1"
            // with Date "null" passes both checks.
            if (Name.ToLower() != "null" && Name.Length > 150)
            {
                throw new Exception("The value for AppraisalPeriodName must be less than 150.");
            }
            if (Date.ToLower() != "null" && DateTime.TryParse(Date, out _) == false)
            {
                throw new Exception("The  value for AppraisalDate  is not a valid date and time.");
            }
            // Matches rows whose name or date equals the input and excludes soft-deleted rows;
            // Name is quoted by SingleQuotesExceptNull, while Date is wrapped in quotes here.
            SqlDataReader dr = await Utils.GetDataReaderAsync(@"select * from tblStudentAppraisalPeriod where (AppraisalPeriodName  = " + Utils.SingleQuotesExceptNull(Name) + @" or AppraisalDate = '" + Date + @"')
                and IsDeleted = 0 ");
            return DTO.StudentAppraisalPeriod(dr);
        }

        public static async Task<List<StudentAppraisalPeriod>> GetStudentAppraisalPeriod(string QS, int PageNo, int PageSize)
        {
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.StudentAppraisalPeriod.ALL(QS, PageNo, PageSize));
            return DTO.StudentAppraisalPeriod(dr);
        }
        public static async Task<List<StudentAppraisalPeriod>> GetStudentAppraisalPeriod(string QS, string Sort, int SortColumn, int PageNo, int PageSize)
        {
            // Sort goes into the SQL verbatim, so it is checked by IsFilterCondition; SortColumn
            // becomes a second ORDER BY key, e.g. Sort "AppraisalDate desc" with SortColumn 1
            // gives " order by AppraisalDate desc, 1", where SQL Server reads 1 as the first
            // select-list column.
            if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.StudentAppraisalPeriod.ALL(QS, PageNo, PageSize) + " order by " + Sort + ", " + SortColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.StudentAppraisalPeriod(dr);
        }
        public static async Task<List<StudentAppraisalPeriod>> GetStudentAppraisalPeriod(string QS, int PageNo, int PageSize, string AdvSearch)
        {
            // AdvSearch is appended verbatim after the ALL output, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(AdvSearch)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.StudentAppraisalPeriod.ALL(QS, PageNo, PageSize) + AdvSearch);
            return DTO.StudentAppraisalPeriod(dr);
        }
        /// <summary>
        /// Returns null without touching the database when no tracked field changed; otherwise
        /// returns the rows read back by Utils.K.
        /// </summary>
        public static async Task<List<StudentAppraisalPeriod>> Put(StudentAppraisalPeriod account)
        {
            await BusinessLogic.ValidateBeforePost(account, Utils.CrudAction.Edit);
            string ExctraWords = "";
            string Values = "";
            string OldValue = "";
            string NewValue = "";
            // Runs before any comparison, so a stale SysRowVersion or a refused cross-user edit
            // throws before anything is written; OldAccount is the stored copy.
            StudentAppraisalPeriod OldAccount = await VerifyBeforeUpdate(account);
            OldValue = Utils.valNull(account.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key is passed as a name|type|value triple, e.g. EntryID 42 gives
            // "EntryID|Numeric|42".
            Values = Values + "EntryID|Numeric|" + OldValue;
            // In each pair below, OldValue holds the incoming value and NewValue the stored one;
            // when they differ, "<Field>" plus the incoming value is appended to ExctraWords.
            OldValue = Utils.valNull(account.AppraisalPeriodName);
            NewValue = Utils.valNull(OldAccount.AppraisalPeriodName);
            if (OldValue != NewValue) ExctraWords = ExctraWords + "<AppraisalPeriodName>" + OldValue;
            OldValue = Utils.valNull(Utils.ToDateString(account.AppraisalDate));
            NewValue = Utils.valNull(Utils.ToDateString(OldAccount.AppraisalDate));
            if (OldValue != NewValue) ExctraWords = ExctraWords + "<AppraisalDate>" + OldValue;
            OldValue = Utils.valNull(account.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(OldAccount.UpdatedBy.ToString(), true);
            if (OldValue != NewValue) ExctraWords = ExctraWords + "<UpdatedBy>" + OldValue;
            OldValue = Utils.valNull(Utils.ToDateString(account.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(OldAccount.UpdatedOn));
            if (OldValue != NewValue) ExctraWords = ExctraWords + "<UpdatedOn>" + OldValue;
            OldValue = Utils.valNull(account.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(OldAccount.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) ExctraWords = ExctraWords + "<IsDeleted>" + OldValue;
            // No changed field means no write and a null result, which callers must handle.
            if (ExctraWords == "") return null;
            SqlDataReader dr = await Utils.K("tblStudentAppraisalPeriod", ExctraWords.Substring(2), Values.Substring(5).Replace("\n", "<TD>"));
            return DTO.StudentAppraisalPeriod(dr);
        }
        public static async Task<int> Delete(StudentAppraisalPeriod account)
        {
            await BusinessLogic.ValidateBeforePost(account, Utils.CrudAction.Delete);
            string Values = "";
            string EntryID = "";
            // Called only for its checks: a stale version or a refused cross-user delete throws
            // before Utils.M runs.
            StudentAppraisalPeriod OldAccount = await VerifyBeforeUpdate(account);
            EntryID = account.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            Values = Values + "EntryID|Numeric|" + EntryID;
            // Returns the int from Utils.M for the keyed row.
            return await Utils.M("tblStudentAppraisalPeriod", Values.Substring(5).Replace("\n", "<TD>"));
        }

        private static async Task<StudentAppraisalPeriod> VerifyBeforeUpdate(StudentAppraisalPeriod account)
        {
            List<StudentAppraisalPeriod> lst = await StudentAppraisalPeriod(account.EntryID);
            // Exactly one stored row must match; zero rows or more than one throw.
            if ((lst == null) || (lst.Count != 1)) throw new Exception("Failed before update to varify.");
            StudentAppraisalPeriod OldAccount = lst[0];
            // Optimistic concurrency check: the caller must send back the SysRowVersion it read,
            // or the write is refused.
            if (OldAccount.SysRowVersion != account.SysRowVersion) throw new Exception("row is updated by some one or database maintenance teams, you want to update, refresh a row, <br> try again after refresh.<br>Do you want continue?");
            if ((account.UpdatedBy != null) && (OldAccount.CreatedBy != null))
            {
                if (OldAccount.CreatedBy.Value != account.UpdatedBy.Value)
                {
                    List<Config> ConfigData = await DTO.Config(" where UserEntryID = " + account.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                    // An undeleted config row for the updater exempts them from the remaining
                    // checks.
                    if (ConfigData != null && ConfigData.Count > 0) return OldAccount;
                    var UserData = await DTO.UserData(" where CurrentUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and EntryID = " + OldAccount.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted <> " + 1.ToString());

                    // The BACKUP check applies only when the creator is found for the current
                    // session user and session, active and not deleted; otherwise the edit goes
                    // through.
                    if ((UserData != null && UserData.Count > 0) && ((UserData[0].IsActive) && (!UserData[0].IsDeleted)))
                    {
                        DataTable dr = await Utils.GetDTAsync("select {fn ucase([ActiveStatus])} from tblUserData where EntryID = " + account.UpdatedBy.Value.ToString() + " and ParentEntryID = " + OldAccount.CreatedBy.Value.ToString() + " and {fn ucase([ActiveStatus])} = 'BACKUP'", false, "", "");
                        // The query returns only rows whose status is BACKUP, so the update passes
                        // only when the updater has such a row under the creator; a null or empty
                        // result throws.
                        if (dr == null || (dr.Rows.Count == 0) || (dr.Rows[0][0].ToString() == "ACT"))
                        {
                            throw new Exception("You can't make changed to the user account belonging to your parent company");
                        }
                    }
                }
            }
            return OldAccount;
        }

        public static async Task<List<StudentAssessment>> GetStudentAssessment(StudentAssessment account)
        {
            string Values = "";

            Values = Utils.GetJsonValue(account);

            // EntryID takes precedence: with it set, the suffix asks for one record; with only
            // AppraisalPeriodentryID set, it asks for a list; with neither, Values goes out
            // without a suffix.
            if (account.EntryID != null)
            {
                Values = Values + "|EntryID-Data";
            }
            else if (account.AppraisalPeriodentryID != null)
            {
                Values = Values + "|AppraisalPeriodentryID-List";
            }
            // The whole packed string is passed as one quoted argument to
            // proc_tblStudentAssessment.
            SqlDataReader dr = await Utils.V("Execute proc_tblStudentAssessment '" + Values + "'");

            return DTO.StudentAssessment(dr);
        }

    }
}
